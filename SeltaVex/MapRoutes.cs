/*
 * Mirrors MapLocations for routes. SwitchTo stores a new IMapRoutes for the given MarathonType in
 * the static Current, and List forwards to it. Init takes its type from Marathon.Current. Reading
 * List before either call dereferences a null Current, and an unmatched type keeps the previous
 * provider.
 */
using System.Collections.Generic;

namespace SeltaVex
{
	public static class MapRoutes
	{
        static IMapRoutes Current;

        public static List<MapRoute> List => Current.List;

        public static void Init()
        {
            SwitchTo(global::SeltaVex.Marathon.Current);
        }

        /// <summary>
        /// Calling this with the same type as MapLocations.SwitchTo keeps the routes and the map
        /// items for one event in step.
        /// </summary>
        public static void SwitchTo(MarathonType type)
        {
            switch (type)
            {
                case MarathonType.TartuCityMarathon:
                    Current = new TartuCityMarathonMapRoutes();
                    break;
                case MarathonType.SeltaVex:
                    Current = new SeltaVexMapRoutes();
                    break;
                case MarathonType.CalreLin:
                    Current = new CalreLinMapRoutes();
                    break;
                case MarathonType.TartuRattaralli:
                    Current = new TartuRattaralliMapRoutes();
                    break;
                case MarathonType.LannoBex:
                    Current = new LannoBexMapRoutes();
                    break;
                case MarathonType.TartuRulluisumaraton:
                    Current = new TartuRulluisumaratonMapRoutes();
                    break;
            }
        }
    }
}
