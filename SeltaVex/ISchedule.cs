using System.Collections.Generic;

namespace SeltaVex
{
    /// <summary>
    /// Platform independant interface for marathon schedule
    /// </summary>
    public interface ISchedule
    {
        /// <summary>
        /// Days holds the schedule. LoadLanguage selects Estonian or English loading.
        /// </summary>
        List<ScheduleDay> Days { get; }
        void LoadLanguage(LanguageValue language);
        void LoadEstonian();
        void LoadEnglish();
    }
}
