/*
 * Builds a fixed catalogue of map markers from hard-coded latitude/longitude pairs. Each marker is
 * a point, polygon or polyline with a MapLocationType and a VisibleWhen list of string tags drawn
 * from "21", "40", "89" and "relay". The constructor creates the List and then calls five private
 * methods in a fixed order, and each method appends one area's objects. Entrance points that
 * belong to a polygon are attached to that polygon's Children instead of List, so code walking
 * List reaches them only through their parent. Every new instance rebuilds all of these objects
 * from scratch, and nothing in the class reads the list back.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	/// <summary>
	/// Holds data only: the class has no filtering, lookup or update logic, and every coordinate
	/// and tag is fixed at construction.
	/// </summary>
	public class LannoBexMapLocations : IMapLocations
	{
		/// <summary>
		/// The property is get-only, so its reference can't be swapped after construction. The List
		/// itself stays mutable, though, so any holder can add or remove entries and every other
		/// holder sees that change.
		/// </summary>
		public List<MapLocation> List { get; }

		public LannoBexMapLocations()
		{
			// This must be assigned before any Add... call below. Each of those calls appends to
			// List, and an unassigned property would make the first Add throw a
			// NullReferenceException.
			List = new List<MapLocation>();

			// The call order fixes the sequence of entries in List: Palu start, Otepää start,
			// relay, midway, then finish. Reordering these calls changes the order a consumer
			// iterates, but not which entries exist.
			AddPaluStartPoints();
			AddOtepääStartPoints();
			AddRelayPoints();
			AddMidwayPoints();
			AddFinishPoints();
		}

		/// <summary>
		/// Adds the Palu start area: one parking polygon with one entrance child and five service
		/// points. The service points carry "21", "40" and "89" but not "relay". Only the polygon
		/// adds "relay".
		/// </summary>
		void AddPaluStartPoints()
		{
			// MapPolygon takes its type as the first constructor argument and its vertices after
			// it. MapPoint instead gets its Type from the object initializer. Each Position is
			// (latitude, longitude) in degrees, so these four vertices lie around 58.097 N, 26.392
			// E.
			var parkingPolygon = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.097250,26.391944),
				new Position(58.097056,26.391556),
				new Position(58.096194,26.392972),
				new Position(58.096611,26.393389))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			// This entrance gets no VisibleWhen list of its own in its initializer, so it keeps
			// whatever MapPoint assigns by default.
			var parkingEntrance = new MapPoint(new Position(58.097444,26.391806))
			{
				Type = MapLocationType.Entrance
			};
			// Entrances go into the polygon's Children, not into List. The polygon is added to
			// List at the end of the method and carries this child with it.
			parkingPolygon.Children.Add(parkingEntrance);

			// infoCenter and information share the exact position 58.096861, 26.393222 but are two
			// separate entries. One coordinate therefore yields both a StartNumbers and an Info
			// marker.
			var infoCenter = new MapPoint(new Position(58.096861,26.393222))
			{
				Type = MapLocationType.StartNumbers,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var information = new MapPoint(new Position(58.096861,26.393222))
			{
				Type = MapLocationType.Info,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var luggageRoom = new MapPoint(new Position(58.096972,26.392917))
			{
				Type = MapLocationType.Luggage,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var cyclingAid = new MapPoint(new Position(58.097056,26.392722))
			{
				Type = MapLocationType.BicycleMechanic,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var toilet = new MapPoint(new Position(58.097167,26.391583))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// Six top-level entries are added here. The entrance isn't among them because it is
			// already reachable through parkingPolygon.Children.
			List.Add(parkingPolygon);
			List.Add(infoCenter);
			List.Add(information);
			List.Add(luggageRoom);
			List.Add(cyclingAid);
			List.Add(toilet);
		}

		/// <summary>
		/// Adds the Otepää start area: eight polygons, each with one Entrance child, and eighteen
		/// standalone points, all appended together at the end. No entry here lists "21". A subset
		/// also lists "relay": parkingPolygon4, toilet1, infoCenter, information, changingRooms,
		/// luggageRoom and medical.
		/// </summary>
		void AddOtepääStartPoints()
		{
			// Each polygon here is declared with its own VisibleWhen list instance. Editing one
			// tag list never affects another entry, even where the tags are identical.
			var parkingPolygon1 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.053972,26.506806),
				new Position(58.053528,26.508667),
				new Position(58.053306,26.508472),
				new Position(58.053750,26.506639))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var parkingEntrance1 = new MapPoint(new Position(58.053722,26.506556))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			parkingPolygon1.Children.Add(parkingEntrance1);

			var parkingPolygon2 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.053972,26.505833),
				new Position(58.054167,26.506028),
				new Position(58.054028,26.506500),
				new Position(58.053833,26.506278))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var parkingEntrance2 = new MapPoint(new Position(58.053917,26.505944))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			parkingPolygon2.Children.Add(parkingEntrance2);

			var parkingPolygon3 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.053639,26.506139),
				new Position(58.053222,26.505722),
				new Position(58.053361,26.505250),
				new Position(58.053778,26.505694))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var parkingEntrance3 = new MapPoint(new Position(58.053833,26.505917))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			parkingPolygon3.Children.Add(parkingEntrance3);

			// This polygon has five vertices instead of four, so the vertex count varies from
			// polygon to polygon. It also lists "relay", while its entrance below lists only "40"
			// and "89". A parent and its child each hold an independent VisibleWhen list.
			var parkingPolygon4 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.054278,26.503500),
				new Position(58.053694,26.503444),
				new Position(58.053694,26.502111),
				new Position(58.054167,26.501056),
				new Position(58.054417,26.501028))
			{
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			var parkingEntrance4 = new MapPoint(new Position(58.054472,26.501667))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			parkingPolygon4.Children.Add(parkingEntrance4);

			// This polygon is typed Team rather than Parking, yet its child is still
			// MapLocationType.Entrance. Every polygon child in this method uses the Entrance type,
			// whatever the parent's type is.
			var teamBusParking = new MapPolygon(
				MapLocationType.Team,
				new Position(58.050194,26.502639),
				new Position(58.049833,26.502972),
				new Position(58.049806,26.503194),
				new Position(58.050194,26.502806))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var bestCycleParking = new MapPoint(new Position(58.050250,26.502472))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			teamBusParking.Children.Add(bestCycleParking);

			// The entrance at 58.051528, 26.501444 sits about 0.0006 degrees of latitude south of
			// this polygon's lowest vertex (58.052167), so entrance points aren't tied to the
			// outline they belong to.
			var pressParking = new MapPolygon(
				MapLocationType.ParkinglotPress,
				new Position(58.052167, 26.501444),
				new Position(58.053056, 26.501528),
				new Position(58.053056, 26.501667),
                new Position(58.052167, 26.501611))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var pressParkingEntrance = new MapPoint(new Position(58.051528, 26.501444))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			pressParking.Children.Add(pressParkingEntrance);

			var vadiParking = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.048389, 26.504389),
				new Position(58.048667, 26.504806),
				new Position(58.049694, 26.503444),
				new Position(58.049639, 26.503194))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var vadiParkingEntrance = new MapPoint(new Position(58.048694, 26.503861))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			vadiParking.Children.Add(vadiParkingEntrance);

			var otepaaTentParking = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.053944, 26.497417),
				new Position(58.053583, 26.496861),
				new Position(58.054361, 26.495972),
				new Position(58.054556, 26.496917))
			{
				VisibleWhen = new List<string> { "40", "89" }
			};
			var otepaaParkingEntrance = new MapPoint(new Position(58.053944, 26.497722))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89" }
			};
			otepaaTentParking.Children.Add(otepaaParkingEntrance);

			// toilet1 is one of the few Otepää points that also lists "relay". The other toilets
			// here list only "40" and "89".
			var toilet1 = new MapPoint(new Position(58.053417, 26.501889))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};

			var toilet3 = new MapPoint(new Position(58.053306, 26.503778))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var toilet4 = new MapPoint(new Position(58.053806, 26.506278))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var toilet5 = new MapPoint(new Position(58.048778, 26.503972))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "40", "89" }
			};

			// This repeats the Palu pattern: infoCenter and information both sit at 58.053611,
			// 26.501556 with different types.
			var infoCenter = new MapPoint(new Position(58.053611, 26.501556))
			{
				Type = MapLocationType.StartNumbers,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			var information = new MapPoint(new Position(58.053611, 26.501556))
			{
				Type = MapLocationType.Info,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			var changingRooms = new MapPoint(new Position(58.053056, 26.503750))
			{
				Type = MapLocationType.ChangingRoom,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			var luggageRoom = new MapPoint(new Position(58.053556, 26.502500))
			{
				Type = MapLocationType.Luggage,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			// Markers also stack elsewhere. bikeClinical and shop1 share 58.053556, 26.502472, and
			// shop2 (Drink) and shop3 (Shops) share 58.053389, 26.502583. Each is its own entry.
			var bikeClinical = new MapPoint(new Position(58.053556, 26.502472))
			{
				Type = MapLocationType.BicycleMechanic,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var bus = new MapPoint(new Position(58.054222, 26.500333))
			{
				Type = MapLocationType.Bus,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var medical = new MapPoint(new Position(58.053306, 26.501917))
			{
				Type = MapLocationType.Medical,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			var food = new MapPoint(new Position(58.053306, 26.501889))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var food2 = new MapPoint(new Position(58.053167, 26.506583))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "40", "89" }
			};

			var shop1 = new MapPoint(new Position(58.053556, 26.502472))
			{
				Type = MapLocationType.Shops,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var shop2 = new MapPoint(new Position(58.053389, 26.502583))
			{
				Type = MapLocationType.Drink,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var shop3 = new MapPoint(new Position(58.053389, 26.502583))
			{
				Type = MapLocationType.Shops,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var tourism = new MapPoint(new Position(58.059280,26.497544))
			{
				Type = MapLocationType.Tourism,
				VisibleWhen = new List<string> { "40", "89" }
			};

			var petrol = new MapPoint(new Position(58.062833, 26.498083))
			{
				Type = MapLocationType.Petrol,
				VisibleWhen = new List<string> { "40", "89" }
			};

			// Polygons are appended before points, and the eight entrance children stay off List.
			List.Add(parkingPolygon1);
			List.Add(parkingPolygon2);
			List.Add(parkingPolygon3);
			List.Add(parkingPolygon4);
			List.Add(teamBusParking);
			List.Add(pressParking);
			List.Add(vadiParking);
			List.Add(otepaaTentParking);
			List.Add(toilet1);
			List.Add(toilet3);
			List.Add(toilet4);
			List.Add(toilet5);
			List.Add(infoCenter);
			List.Add(information);
			List.Add(changingRooms);
			List.Add(luggageRoom);
			List.Add(bikeClinical);
			List.Add(bus);
			List.Add(medical);
			List.Add(food);
			List.Add(food2);
			List.Add(shop1);
			List.Add(shop2);
			List.Add(shop3);
			List.Add(tourism);
			List.Add(petrol);
		}

		/// <summary>
		/// Adds three points tagged only "relay". drinkingPoint2 uses the same coordinate as
		/// spectatingArea in AddMidwayPoints, 58.095694, 26.393639. That spot ends up with a Drink
		/// entry for "relay" and a SpectatingArea entry for "21", "40" and "89".
		/// </summary>
		void AddRelayPoints()
		{
            // This parking spot is a single MapPoint with Type Parking, not a polygon, so one
            // MapLocationType can appear as either geometry.
            var relayParking1 = new MapPoint(new Position(58.003556,26.280306))
            {
                Type = MapLocationType.Parking,
                VisibleWhen = new List<string> { "relay" }
            };

            var drinkingPoint1 = new MapPoint(new Position(58.003944,26.280417))
			{
				Type = MapLocationType.Drink,
				VisibleWhen = new List<string> { "relay" }
			};
			var drinkingPoint2 = new MapPoint(new Position(58.095694,26.393639))
			{
				Type = MapLocationType.Drink,
				VisibleWhen = new List<string> { "relay" }
			};

            List.Add(relayParking1);
            List.Add(drinkingPoint1);
			List.Add(drinkingPoint2);
		}

		/// <summary>
		/// Adds points along the courses in groups, usually a TrashStart, one or more services and
		/// a TrashEnd. Before trashStart6, each entry carries "89" alone or "40" alone. trashStart6
		/// lists "40" and "89", and every entry from spectatingArea onward lists "21", "40" and
		/// "89".
		/// </summary>
		void AddMidwayPoints()
		{
			// bikeWashingStart stands apart, ahead of the first TrashStart, and shares its
			// coordinate with no other point here.
			var bikeWashingStart = new MapPoint(new Position(58.017194,26.452778))
			{
				Type = MapLocationType.BicycleWash,
				VisibleWhen = new List<string> { "89" }
			};
			var trashStart1 = new MapPoint(new Position(57.992611,26.416083))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "89" }
			};
			var foodPoint = new MapPoint(new Position(57.992556,26.414306))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "89" }
			};
			var parkingPoint = new MapPoint(new Position(57.992778,26.415139))
			{
				Type = MapLocationType.Parking,
				VisibleWhen = new List<string> { "89" }
			};
			var trashEnd1 = new MapPoint(new Position(57.992222,26.411389))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "89" }
			};

			// This is the only group tagged "40" alone. The other entries before trashStart6 are
			// tagged "89".
			var trashStart2 = new MapPoint(new Position(58.056806, 26.429278))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "40" }
			};
			// foodPoint2 and bikeWashingPoint2 share 58.058278, 26.425139 as two separate entries
			// with different types.
			var foodPoint2 = new MapPoint(new Position(58.058278, 26.425139))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "40" }
			};
			var bikeWashingPoint2 = new MapPoint(new Position(58.058278, 26.425139))
			{
				Type = MapLocationType.BicycleWash,
				VisibleWhen = new List<string> { "40" }
			};
			var trashEnd2 = new MapPoint(new Position(58.060361, 26.424639))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "40" }
			};

			var trashStart3 = new MapPoint(new Position(57.960694, 26.336944))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "89" }
			};
			var foodPoint3 = new MapPoint(new Position(57.972694, 26.327861))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "89" }
			};
			var trashEnd3 = new MapPoint(new Position(57.993861, 26.295389))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "89" }
			};

			var trashStart4 = new MapPoint(new Position(58.043361,26.254694))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "89" }
			};
			var foodPoint4 = new MapPoint(new Position(58.052444,26.255000))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "89" }
			};
			// parkingPoint2 sits near, but not on, the coordinate 58.052444, 26.255000 that
			// foodPoint4 and bikeWashingPoint4 share.
			var parkingPoint2 = new MapPoint(new Position(58.053139,26.253222))
			{
				Type = MapLocationType.Parking,
				VisibleWhen = new List<string> { "89" }
			};
			var bikeWashingPoint4 = new MapPoint(new Position(58.052444,26.255000))
			{
				Type = MapLocationType.BicycleWash,
				VisibleWhen = new List<string> { "89" }
			};
			var trashEnd4 = new MapPoint(new Position(58.048833,26.265583))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "89" }
			};
			// spectators is a SpectatingArea tagged only "89". The spectatingArea entry further
			// down covers "21", "40" and "89".
			var spectators = new MapPoint(new Position(58.044556, 26.324250))
			{
				Type = MapLocationType.SpectatingArea,
				VisibleWhen = new List<string> { "89" }
			};

			var trashStart5 = new MapPoint(new Position(58.095306, 26.314556))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "89" }
			};
			// foodPoint5, parkingPoint3 and bikeWashingPoint5 all sit at 58.097111, 26.317222, so
			// three entries of different types stack on one coordinate.
			var foodPoint5 = new MapPoint(new Position(58.097111, 26.317222))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "89" }
			};
			var parkingPoint3 = new MapPoint(new Position(58.097111, 26.317222))
			{
				Type = MapLocationType.Parking,
				VisibleWhen = new List<string> { "89" }
			};
			var bikeWashingPoint5 = new MapPoint(new Position(58.097111, 26.317222))
			{
				Type = MapLocationType.BicycleWash,
				VisibleWhen = new List<string> { "89" }
			};
			var trashEnd5 = new MapPoint(new Position(58.098083, 26.322917))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "89" }
			};

			// trashStart6 lists "40" and "89", while trashEnd6 also lists "21". The start and end
			// of this stretch therefore carry different tag sets.
			var trashStart6 = new MapPoint(new Position(58.083722, 26.386389))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "40", "89" }
			};
			var spectatingArea = new MapPoint(new Position(58.095694, 26.393639))
			{
				Type = MapLocationType.SpectatingArea,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var food = new MapPoint(new Position(58.096167, 26.393722))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var parkingPoint6 = new MapPoint(new Position(58.097389, 26.391833))
			{
				Type = MapLocationType.Parking,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var trashEnd6 = new MapPoint(new Position(58.095778, 26.397972))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var bikeWashingPoint6 = new MapPoint(new Position(58.082417, 26.424472))
			{
				Type = MapLocationType.BicycleWash,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var trashStart7 = new MapPoint(new Position(58.118833, 26.415500))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var food2 = new MapPoint(new Position(58.128306, 26.427500))
			{
				Type = MapLocationType.Food,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var trashEnd7 = new MapPoint(new Position(58.135639,26.433111))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var trashStart8 = new MapPoint(new Position(58.178278,26.411278))
			{
				Type = MapLocationType.TrashStart,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var drink = new MapPoint(new Position(58.178306,26.411028))
			{
				Type = MapLocationType.Drink,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var trashEnd8 = new MapPoint(new Position(58.179889,26.412167))
			{
				Type = MapLocationType.TrashEnd,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// Add order follows the declarations, so List gets the groups as written: 35 entries
			// here, none with children.
			List.Add(bikeWashingStart);
			List.Add(trashStart1);
			List.Add(foodPoint);
			List.Add(parkingPoint);
			List.Add(trashEnd1);
			List.Add(trashStart2);
			List.Add(foodPoint2);
			List.Add(bikeWashingPoint2);
			List.Add(trashEnd2);
			List.Add(trashStart3);
			List.Add(foodPoint3);
			List.Add(trashEnd3);
			List.Add(trashStart4);
			List.Add(foodPoint4);
			List.Add(parkingPoint2);
			List.Add(bikeWashingPoint4);
			List.Add(trashEnd4);
			List.Add(spectators);
			List.Add(trashStart5);
			List.Add(foodPoint5);
			List.Add(parkingPoint3);
			List.Add(bikeWashingPoint5);
			List.Add(trashEnd5);
			List.Add(trashStart6);
			List.Add(spectatingArea);
			List.Add(food);
			List.Add(parkingPoint6);
			List.Add(trashEnd6);
			List.Add(bikeWashingPoint6);
			List.Add(trashStart7);
			List.Add(food2);
			List.Add(trashEnd7);
			List.Add(trashStart8);
			List.Add(drink);
			List.Add(trashEnd8);
		}

		/// <summary>
		/// Adds the finish area. It contains parking polygons of several types (three with no
		/// entrance child), service points, a Bus point and four FootPath polylines. Some entries
		/// list "relay" and others don't. The two Washing points tagged only "relay" sit at
		/// different coordinates from the two tagged "21", "40" and "89".
		/// </summary>
		void AddFinishPoints()
		{
			// The toilets and medical point list all four tags, so they apply to every tag set
			// used in this class.
			var toiletA = new MapPoint(new Position(58.206167,26.422694))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var toiletB = new MapPoint(new Position(58.204444,26.420889))
			{
				Type = MapLocationType.Toilet,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var medical = new MapPoint(new Position(58.205389,26.421806))
			{
				Type = MapLocationType.Medical,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			// This six-vertex polygon is typed ParkinglotVip. Its entrance at 58.204583, 26.420667
			// is a child and is not in List.
			var parkingPolygon = new MapPolygon(
				MapLocationType.ParkinglotVip,
				new Position(58.204694,26.420361),
				new Position(58.204556,26.420806),
				new Position(58.204028,26.420750),
				new Position(58.203889,26.420056),
				new Position(58.203972,26.419500),
				new Position(58.204111,26.419306))
			{
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var parkingPolygonEntrance = new MapPoint(new Position(58.204583,26.420667))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			parkingPolygon.Children.Add(parkingPolygonEntrance);

			// Like parkingPolygon2 and parkingPolygon5, this polygon gets no entrance child and
			// reaches List on its own.
			var parkingPolygon4 = new MapPolygon(
				MapLocationType.ParkinglotDisabled,
				new Position(58.204667,26.420833),
				new Position(58.204750,26.420556),
				new Position(58.204972,26.420972),
				new Position(58.204833,26.421389))
			{
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			// Its entrance at 58.206056, 26.422889 is also the first and seventh vertex of
			// walkingPath, so that path starts at this entrance and returns to it.
			var parkingPolygon3 = new MapPolygon(
				MapLocationType.ParkinglotTeam,
				new Position(58.205306, 26.421694),
				new Position(58.205444,26.421500),
				new Position(58.205944,26.422417),
				new Position(58.205806,26.422694))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var parkingPolygonEntrance3 = new MapPoint(new Position(58.206056, 26.422889))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			parkingPolygon3.Children.Add(parkingPolygonEntrance3);

			var parkingPolygon2 = new MapPolygon(
				MapLocationType.ParkinglotSponsor,
				new Position(58.206194,26.422833),
				new Position(58.206444,26.423278),
				new Position(58.206333,26.423500),
				new Position(58.206083,26.423056))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};

			// This second ParkinglotSponsor polygon omits "relay", while parkingPolygon2 of the
			// same type includes it.
			var parkingPolygon5 = new MapPolygon(
				MapLocationType.ParkinglotSponsor,
				new Position(58.204472,26.420778),
				new Position(58.204139,26.420778),
				new Position(58.204139,26.420500),
				new Position(58.204556,26.420611))
			{
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// results and podium carry "relay", while prizeEvent, declared between them, doesn't.
			var results = new MapPoint(new Position(58.205111,26.420806))
			{
				Type = MapLocationType.Results,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var prizeEvent = new MapPoint(new Position(58.205222,26.420972))
			{
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var podium = new MapPoint(new Position(58.205000,26.420611))
			{
				Type = MapLocationType.Awards,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var changingRooms = new MapPoint(new Position(58.206028,26.422500))
			{
				Type = MapLocationType.ChangingRoom,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var changingRooms2 = new MapPoint(new Position(58.206139,26.422611))
			{
				Type = MapLocationType.ChangingRoom,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var lostAndFound = new MapPoint(new Position(58.205944, 26.422972))
			{
				Type = MapLocationType.LostAndFound,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var protocol = new MapPoint(new Position(58.206222,26.423611))
			{
				Type = MapLocationType.Protocol,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var information = new MapPoint(new Position(58.206139,26.423500))
			{
				Type = MapLocationType.Info,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			// washing and washing2 show only for "relay", and washing3 and washing4 only for "21",
			// "40" and "89". The relay and non-relay washing points are separate entries at
			// separate coordinates.
			var washing = new MapPoint(new Position(58.206417,26.424111))
			{
				Type = MapLocationType.Washing,
				VisibleWhen = new List<string> { "relay" }
			};
			var washing2 = new MapPoint(new Position(58.205194,26.422694))
			{
				Type = MapLocationType.Washing,
				VisibleWhen = new List<string> { "relay" }
			};
			var washing3 = new MapPoint(new Position(58.206278,26.422500))
			{
				Type = MapLocationType.Washing,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var washing4 = new MapPoint(new Position(58.205222,26.422917))
			{
				Type = MapLocationType.Washing,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var juices = new MapPoint(new Position(58.206139,26.422722))
			{
				Type = MapLocationType.Drink,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};
			var otePub = new MapPoint(new Position(58.204111,26.419833))
			{
				Type = MapLocationType.Drink,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// MapPolyline takes only positions, so its type is set in the initializer, unlike
			// MapPolygon. The vertices are listed in sequence, and startPath runs from 58.205833,
			// 26.424139 south to 58.200472, 26.420194.
			var startPath = new MapPolyline(
				new Position(58.205833,26.424139),
				new Position(58.204944,26.421889),
				new Position(58.204472,26.420833),
				new Position(58.202472,26.421556),
				new Position(58.201222,26.421583),
				new Position(58.201222,26.420444),
				new Position(58.200472,26.420194))
			{
				Type = MapLocationType.FootPath,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// finishPath shares coordinates with other entries. Its seventh vertex (58.203750,
			// 26.415861) is where finishPath1 begins. Its eighth (58.203028, 26.414444) is
			// bus1ParkingLot's position, and its last (58.203194, 26.413611) is bus1Parking's
			// first vertex.
			var finishPath = new MapPolyline(
				new Position(58.207694,26.417972),
				new Position(58.207111,26.423472),
				new Position(58.206250,26.422528),
				new Position(58.205694,26.421361),
				new Position(58.204778,26.420194),
				new Position(58.204194,26.416972),
				new Position(58.203750,26.415861),
				new Position(58.203028,26.414444),
				new Position(58.203194,26.413611))
			{
				Type = MapLocationType.FootPath,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// This path starts at a vertex of finishPath and ends at 58.201111, 26.417222, which
			// is bus1Parking4's first vertex.
			var finishPath1 = new MapPolyline(
				new Position(58.203750,26.415861),
				new Position(58.202583,26.416444),
				new Position(58.201111,26.417222))
			{
				Type = MapLocationType.FootPath,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			var bus1Parking = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.203194, 26.413611),
				new Position(58.201528, 26.413361),
				new Position(58.201694, 26.410667),
				new Position(58.205167, 26.412139),
				new Position(58.205167, 26.412861))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			// This entrance sits on bus1Parking's second vertex, 58.201528, 26.413361.
			var bus1Entrance = new MapPoint(new Position(58.201528, 26.413361))
			{
                Type = MapLocationType.Entrance,
                VisibleWhen = new List<string> { "21", "40", "89", "relay" }
            };
			bus1Parking.Children.Add(bus1Entrance);
			var bus1Parking1 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.207139, 26.415028),
				new Position(58.207000, 26.416417),
				new Position(58.207639, 26.417861),
				new Position(58.208306 ,26.415333))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			// This entrance lists "40", "89" and "relay" but not "21", while its parent polygon
			// lists all four tags. Each VisibleWhen is set independently.
			var bus1Entrance1 = new MapPoint(new Position(58.207472,26.415139))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "40", "89", "relay" }
			};
			bus1Parking1.Children.Add(bus1Entrance1);
			var bus1Parking2 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.201500, 26.413611),
				new Position(58.201444, 26.414750),
				new Position(58.203028, 26.414500),
				new Position(58.203139, 26.414056))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			// This entrance sits on bus1Parking2's first vertex, 58.201500, 26.413611.
			var bus1Entrance2 = new MapPoint(new Position(58.201500, 26.413611))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			bus1Parking2.Children.Add(bus1Entrance2);
			var bus1Parking4 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.201111, 26.417222),
				new Position(58.200694, 26.417528),
				new Position(58.200417, 26.417167),
				new Position(58.199111, 26.420056),
				new Position(58.200444, 26.420333))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var bus1Entrance4 = new MapPoint(new Position(58.201500, 26.413611))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			bus1Parking4.Children.Add(bus1Entrance4);
			// This polygon is typed ParkinglotOrganizers despite the bus1 prefix. The marker
			// category comes from the type passed to MapPolygon, not from the variable name.
			var bus1Parking5 = new MapPolygon(
				MapLocationType.ParkinglotOrganizers,
				new Position(58.206111, 26.424306),
				new Position(58.206000, 26.424139),
				new Position(58.205833, 26.424389),
				new Position(58.205972, 26.424556))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var bus1Entrance5 = new MapPoint(new Position(58.206028,26.424556))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			bus1Parking5.Children.Add(bus1Entrance5);
			var bus1Parking6 = new MapPolygon(
				MapLocationType.Parking,
				new Position(58.207222,26.425250),
				new Position(58.207472,26.424667),
				new Position(58.207417,26.424556),
				new Position(58.207083,26.425139))
			{
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			var bus1Entrance6 = new MapPoint(new Position(58.207278,26.425333))
			{
				Type = MapLocationType.Entrance,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};
			bus1Parking6.Children.Add(bus1Entrance6);
			// This single Bus point, rather than a polygon, sits at 58.203028, 26.414444, a vertex
			// it shares with finishPath.
			var bus1ParkingLot = new MapPoint(new Position(58.203028,26.414444))
			{
				Type = MapLocationType.Bus,
				VisibleWhen = new List<string> { "21", "40", "89", "relay" }
			};

			// The path revisits its first position as its seventh vertex, so it doubles back to
			// the team parking entrance. It ends at 58.205583, 26.423722, next to washing5, which
			// shares that latitude.
			var walkingPath = new MapPolyline(
				new Position(58.206056,26.422889),
				new Position(58.205917,26.423139),
				new Position(58.205306,26.421889),
				new Position(58.204944,26.421917),
				new Position(58.204667,26.421111),
				new Position(58.204556,26.420694),
				new Position(58.206056,26.422889),
				new Position(58.205583,26.423722))
			{
				Type = MapLocationType.FootPath,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// This point is typed BicycleWash, not Washing like washing through washing4, so it
			// falls in a different marker category despite its name.
			var washing5 = new MapPoint(new Position(58.205583,26.423861))
			{
				Type = MapLocationType.BicycleWash,
				VisibleWhen = new List<string> { "21", "40", "89" }
			};

			// This point lists all four tags, like the finish toilets and medical point.
			var subaruFieldSuite = new MapPoint(new Position(58.201889,26.414278))
			{
				Type = MapLocationType.Subaru,
                VisibleWhen = new List<string> { "21", "40", "89", "relay" }
            };

			// Thirty-five top-level entries are added here. The eight entrance children stay
			// reachable only through their polygons' Children.
			List.Add(toiletA);
			List.Add(toiletB);
			List.Add(medical);
			List.Add(parkingPolygon);
			List.Add(parkingPolygon4);
			List.Add(parkingPolygon3);
			List.Add(parkingPolygon2);
			List.Add(parkingPolygon5);
			List.Add(results);
			List.Add(prizeEvent);
			List.Add(podium);
			List.Add(changingRooms);
			List.Add(changingRooms2);
			List.Add(lostAndFound);
			List.Add(protocol);
			List.Add(information);
			List.Add(washing);
			List.Add(washing2);
			List.Add(washing3);
			List.Add(washing4);
			List.Add(juices);
			List.Add(otePub);
			List.Add(startPath);
			List.Add(finishPath);
			List.Add(finishPath1);
			List.Add(bus1Parking);
			List.Add(bus1Parking1);
			List.Add(bus1Parking2);
			List.Add(bus1Parking4);
			List.Add(bus1Parking5);
			List.Add(bus1Parking6);
			List.Add(bus1ParkingLot);
			List.Add(walkingPath);
			List.Add(washing5);
			List.Add(subaruFieldSuite);
		}
	}
}
