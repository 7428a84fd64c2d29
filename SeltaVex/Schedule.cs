/*
 * Exposes the schedule of the selected marathon through a static facade. The static constructor
 * calls SwitchTo with Marathon.Current, and SwitchTo can replace that choice later. Days and
 * LoadLanguage forward to whichever ISchedule is current at the time of the call.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace SeltaVex
{
    public static class Schedule
    {
        /// <summary>
        /// Holds the schedule object in use; it stays null only if the marathon type matches no
        /// case in SwitchTo.
        /// </summary>
        private static ISchedule Current;

        public static List<ScheduleDay> Days => Current.Days;

        /// <summary>
        /// Runs on first access to Schedule, so Marathon.Current and the selected language must
        /// already be set by then.
        /// </summary>
        static Schedule()
        {
            SwitchTo(Marathon.Current);
        }

        public static void SwitchTo(MarathonType type)
        {
            switch (type)
            {
                case MarathonType.TartuCityMarathon:
                    Current = new TartuCityMarathonSchedule();
                    break;
                case MarathonType.SeltaVex:
                    Current = new SeltaVexSchedule();
                    break;
                case MarathonType.CalreLin:
                    Current = new CalreLinSchedule();
                    break;
                case MarathonType.TartuRattaralli:
                    Current = new TartuRattaralliSchedule();
                    break;
                case MarathonType.LannoBex:
                    Current = new LannoBexSchedule();
                    break;
                case MarathonType.TartuRulluisumaraton:
                    Current = new TartuRulluisumaratonSchedule();
                    break;
                // An unlisted type leaves Current unchanged, so Days keeps returning the previous
                // schedule, or throws a NullReferenceException if none was ever set.
                default: break;
            }
        }

        /// <summary>
        /// Forwards to the current schedule; for SeltaVexSchedule this refills its existing Days
        /// list rather than creating a new one.
        /// </summary>
        public static void LoadLanguage(LanguageValue language)
        {
            Current.LoadLanguage(language);
        }
    }
}
