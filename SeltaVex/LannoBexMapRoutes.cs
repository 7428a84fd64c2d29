/*
 * Builds the fixed set of map routes: one MapRoute per entry of a file-name array, plus a relay
 * route that reuses the 89 km route's track. Each route gets an ordered list of MapPoint markers
 * (start, any checkpoints, finish) and is added to List. The 21, 40 and 89 km routes then have
 * DecodePoints called on them. After the routes are built, the instance listens for language
 * changes and refreshes the relay's display name.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
    public class LannoBexMapRoutes : IMapRoutes
    {
        public List<MapRoute> List { get; }

        #region Routes

        /// <summary>
        /// The switch in AddRoutes matches these names literally, and the middle part of each name
        /// becomes the route's Name. An entry with no matching case is skipped, because the switch
        /// has no default.
        /// </summary>
        private readonly string[] routeFiles =
        {
            "lannobex_21.gpx",
            "lannobex_40.gpx",
            "lannobex_89.gpx"
        };

        /// <summary>
        /// The handler is subscribed only after AddRoutes has run, so it always sees a fully built
        /// List.
        /// </summary>
        public LannoBexMapRoutes()
        {
            List = new List<MapRoute>();
            AddRoutes();
            Language.LanguageChanged += UpdateStrings;
        }

        private void AddRoutes()
        {
            // The relay is built from route89, so both live in the same case and the relay is
            // created right after route89 is decoded.
            MapRoute route21 = null, route40 = null, route89 = null, relay = null;
            MapPoint checkInStart, checkInStart40, checkInStart89, checkInStartRelay, checkOut40Go, checkOut89Go, checkOut89Come1, finish;
            foreach (string file in routeFiles)
            {
                switch (file)
                {
                    case "lannobex_21.gpx":
                        // Splitting on '_' and '.' turns "lannobex_21.gpx" into {"lannobex", "21",
                        // "gpx"}, so index 1 gives the Name "21".
                        route21 = new MapRoute(file.Split('_', '.')[1], file, null) { LongName = "21 km" };
                        // Positions are latitude then longitude. The same finish position is used
                        // in every route built here.
                        checkInStart = new MapPoint(new Position(58.096111, 26.393639)) { Type = MapLocationType.Start };
                        finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
                        route21.Locations.Add(checkInStart);
                        route21.Locations.Add(finish);
                        List.Add(route21);
                        route21.DecodePoints();
                        break;

                    case "lannobex_40.gpx":
                        route40 = new MapRoute(file.Split('_', '.')[1], file, null) { LongName = "40 km" };
                        checkInStart40 = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
                        checkOut40Go = new MapPoint(new Position(58.095694, 26.393639)) { Type = MapLocationType.CheckPoint };
                        finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
                        route40.Locations.Add(checkInStart40);
                        route40.Locations.Add(checkOut40Go);
                        route40.Locations.Add(finish);
                        List.Add(route40);
                        route40.DecodePoints();
                        break;

                    case "lannobex_89.gpx":
                        route89 = new MapRoute(file.Split('_', '.')[1], file, null) { LongName = "89 km" };
                        checkInStart89 = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
                        checkOut89Go = new MapPoint(new Position(57.992639, 26.415528)) { Type = MapLocationType.CheckPoint };
                        checkOut89Come1 = new MapPoint(new Position(58.095694, 26.393639)) { Type = MapLocationType.CheckPoint };
                        finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
                        route89.Locations.Add(checkInStart89);
                        route89.Locations.Add(checkOut89Go);
                        route89.Locations.Add(checkOut89Come1);
                        route89.Locations.Add(finish);
                        List.Add(route89);
                        route89.DecodePoints();

                        // The relay shares the 89 km file name, but its Name is "relay", which is
                        // what UpdateStrings matches. LongName comes from Strings.Relay in the
                        // language that is current at construction.
                        relay = new MapRoute("relay", file, "relay") { LongName = Strings.Relay };
                        checkInStartRelay = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
                        // checkOut89Go and checkOut89Come1 are reassigned to new MapPoint objects
                        // here, with different positions. The objects already added to route89
                        // keep their own positions.
                        checkOut89Go = new MapPoint(new Position(58.003639, 26.280611)) { Type = MapLocationType.CheckPoint };
                        checkOut89Come1 = new MapPoint(new Position(58.096111, 26.393639)) { Type = MapLocationType.CheckPoint };
                        finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
                        relay.Locations.Add(checkInStartRelay);
                        relay.Locations.Add(checkOut89Go);
                        relay.Locations.Add(checkOut89Come1);
                        relay.Locations.Add(finish);
                        List.Add(relay);
                        // The relay is not decoded itself. It appends route89's Coordinates, as
                        // they stand after the DecodePoints call above, into its own list.
                        relay.Coordinates.AddRange(route89.Coordinates);
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on every Language.LanguageChanged. Routes are matched by their current Name, so a
        /// route is updated only while its Name equals one of the tested strings.
        /// </summary>
        private void UpdateStrings()
        {
            foreach (var route in List)
            {
                if (route.Name == "OT" || route.Name == "AR")
                {
                    route.Name = Strings.OpenTrack;
                    route.LongName = Strings.OpenTrackLong;
                }
                // The relay's Name is never changed, so its LongName is refreshed on every
                // language change, not just the first.
                if (route.Name == "relay")
                {
                    route.LongName = Strings.Relay;
                }
            }
        }
        #endregion
    }

}
