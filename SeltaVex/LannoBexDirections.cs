/*
 * Builds the list of map points for one event, where each point pairs a coordinate with a
 * description and the service types offered there. The constructor creates the list once and fills
 * it through Update. Update clears and refills that same list instance, so any code holding List
 * sees the new contents. Descriptions interpolate Strings values at the moment Update runs, so a
 * later call rebuilds them from whatever Strings returns then.
 */
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class LannoBexDirections : IDirections
	{
		/// <summary>
		/// Getter-only, but the list itself stays mutable, and Update is the only code here that
		/// changes it.
		/// </summary>
		public List<DirectionsLocation> List { get; }

		public LannoBexDirections()
		{
			// The list must exist before Update runs, because Update calls Clear on it first.
			List = new List<DirectionsLocation>();

			Update();
		}

		public void Update()
		{
			// Clearing first stops repeated calls from adding a second copy of every point.
			List.Clear();

			// A single entry can list several services, so this pin carries both Start and
			// CheckPoint.
			DirectionsLocation palu = new DirectionsLocation
			{
				Location = new Position(58.097444, 26.391806),
				Description = $"Palu (21 km); {Strings.Relay2}",
				Services = new List<MapLocationType>
				{
					MapLocationType.Start,
					MapLocationType.CheckPoint
				}
			};
			DirectionsLocation otepaa = new DirectionsLocation
			{
				Location = new Position(58.054472, 26.501667),
				Description = "Otepää (89 km, 40 km)",
				Services = new List<MapLocationType>
				{
					MapLocationType.Start
				}
			};
			DirectionsLocation pringiRelayCheckpoint = new DirectionsLocation
			{
				Location = new Position(58.003556, 26.280306),
				Description = $"Pringi; {Strings.Relay1}",
				Services = new List<MapLocationType>
				{
					MapLocationType.CheckPoint
				}
			};
			DirectionsLocation matu = new DirectionsLocation
			{
				Location = new Position(57.992778, 26.415139),
				Description = "Matu",
				Services = new List<MapLocationType>
				{
					MapLocationType.CheckPoint,
					MapLocationType.Food,
					MapLocationType.Parking
				}
			};
			DirectionsLocation kannistikuFoodPoint = new DirectionsLocation
			{
				Location = new Position(58.058278, 26.425139),
				Description = "Kannistiku",
				Services = new List<MapLocationType>
				{
					MapLocationType.Food
				}
			};
			DirectionsLocation andeRelayStart = new DirectionsLocation
			{
				Location = new Position(57.972417, 26.323333),
				Description = "Ande",
				Services = new List<MapLocationType>
				{
					MapLocationType.Food
				}
			};
			DirectionsLocation pukaParking = new DirectionsLocation
			{
				Location = new Position(58.053139, 26.253222),
				Description = "Puka",
				Services = new List<MapLocationType>
				{
					MapLocationType.Food,
					MapLocationType.Parking
				}
			};
			DirectionsLocation astuvereRadioStationParking = new DirectionsLocation
			{
				Location = new Position(58.097111, 26.317222),
				Description = "Astuvere",
				Services = new List<MapLocationType>
				{
					MapLocationType.Food,
					MapLocationType.Parking
				}
			};
			// Lies within about ten metres of the first Palu entry, yet it stays a separate point
			// with its own description and services.
			DirectionsLocation paluIskuStart = new DirectionsLocation
			{
				Location = new Position(58.097389, 26.391833),
				Description = "Palu",
				Services = new List<MapLocationType>
				{
					MapLocationType.CheckPoint,
					MapLocationType.Food,
					MapLocationType.Parking
				}
			};
			DirectionsLocation pallasTartu = new DirectionsLocation
			{
				Location = new Position(58.128306, 26.4275003),
				Description = "Hellenurme",
				Services = new List<MapLocationType>
				{
					MapLocationType.Food
				}
			};
			DirectionsLocation maratonSubaruFinish = new DirectionsLocation
			{
				Location = new Position(58.201528, 26.413361),
				Description = Strings.Finish,
				Services = new List<MapLocationType>
				{
					MapLocationType.Finish
				}
			};
			// Almost the same coordinate as the finish entry, but it adds Parking alongside
			// Finish.
			DirectionsLocation maratonSubaruParkingLot = new DirectionsLocation
			{
				Location = new Position(58.2015, 26.413611),
				Description = $"Subaru {Strings.Parking}",
				Services = new List<MapLocationType>
				{
					MapLocationType.Finish,
					MapLocationType.Parking
				}
			};
			// Gets an empty Services list rather than null, so this point and the next carry no
			// service types.
			DirectionsLocation tblkMarathon = new DirectionsLocation
			{
				Location = new Position(58.358583, 26.67625),
				Description = Strings.RaceCenter,
				Services = new List<MapLocationType>()
			};
			DirectionsLocation kidsEventDecathlon = new DirectionsLocation
			{
				Location = new Position(58.390028, 26.704389),
				Description = Strings.KidsEvent,
				Services = new List<MapLocationType>()
			};

			// Points are appended in this fixed order, and that is the order in which List yields
			// them.
			List.Add(palu);
			List.Add(otepaa);
			List.Add(pringiRelayCheckpoint);
			List.Add(matu);
			List.Add(kannistikuFoodPoint);
			List.Add(andeRelayStart);
			List.Add(pukaParking);
			List.Add(astuvereRadioStationParking);
			List.Add(paluIskuStart);
			List.Add(pallasTartu);
			List.Add(maratonSubaruFinish);
			List.Add(maratonSubaruParkingLot);
			List.Add(tblkMarathon);
			List.Add(kidsEventDecathlon);
		}
	}
}
