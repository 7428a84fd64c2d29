/*
 * Builds the SeltaVex event's map locations: starts for the 63, 31 and 16 km distances, relay
 * hand-over points, checkpoints, food and parking stops, a coffee station and the finish. The
 * constructor creates List once and fills it through Update. Update clears and rebuilds that same
 * object, so captions built from Strings, including the relay and finish labels, follow the
 * current language.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex {
	public class SeltaVexDirections : IDirections {

		public List<DirectionsLocation> List { get; private set; }

		public SeltaVexDirections()
		{
			List = new List<DirectionsLocation> ();
			// Update clears the list first, so it needs the list created above.
			Update ();
		}
			
		/// <summary>
		/// Adds seventeen entries each time; repeated calls never pile up, because of the Clear
		/// below.
		/// </summary>
		public void Update()
		{
			// Available services: MapLocationType
			List.Clear();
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
			// The caption mixes a fixed place name with a localized part: "Otepää (63 km; " plus
			// Strings.Relay plus ")".
			var starting63 = new DirectionsLocation () {
				Location = new Position (58.054472, 26.501667), 
				Description = "Otepää (63 km; " + Strings.Relay + ")",
				Services = new List<MapLocationType> (){ MapLocationType.Start }
			};
			var starting31 = new DirectionsLocation () {
				Location = new Position (58.038333, 26.351611), 
				Description = "Arula (31 km)",
				Services = new List<MapLocationType> (){ MapLocationType.Start }
			};
			var starting16 = new DirectionsLocation () {
				Location = new Position (58.097389, 26.391833), 
				Description = "Palu (16 km)",
				Services = new List<MapLocationType> (){ MapLocationType.Start }
			};
			// Shares its position with check1, so the list holds two entries at Matu; relay2
			// likewise shares check2's position at Kuutse.
			var relay1 = new DirectionsLocation {
				Location = new Position (57.992778, 26.415139), 
				Description = "Matu (" + Strings.Relay1 + ")",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint }
			};
			var relay2 = new DirectionsLocation {
				Location = new Position (58.021389, 26.330444), 
				Description = "Kuutse (" + Strings.Relay2 + ")", 
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint }
			};
			// Sits at the same point as starting16 and check3, which gives three entries at Palu.
			var relay3 = new DirectionsLocation {
				Location = new Position (58.097389, 26.391833), 
				Description = "Palu (" + Strings.Relay3 + ")", 
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint }
			};
			var check1 = new DirectionsLocation {
				Location = new Position (57.992778, 26.415139),
				Description = "Matu",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food, MapLocationType.Parking }
			};
			var nonCheck1 = new DirectionsLocation {
				Location = new Position (57.972528, 26.323333), 
				Description = "Ande",
				Services = new List<MapLocationType>{ MapLocationType.Food, MapLocationType.Parking }
			};
			var check2 = new DirectionsLocation {
				Location = new Position (58.021389, 26.330444),
				Description = "Kuutse",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food, MapLocationType.Parking }
			};
			var nonCheck2 = new DirectionsLocation {
				Location = new Position (58.057861, 26.320000),
				Description = "Peebu",
				Services = new List<MapLocationType>{ MapLocationType.Food, MapLocationType.Parking }
			};
			var check3 = new DirectionsLocation {
				Location = new Position (58.097389, 26.391833),
				Description = "Palu",
				Services = new List<MapLocationType>{ MapLocationType.CheckPoint, MapLocationType.Food, MapLocationType.Parking }
			};
			var nonCheck3 = new DirectionsLocation {
				Location = new Position (58.133500, 26.404722),
				Description = "Hellenurme",
				Services = new List<MapLocationType>{ MapLocationType.Food, MapLocationType.Parking }
			};
			var nonCheck4 = new DirectionsLocation {
				Location = new Position (58.178306, 26.411028), 
				Description = Strings.CoffeeStation,
				Services = new List<MapLocationType>{ MapLocationType.Drink }
			};
			// Tagged with both Finish and Parking, and placed a short way from the finish entry
			// below.
			var nonCheck5 = new DirectionsLocation {
				Location = new Position (58.201500, 26.413611), 
				Description = "Subaru " + Strings.Parking,
				Services = new List<MapLocationType>{ MapLocationType.Finish, MapLocationType.Parking }
			};
			var finish = new DirectionsLocation {
				Location = new Position (58.201528, 26.413361), 
				Description = "Elva (" + Strings.Finish + ")",
				Services = new List<MapLocationType>{ MapLocationType.Finish  }
			};
			// The list follows the order of these calls: race center and kids event first, then
			// starts, relay points, stops along the course, and the finish last.
			List.Add (raceCenter);
			List.Add (kidsEvent);
			List.Add (starting63);
			List.Add (starting31);
			List.Add (starting16);
			List.Add (relay1);
			List.Add (relay2);
			List.Add (relay3);
			List.Add (check1);
			List.Add (nonCheck1);
			List.Add (check2);
			List.Add (nonCheck2);
			List.Add (check3);
			List.Add (nonCheck3);
			List.Add (nonCheck4);
			List.Add (nonCheck5);
			List.Add (finish);
		}
	}
}
