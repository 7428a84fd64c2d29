/*
 * Builds the CalreLin event's fixed list of map locations, each with a coordinate, a caption and
 * the service pins shown there. The constructor creates the list once and fills it through Update.
 * Later calls to Update clear and refill that same list object, so captions taken from Strings are
 * read again in the current language. Anyone holding List keeps seeing the new entries, because
 * the object itself is never replaced.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex {
	public class CalreLinDirections : IDirections {

		/// <summary>
		/// The setter is private and only the constructor assigns it, so the reference stays the
		/// same across Update calls.
		/// </summary>
		public List<DirectionsLocation> List { get; private set; }

		public CalreLinDirections()
		{
			List = new List<DirectionsLocation> ();
			// This must run after the list is created, because Update begins by clearing it.
			Update ();
		}

		/// <summary>
		/// Rebuilds all sixteen entries, so callers such as Directions.UpdateLanguage can refresh
		/// the localized captions in place.
		/// </summary>
		public void Update()
		{
			// Available services: MapLocationType
			List.Clear();
			// The race center and kids event carry empty service lists, so their ServicesSvgs
			// string is empty.
			var raceCenter = new DirectionsLocation(){ 
				Location = new Position(58.358583, 26.676250), 
				Description = Strings.RaceCenter,
				Services = new List<MapLocationType>()
			};
			var kidsEvent = new DirectionsLocation(){ 
				Location = new Position(58.390028, 26.704389), 
				Description = Strings.KidsEvent,
				Services = new List<MapLocationType>()
			};
			// Uses the same coordinates as the start point of the 5 km and 10 km routes in
			// CalreLinMapRoutes.
			var starts10 = new DirectionsLocation {
				Location = new Position (58.206167, 26.424750), 
				Description = "Elva (5 km, 10 km)",
				Services = new List<MapLocationType>{ MapLocationType.Start }
			};
			var starts42 = new DirectionsLocation {
				Location = new Position (58.050806, 26.502444), 
				Description = "Tehvandi (24 km, 42 km)",
				Services = new List<MapLocationType>{ MapLocationType.Start }
			};
			var check1 = new DirectionsLocation {
				Location = new Position (58.077167, 26.449972), 
				Description = "Kirikuküla (24 km)",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food }
			};
			var check2 = new DirectionsLocation {
				Location = new Position (58.11500, 26.409500), 
				Description = "Paluveski (24 km, 42 km)",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food }
			};
			var nonCheck1 = new DirectionsLocation {
				Location = new Position (58.128278, 26.426806), 
				Description = Strings.SpectatorsArea,
				Services = new List<MapLocationType>{ MapLocationType.Parking }
			};
			var check3 = new DirectionsLocation {
				Location = new Position (58.148556, 26.430889), 
				Description = "Ketneri (24 km, 42 km)",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food }
			};
			var check4 = new DirectionsLocation {
				Location = new Position (58.194000, 26.433528), 
				Description = "Illi (10 km)",
				Services = new List<MapLocationType>{ MapLocationType.Food }
			};
			var check5 = new DirectionsLocation {
				Location = new Position (58.176667, 26.419167), 
				Description = "Sassi (10 km, 24 km, 42 km)",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food }
			};
			var check6 = new DirectionsLocation {
				Location = new Position (58.046278, 26.467417), 
				Description = "Pühajärve (42 km)",
				Services = new List<MapLocationType>{ MapLocationType.Food }
			};
			var check7 = new DirectionsLocation {
				Location = new Position (58.058306, 26.425194), 
				Description = "Kannistiku (42 km)",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food }
			};
			var check8 = new DirectionsLocation {
				Location = new Position (58.079250, 26.399333), 
				Description = "Mägestiku (42 km)",
				Services = new List<MapLocationType>{ MapLocationType.Food }
			};
			var check9 = new DirectionsLocation {
				Location = new Position (58.082667, 26.424583), 
				Description = "Vana Palu (42 km)",
				Services = new List<MapLocationType>{ MapLocationType.Food }
			};
			// Tagged with both Finish and Parking, so its icon string holds two entries.
			var nonCheck2 = new DirectionsLocation {
				Location = new Position (58.201500, 26.413611), 
				Description = "Subaru " + Strings.Parking,
				Services = new List<MapLocationType>{ MapLocationType.Finish, MapLocationType.Parking }
			};
			var finish = new DirectionsLocation {
				Location = new Position (58.205028, 26.420917), 
				Description = Strings.Finish,
				Services = new List<MapLocationType>{ MapLocationType.Finish }
			};
			// The order of these calls is the order of List, not the declaration order: the kids
			// event comes before the race center, and the checkpoints run check2, check3, check5,
			// check4, check1 and onward.
			List.Add (kidsEvent);
			List.Add (raceCenter);
			List.Add (nonCheck1);
			List.Add (starts10);
			List.Add (starts42);
			List.Add (check2);
			List.Add (check3);
			List.Add (check5);
			List.Add (check4);
			List.Add (check1);
			List.Add (check6);
			List.Add (check7);
			List.Add (check8);
			List.Add (check9);
			List.Add (nonCheck2);
			List.Add (finish);
		}

	}
}
