/*
 * Implements ISchedule, but reading Days and every language loading method, including LoadLanguage
 * for any LanguageValue, throw NotImplementedException.
 */
using System;
using System.Collections.Generic;

namespace SeltaVex
{
    public partial class TartuCityMarathonSchedule : ISchedule
    {
        public List<ScheduleDay> Days => throw new NotImplementedException ();

        public void LoadEnglish()
        {
            throw new NotImplementedException ();
        }

        public void LoadEstonian()
        {
            throw new NotImplementedException ();
        }

        public void LoadLanguage(LanguageValue language)
        {
            throw new NotImplementedException ();
        }
    }
}
