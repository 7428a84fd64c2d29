/*
 * Holds the map items for whichever event is active. SwitchTo stores a new IMapLocations in the
 * static Current according to a MarathonType, and List forwards to that instance. Init or SwitchTo
 * must run before List is read, because Current starts out null. A type with no matching case
 * leaves Current as it was.
 */
using System.Collections.Generic;

using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public static class MapLocations
    {
        static IMapLocations Current;

        public static List<MapLocation> List => Current.List;

        public static void Init()
        {
            SwitchTo(global::SeltaVex.Marathon.Current);
        }

        /// <summary>
        /// Each call builds a fresh provider, so even switching to the same type rebuilds its list
        /// instead of reusing the previous one.
        /// </summary>
        public static void SwitchTo(MarathonType type)
        {
            switch (type)
            {
                case MarathonType.TartuCityMarathon:
                    Current = new TartuCityMarathonMapLocations();
                    break;
                case MarathonType.SeltaVex:
                    Current = new SeltaVexMapLocations();
                    break;
                case MarathonType.CalreLin:
                    Current = new CalreLinMapLocations();
                    break;
                case MarathonType.TartuRattaralli:
                    Current = new TartuRattaralliMapLocations();
                    break;
                case MarathonType.LannoBex:
                    Current = new LannoBexMapLocations();
                    break;
                case MarathonType.TartuRulluisumaraton:
                    Current = new TartuRulluisumaratonMapLocations();
                    break;
            }
        }
    }
}
