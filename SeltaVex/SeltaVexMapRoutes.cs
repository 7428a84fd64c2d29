/*
 * Builds the SeltaVex event's routes. It decodes 6, 31 and 63 km courses from files, adds a relay
 * route that reuses the 63 km course, and stitches an open route from the 31 and 63 km tracks. The
 * constructor fills List once and then subscribes UpdateStrings to language changes. That handler
 * renames the open and relay routes in place instead of rebuilding them.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class SeltaVexMapRoutes : IMapRoutes
	{
		public List<MapRoute> List { get; private set; }

		/*
		 * Route files.
		 */
		readonly string[] routeFiles = new string[] {
			"seltavex_6.gpx",
			"seltavex_31.gpx",
			"seltavex_63.gpx",
		};

		public SeltaVexMapRoutes()
		{
			List = new List<MapRoute>();
			AddRoutes();
			// Subscribed after the list is built, so a language change walks the complete set of
			// routes.
			Language.LanguageChanged += UpdateStrings;
		}

		/// <summary>
		/// The open route at the end reads route31 and route63, so both file names must stay in
		/// routeFiles; if either were missing, its variable would stay null and this method would
		/// throw.
		/// </summary>
		void AddRoutes()
		{
			MapRoute route6 = null;
			MapRoute route31 = null;
			MapRoute route63 = null;
			MapRoute routeOpen = null;
			MapRoute routeRelay = null;
			MapPoint mapPointFinish = null;

			foreach (var routeFile in routeFiles)
			{
				// Create map route
				switch (routeFile) {
					case "seltavex_6.gpx": 
						// "seltavex_6.gpx" splits into ["seltavex", "6", "gpx"], which gives Name
						// "6".
						route6 = new MapRoute(routeFile.Split(new []{'_','.'})[1], routeFile);
						route6.LongName = "6 km";
						var mapPointStart6 = new MapPoint(new Position(58.05263346992433, 26.502185510471463)) { Type = MapLocationType.Start };
						// mapPointFinish is reassigned for each route, so every route gets its own
						// finish instance even where the positions match.
						mapPointFinish = new MapPoint(new Position(58.05259684100747, 26.50242280215025)) { Type = MapLocationType.Finish };
						route6.Locations.Add(mapPointStart6);
						route6.Locations.Add(mapPointFinish);
						List.Add(route6);
						route6.DecodePoints();
						break;
					case "seltavex_31.gpx": 
						route31 = new MapRoute(routeFile.Split(new []{'_','.'})[1], routeFile);
						route31.LongName = "31 km";
						var mapPointEntrance31 = new MapPoint(new Position(58.038083, 26.350583)) { Type = MapLocationType.Entrance };
						var mapPointStart31 = new MapPoint(new Position(58.038056, 26.348306)) { Type = MapLocationType.Start };
						var mapPointCheckpoint31 = new MapPoint(new Position(58.095694, 26.393639)) { Type = MapLocationType.CheckPoint };
						mapPointFinish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
						route31.Locations.Add(mapPointEntrance31);
						route31.Locations.Add(mapPointStart31);
						route31.Locations.Add(mapPointCheckpoint31);
						route31.Locations.Add(mapPointFinish);
						List.Add(route31);
						route31.DecodePoints();
						break;
					case "seltavex_63.gpx": 
						// Create route
						route63 = new MapRoute(routeFile.Split(new []{'_','.'})[1], routeFile);
						route63.LongName = "63 km";
						var mapPointStart63 = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
						var mapPointCheckpoint1_63 = new MapPoint(new Position(57.992639, 26.415528)) { Type = MapLocationType.CheckPoint };
						var mapPointCheckpoint2_63 = new MapPoint(new Position(58.020639, 26.329194)) { Type = MapLocationType.CheckPoint };
						var mapPointCheckpoint3_63 = new MapPoint(new Position(58.095694, 26.393639)) { Type = MapLocationType.CheckPoint };
						mapPointFinish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
						route63.Locations.Add(mapPointStart63);
						route63.Locations.Add(mapPointFinish);
						route63.Locations.Add(mapPointCheckpoint1_63);
						route63.Locations.Add(mapPointCheckpoint2_63);
						route63.Locations.Add(mapPointCheckpoint3_63);
						List.Add(route63);
						route63.DecodePoints();
						// Create relay route
						routeRelay = new MapRoute("relay", routeFile, imageSource: "relay");
						routeRelay.LongName = Strings.Relay;
						// Copies references, so the relay holds the same MapPoint objects and the
						// same inner coordinate list as route63; edits to those objects or that
						// track show up in both routes.
						routeRelay.Locations.AddRange(route63.Locations);
						List.Add(routeRelay);
						routeRelay.Coordinates.AddRange(route63.Coordinates);
						break;
				}
			}
			// Add open route
			routeOpen = new MapRoute(Strings.OpenTrack, string.Empty);
			routeOpen.LongName = Strings.OpenTrackLong;
			var mapPointStartOpen = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
			var mapPointStart31Open = new MapPoint(new Position(58.038056, 26.348306)) { Type = MapLocationType.Start };
			var mapPointCheckpointOpen = new MapPoint(new Position(58.095694, 26.393639)) { Type = MapLocationType.Start };
			mapPointFinish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
			routeOpen.Locations.Add(mapPointStartOpen);
			routeOpen.Locations.Add(mapPointStart31Open);
			routeOpen.Locations.Add(mapPointCheckpointOpen);
			routeOpen.Locations.Add(mapPointFinish);
			// Coordinates[0] exists only because DecodePoints already ran for each of these routes
			// above.
			routeOpen.Coordinates.Add(route31.Coordinates[0]);
			routeOpen.Coordinates.Add(route63.Coordinates[0]);
			List.Add(routeOpen);
		}

		void UpdateStrings()
		{
			// Routes are matched by their current Name. "OT" or "AR" gets the open-track name and
			// long name, while "relay" gets only a new long name and keeps its Name, so it still
			// matches on the next change.
			foreach (var item in List)
			{
				if (item.Name == "OT" || item.Name == "AR")
				{
					item.Name = Strings.OpenTrack;
					item.LongName = Strings.OpenTrackLong;
				}
				if (item.Name == "relay")
				{
					item.LongName = Strings.Relay;
				}
			}
		}
	}
}
