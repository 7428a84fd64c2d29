/*
 * Builds the CalreLin event's four course routes from a fixed list of file names. For each file,
 * the constructor derives a short name and attaches a long name plus the start, checkpoint and
 * finish markers that match that file. It then adds the route to List and decodes the file's track
 * into the route's Coordinates. The set of routes is fixed at construction, and nothing here
 * refreshes it afterwards.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class CalreLinMapRoutes : IMapRoutes
	{
		public List<MapRoute> List { get; private set; }

		/// <summary>
		/// Each name must have the form prefix_name.ext and must also appear as a case in the
		/// switch below; otherwise its route gets no long name and no markers.
		/// </summary>
		readonly string[] routeFiles = new string[] {
			"calrelin_5.gpx",
			"calrelin_10.gpx",
			"calrelin_24.gpx",
			"calrelin_42.gpx",
		};

		public CalreLinMapRoutes()
		{
			List = new List<MapRoute>();

			foreach (var routeFile in routeFiles)
			{
				// Splits on '_' and '.' and takes the middle part as the short name; for example,
				// "calrelin_24.gpx" gives ["calrelin", "24", "gpx"] and so Name "24".
				var tmpMapRoute = new MapRoute(routeFile.Split(new []{'_','.'})[1], routeFile);
				switch (routeFile)
				{
					// Markers are added in the order start, checkpoints, finish; the 5 km and 10
					// km routes share the same start and finish positions.
					case "calrelin_5.gpx": 
						tmpMapRoute.LongName = "5 km";
						var mapPointStart = new MapPoint(new Position(58.206167, 26.42475)) { Type = MapLocationType.Start };
						var mapPointFinish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
						tmpMapRoute.Locations.Add(mapPointStart);
						tmpMapRoute.Locations.Add(mapPointFinish);
						break;
					case "calrelin_10.gpx":
						tmpMapRoute.LongName = "10 km";
						var mapPoint1Start = new MapPoint(new Position(58.206167, 26.42475)) { Type = MapLocationType.Start };
						var mapPoint1Finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
						tmpMapRoute.Locations.Add(mapPoint1Start);
						tmpMapRoute.Locations.Add(mapPoint1Finish);
						break;
					case "calrelin_24.gpx":
						tmpMapRoute.LongName = "24 km";
						var mapPoint2Start = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
						var mapPoint2Checkpoint = new MapPoint(new Position(58.077167, 26.449972)) { Type = MapLocationType.CheckPoint };
						var mapPoint2Finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
						tmpMapRoute.Locations.Add(mapPoint2Start);
						tmpMapRoute.Locations.Add(mapPoint2Checkpoint);
						tmpMapRoute.Locations.Add(mapPoint2Finish);
						break;
					case "calrelin_42.gpx":
						tmpMapRoute.LongName = "42 km";
						var mapPoint3Start = new MapPoint(new Position(58.050806, 26.502444)) { Type = MapLocationType.Start };
						var mapPoint3Checkpoint1 = new MapPoint(new Position(58.058296, 26.425184)) { Type = MapLocationType.CheckPoint };
						var mapPoint3Checkpoint2 = new MapPoint(new Position(58.093694, 26.413639)) { Type = MapLocationType.CheckPoint };
						var mapPoint3Checkpoint3 = new MapPoint(new Position(58.11499, 26.40949)) { Type = MapLocationType.CheckPoint };
						var mapPoint3Checkpoint4 = new MapPoint(new Position(58.148546, 26.430879)) { Type = MapLocationType.CheckPoint };
						var mapPoint3Checkpoint5 = new MapPoint(new Position(58.176667, 26.419167)) { Type = MapLocationType.CheckPoint };
						var mapPoint3Finish = new MapPoint(new Position(58.205028, 26.420917)) { Type = MapLocationType.Finish };
						tmpMapRoute.Locations.Add(mapPoint3Start);
						tmpMapRoute.Locations.Add(mapPoint3Checkpoint1);
						tmpMapRoute.Locations.Add(mapPoint3Checkpoint2);
						tmpMapRoute.Locations.Add(mapPoint3Checkpoint3);
						tmpMapRoute.Locations.Add(mapPoint3Checkpoint4);
						tmpMapRoute.Locations.Add(mapPoint3Checkpoint5);
						tmpMapRoute.Locations.Add(mapPoint3Finish);
						break;
				}
				List.Add(tmpMapRoute);
				// Decoding appends one track to Coordinates, so each route here ends up with a
				// single entry there.
				tmpMapRoute.DecodePoints();
			}
		}
	}
}
