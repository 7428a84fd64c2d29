/*
 * Exposes the sponsor list of the selected marathon through a static facade. Unlike Schedule, it
 * has no static constructor, so Init must run before List is read. Otherwise Current is still null
 * and reading List throws a NullReferenceException. SwitchTo replaces the source later, and List
 * forwards to whichever ISponsors is current.
 */
using System.Collections.Generic;

namespace SeltaVex
{
    public static class Sponsors
    {
        /// <summary>
        /// Stays null until Init or SwitchTo assigns it with a marathon type listed in SwitchTo.
        /// </summary>
        private static ISponsors Current;

        public static List<Sponsor> List => Current.List;

        /// <summary>
        /// Call this after Marathon.Current is set and before any SponsorsLayout is built, since
        /// that constructor reads List.
        /// </summary>
        public static void Init()
        {
            SwitchTo(Marathon.Current);
        }

        public static void SwitchTo(MarathonType type)
        {
            switch(type)
            {
                case MarathonType.TartuCityMarathon:
                    Current = new TartuCityMarathonSponsors();
                    break;
                case MarathonType.SeltaVex:
                    Current = new SeltaVexSponsors();
                    break;
                case MarathonType.CalreLin:
                    Current = new CalreLinSponsors();
                    break;
                case MarathonType.TartuRattaralli:
                    Current = new TartuRattaralliSponsors();
                    break;
                case MarathonType.LannoBex:
                    Current = new LannoBexSponsors();
                    break;
                case MarathonType.TartuRulluisumaraton:
                    Current = new TartuRulluisumaratonSponsors();
                    break;
                // An unlisted type leaves Current as it was, including null if nothing was
                // assigned before.
                default: break;
            }
        }
    }
}
