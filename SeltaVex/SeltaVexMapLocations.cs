/*
 * Builds a fixed, in-memory catalogue of map items for an event area: parking areas, service
 * points and foot paths. Each item is a MapPoint, MapPolygon or MapPolyline with a MapLocationType
 * and a VisibleWhen list of string tokens. All work happens in the constructor, which creates the
 * list and then runs four private fill methods in a set order, so the list holds the Arula start
 * items first, then the Otepää, midway and finish items. The fill methods share only the List
 * property; each builds its items in local variables and appends them at its end. Every coordinate
 * is a literal latitude/longitude pair in degrees; nothing is read from outside.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	/// <summary>
	/// Exposes the catalogue through IMapLocations; after construction the class holds no other
	/// state and runs no further logic.
	/// </summary>
	public class SeltaVexMapLocations : IMapLocations
	{
		/// <summary>
		/// The property is getter-only, so its reference is fixed once the constructor sets it. The
		/// List&lt;MapLocation&gt; itself stays mutable, though: any holder can add, remove or
		/// reorder entries, and every reader sees that same instance.
		/// </summary>
		public List<MapLocation> List { get; }

		/// <summary>
		/// Fills the list eagerly, so a new instance is complete on return and no later call is
		/// needed before List is read.
		/// </summary>
		public SeltaVexMapLocations ()
		{
			// This must run before the fill calls, since each of them calls List.Add and would
			// throw a NullReferenceException on an unset list.
			List = new List<MapLocation> ();

			// The call order fixes the order of entries. Going by the Add calls below, the first 8
			// items are Arula ones, the next 29 are Otepää, then come 15 midway and finally 30
			// finish items, 82 in all. Moving a call shifts the index of every later entry.
			AddArulaStartPoints ();
			AddOtepääStartPoints ();
			AddMidwayPoints ();
			AddFinishPoints ();
		}

		/// <summary>
		/// Adds the Arula items: two parking polygons with one entrance child each and six single
		/// points, all tagged with the same three tokens "31", "OT" and "AR".
		/// </summary>
		private void AddArulaStartPoints()
		{
			// Xamarin.Forms.Maps Position takes latitude, then longitude, in degrees, and the
			// corners are passed in sequence, so their order sets the outline. For scale, the
			// first two corners differ by 0.000111 in latitude, about 12 m, since one degree of
			// latitude is roughly 111 km.
			var arulaParking = new MapPolygon (MapLocationType.Parking, 
				new Position (58.038389, 26.354389),
				new Position (58.038278, 26.349222),
				new Position (58.038583, 26.349194),
				new Position (58.038667, 26.354306));
			// VisibleWhen is a fresh list for each item, so no two items share an instance, and
			// editing one item's tokens in place leaves every other item unchanged.
			arulaParking.VisibleWhen = new List<string> {"31", "OT", "AR"};
			// The entrance is stored as a child of the polygon rather than as its own entry in
			// List. It is reached only through arulaParking.Children and is not counted among the
			// eight Arula entries.
			arulaParking.Children.Add (new MapPoint (new Position (58.038333, 26.351611)) { Type = MapLocationType.Entrance });


			var arulaParking2 = new MapPolygon (MapLocationType.Parking, 
				new Position (58.037806, 26.354028),
				new Position (58.03775, 26.350139),
				new Position (58.037028, 26.35025),
				new Position (58.036444, 26.353222));
			arulaParking2.VisibleWhen = new List<string> {"31", "OT", "AR"};
			arulaParking2.Children.Add (new MapPoint (new Position (58.037278, 26.353833)){ Type = MapLocationType.Entrance });

			// Single points set Type and VisibleWhen through object initializers, whereas the
			// polygons above get their type through the constructor and VisibleWhen afterwards.
			var arulaInfo = new MapPoint (new Position (58.03825, 26.349361)) { Type = MapLocationType.Info, VisibleWhen = new List<string> { "31", "OT", "AR" } };
			var arulaChangingRoom = new MapPoint (new Position (58.038472, 26.349139)) { Type = MapLocationType.ChangingRoom, VisibleWhen = new List<string> { "31", "OT", "AR" } };
			var arulaLuggage = new MapPoint (new Position (58.038306, 26.349917)) { Type = MapLocationType.Luggage, VisibleWhen = new List<string> { "31", "OT", "AR" } };
			var arulaGreasing = new MapPoint (new Position (58.038333, 26.348861)) { Type = MapLocationType.Greasing, VisibleWhen = new List<string> { "31", "OT", "AR" } };
			var arulaToilet1 = new MapPoint (new Position (58.038417, 26.349056)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "31", "OT", "AR" } };
			var arulaToilet2 = new MapPoint (new Position (58.037833, 26.350528)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "31", "OT", "AR" } };

			// Nothing from this method is in List until these calls. The entries appear in the
			// order added, with the two parking polygons first.
			List.Add (arulaParking);
			List.Add (arulaParking2);
			List.Add (arulaInfo);
			List.Add (arulaChangingRoom);
			List.Add (arulaLuggage);
			List.Add (arulaGreasing);
			List.Add (arulaToilet1);
			List.Add (arulaToilet2);
		}

		/// <summary>
		/// Adds the Otepää items: seven parking polygons, each with one entrance child, followed by
		/// single points for toilets, services, bus, food, shops and more. Token lists vary per
		/// item: several items carry only "6" and "63", while the rest carry all five of "6", "63",
		/// "relay", "OT" and "AR".
		/// </summary>
		private void AddOtepääStartPoints()
		{
			// The variable numbers do not match list order: the Add calls below append parking 2,
			// 3 and 4, then 1, 5, 6 and 7.
			var otepääParking2 = new MapPolygon(MapLocationType.Parking, 
				new Position (58.053972, 26.506806),
				new Position (58.053528, 26.508667),
				new Position (58.053306, 26.508472),
				new Position (58.05375, 26.506639));
			// This polygon and otepääParking7 carry only two tokens, while the other five Otepää
			// parking polygons add "relay", "OT" and "AR".
			otepääParking2.VisibleWhen = new List<string>{"6", "63"};
			otepääParking2.Children.Add(new MapPoint(new Position(58.053722, 26.506556)) { Type = MapLocationType.Entrance });

			var otepääParking3 = new MapPolygon(MapLocationType.Parking, 
				new Position (58.053972, 26.505833),
				new Position (58.054167, 26.506028),
				new Position (58.054028, 26.5065),
				new Position (58.053833, 26.506278));
			otepääParking3.VisibleWhen = new List<string>{"6", "63", "relay", "OT", "AR"};
			otepääParking3.Children.Add(new MapPoint(new Position(58.053917, 26.505944)) { Type = MapLocationType.Entrance });

			var otepääParking4 = new MapPolygon(MapLocationType.Parking, 
				new Position (58.053639, 26.506139),
				new Position (58.053222, 26.505722),
				new Position (58.053361, 26.50525),
				new Position (58.053778, 26.505694));
			otepääParking4.VisibleWhen = new List<string>{"6", "63", "relay", "OT", "AR"};
			otepääParking4.Children.Add(new MapPoint(new Position(58.053833, 26.505917)) { Type = MapLocationType.Entrance });

			// This polygon takes five corners, as do two finish polygons, and finishlineFood takes
			// six, so an outline is not fixed to four points.
			var otepääParking1 = new MapPolygon(MapLocationType.Parking,
				new Position(58.054278, 26.5035), 
				new Position(58.053694, 26.503444),
				new Position(58.053694, 26.502111),
				new Position(58.054167, 26.501056),
				new Position(58.054417, 26.501028));
			otepääParking1.VisibleWhen = new List<string>{"6", "63", "relay", "OT", "AR"};
			otepääParking1.Children.Add(new MapPoint(new Position(58.054472, 26.501667)) { Type = MapLocationType.Entrance }); 

			var otepääParking5 = new MapPolygon(MapLocationType.Parking,
				new Position(58.052167, 26.501444),
				new Position(58.053056, 26.501528),
				new Position(58.053056, 26.501667),
				new Position(58.052167, 26.501611));
			otepääParking5.VisibleWhen = new List<string>{"6", "63", "relay", "OT", "AR"};
			otepääParking5.Children.Add(new MapPoint(new Position(58.051528, 26.501444)) { Type = MapLocationType.Entrance }); 

			var otepääParking6 = new MapPolygon(MapLocationType.Parking,
				new Position(58.048389, 26.504389),
				new Position(58.048667, 26.504806),
				new Position(58.049694, 26.503444),
				new Position(58.049639, 26.503194));
			otepääParking6.VisibleWhen = new List<string>{"6", "63", "relay", "OT", "AR"};
			otepääParking6.Children.Add(new MapPoint(new Position(58.048694, 26.503861)) { Type = MapLocationType.Entrance }); 

			var otepääParking7 = new MapPolygon(MapLocationType.Parking,
				new Position(58.053944, 26.497417),
				new Position(58.053583, 26.496861),
				new Position(58.054361, 26.495972),
				new Position(58.054556, 26.496917));
			otepääParking7.VisibleWhen = new List<string>{"6", "63"};
			otepääParking7.Children.Add(new MapPoint(new Position(58.053944, 26.497722)) { Type = MapLocationType.Entrance }); 

			// Toilets 1 and 2 carry all five tokens; toilets 3 to 6 carry only "6" and "63".
			var otepääToilet1 = new MapPoint (new Position (58.053417, 26.501889)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääToilet2 = new MapPoint (new Position (58.053306, 26.503778)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääToilet3 = new MapPoint (new Position (58.053806, 26.506278)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "6", "63" } };
			var otepääToilet4 = new MapPoint (new Position (58.054167, 26.501139)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "6", "63" } };
			var otepääToilet5 = new MapPoint (new Position (58.051611, 26.502)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "6", "63" } };
			var otepääToilet6 = new MapPoint (new Position (58.048778, 26.503972)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "6", "63" } };

			// The start number tent and the info point use an identical position. Both are kept as
			// separate entries, since List.Add does no duplicate check.
			var otepääStartNumberTent = new MapPoint (new Position (58.053556, 26.502083)) { Type = MapLocationType.StartNumbers, VisibleWhen = new List<string> {"6", "63", "relay", "OT", "AR"} };
			var otepääInfo = new MapPoint (new Position (58.053556, 26.502083)) { Type = MapLocationType.Info, VisibleWhen = new List<string> {"6", "63", "relay", "OT", "AR"} };
			var otepääChangingRoom = new MapPoint (new Position (58.053056, 26.503778)) { Type = MapLocationType.ChangingRoom, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääLuggage = new MapPoint (new Position (58.0535, 26.501278)) { Type = MapLocationType.Luggage, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääGreasing = new MapPoint (new Position (58.053, 26.50375)) { Type = MapLocationType.Greasing, VisibleWhen = new List<string> {"6", "63", "relay", "OT", "AR"} };
			var otepääBus = new MapPoint (new Position (58.054222, 26.500333)) { Type = MapLocationType.Bus, VisibleWhen = new List<string> {"6", "63", "relay", "OT", "AR"} };

			// The press parking point and the team point share one coordinate and the two-token
			// list. That coordinate is also where otepääParking5's entrance child sits.
			var otepääParkinglotPress = new MapPoint (new Position (58.051528, 26.501444)) { Type = MapLocationType.ParkinglotPress, VisibleWhen = new List<string> {"6", "63"} };
			var otepääTeam = new MapPoint (new Position (58.051528, 26.501444)) { Type = MapLocationType.Team, VisibleWhen = new List<string> {"6", "63"} };

			var otepääMedical = new MapPoint (new Position (58.053306, 26.501917)) { Type = MapLocationType.Medical, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääFood = new MapPoint (new Position (58.053306, 26.501889)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääFood2 = new MapPoint (new Position (58.053167, 26.506583)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääShops = new MapPoint (new Position (58.053389, 26.502583)) { Type = MapLocationType.Shops, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääDrink = new MapPoint (new Position (58.053389, 26.502583)) { Type = MapLocationType.Drink, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			var otepääShops2 = new MapPoint (new Position (58.053389, 26.502583)) { Type = MapLocationType.Shops, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };
			// The tourism and petrol points lie about 0.006 and 0.009 degrees of latitude north of
			// the start area points, roughly 0.6 km and 1 km, yet they carry the same five tokens.
			var otepääTourismInformation = new MapPoint(new Position(58.05928, 26.497544)) { Type = MapLocationType.Tourism, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };

			var otepääPetrolStation = new MapPoint(new Position(58.062833, 26.498083)) { Type = MapLocationType.Petrol, VisibleWhen = new List<string> { "6", "63", "relay", "OT", "AR" } };


			// These 29 entries are appended after the eight Arula entries, so the first Otepää
			// polygon lands at index 8.
			List.Add (otepääParking2);
			List.Add (otepääParking3);
			List.Add (otepääParking4);
			List.Add (otepääParking1);
			List.Add (otepääParking5);
			List.Add (otepääParking6);
			List.Add (otepääParking7);
			List.Add (otepääToilet1);
			List.Add (otepääToilet2);
			List.Add (otepääToilet3);
			List.Add (otepääToilet4);
			List.Add (otepääToilet5);
			List.Add (otepääToilet6);
			List.Add (otepääStartNumberTent);
			List.Add (otepääInfo);
			List.Add (otepääChangingRoom);
			List.Add (otepääLuggage);
			List.Add (otepääGreasing);
			List.Add (otepääBus);
			List.Add (otepääParkinglotPress);
			List.Add (otepääTeam);
			List.Add (otepääMedical);
			List.Add (otepääFood);
			List.Add (otepääFood2);
			List.Add (otepääShops);
			List.Add (otepääDrink);
			List.Add (otepääShops2);
			List.Add (otepääTourismInformation);
			List.Add (otepääPetrolStation);
		}

		/// <summary>
		/// Adds midway points only, with no polygons, so parking at these spots is a single
		/// MapPoint with Type Parking and no entrance child. Most places pair one food point with
		/// one parking point; Oratee has two parking points, Konnu has parking only, and the "6"
		/// token appears nowhere here.
		/// </summary>
		private void AddMidwayPoints()
		{
			// The first four places carry "63", "relay", "OT" and "AR" but not "31"; from
			// midwayWelcome1 on, "31" is added.
			var midwayLobaste1 = new MapPoint (new Position (57.992556, 26.414306)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };
			var midwayLobaste2 = new MapPoint (new Position (57.992778, 26.415139)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };

			var midwayPalopera1 = new MapPoint (new Position (57.973417, 26.327917)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };
			var midwayPalopera2 = new MapPoint (new Position (57.972528, 26.323333)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };

			var midwayOratee1 = new MapPoint (new Position (58.020944, 26.328889)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };
			var midwayOratee2 = new MapPoint (new Position (58.021389, 26.330444)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };
			var midwayOratee3 = new MapPoint (new Position (58.022222, 26.327444)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };

			var midwayKonnu = new MapPoint (new Position (58.0195, 26.324528)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> { "63", "relay", "OT", "AR"} };

			var midwayWelcome1 = new MapPoint (new Position (58.058111, 26.3215)) { Type = MapLocationType.Food, VisibleWhen = new List<string> {"31", "63", "relay", "OT", "AR"} };
			// Unlike the food point before it, this parking point drops "OT" and "AR", so the two
			// Welcome entries do not carry the same tokens.
			var midwayWelcome2 = new MapPoint (new Position (58.057861, 26.32)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> {"31", "63", "relay"} };

			var midwayKuuda1 = new MapPoint (new Position (58.096167, 26.393722)) { Type = MapLocationType.Food, VisibleWhen = new List<string> {"31", "63", "relay", "OT", "AR"} };
			var midwayKuuda2 = new MapPoint (new Position (58.097389, 26.391833)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> {"31", "63", "relay", "OT", "AR"} };

			var midwayJogevas1 = new MapPoint (new Position (58.133694, 26.4105)) { Type = MapLocationType.Food, VisibleWhen = new List<string> {"31", "63", "relay", "OT", "AR"} };
			var midwayJogevas2 = new MapPoint (new Position (58.1335, 26.404722)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> {"31", "63", "relay", "OT", "AR"} };

			// This is the only Drink-typed midway entry, and it carries just "31" and "63".
			var midwayVasulaCamp = new MapPoint (new Position (58.178306, 26.411028)) { Type = MapLocationType.Drink, VisibleWhen = new List<string> {"31", "63"} };

			// Fifteen entries in declaration order follow the 37 start entries, so midwayLobaste1
			// sits at index 37.
			List.Add (midwayLobaste1);
			List.Add (midwayLobaste2);
			List.Add (midwayPalopera1);
			List.Add (midwayPalopera2);
			List.Add (midwayOratee1);
			List.Add (midwayOratee2);
			List.Add (midwayOratee3);
			List.Add (midwayKonnu);
			List.Add (midwayWelcome1);
			List.Add (midwayWelcome2);
			List.Add (midwayKuuda1);
			List.Add (midwayKuuda2);
			List.Add (midwayJogevas1);
			List.Add (midwayJogevas2);
			List.Add (midwayVasulaCamp);
		}

		/// <summary>
		/// Adds the finish area: six parking polygons, five service polygons, fourteen single
		/// points and five foot paths built as MapPolyline, which makes 30 entries.
		/// </summary>
		private void AddFinishPoints()
		{
			// The finish parking polygons carry "31", "63" and "relay" only, with neither "OT" nor
			// "AR".
			var finishlineParking = new MapPolygon(MapLocationType.Parking,
				new Position (58.203194, 26.413611),
				new Position (58.201528, 26.413361),
				new Position (58.201694, 26.410667),
				new Position (58.205167, 26.412139),
				new Position (58.205167, 26.412861));
			finishlineParking.VisibleWhen = new List<string> {"31", "63", "relay"};
			// The child marker sits on a corner: (58.201528, 26.413361) is this polygon's second
			// vertex. finishlineParking6 and finishlineParking5 do the same with their first
			// vertex.
			finishlineParking.Children.Add (new MapPoint (new Position (58.201528, 26.413361)));

			var finishlineParking7 = new MapPolygon(MapLocationType.Parking,
				new Position (58.207139, 26.415028),
				new Position (58.207, 26.416417),
				new Position (58.207639, 26.417861),
				new Position (58.208306, 26.415333));
			finishlineParking7.VisibleWhen = new List<string> {"31", "63", "relay"};
			finishlineParking7.Children.Add (new MapPoint (new Position (58.207472, 26.415139)));

			var finishlineParking6 = new MapPolygon(MapLocationType.Parking,
				new Position (58.2015, 26.413611),
				new Position (58.201444, 26.41475),
				new Position (58.203028, 26.4145),
				new Position (58.203139, 26.414056));
			finishlineParking6.VisibleWhen = new List<string> {"31", "63", "relay"};
			finishlineParking6.Children.Add (new MapPoint (new Position (58.2015, 26.413611)));

			var finishlineParking5 = new MapPolygon(MapLocationType.Parking,
				new Position (58.201111, 26.417222),
				new Position (58.200694, 26.417528),
				new Position (58.200417, 26.417167),
				new Position (58.199111, 26.420056),
				new Position (58.200444, 26.420333));
			finishlineParking5.VisibleWhen = new List<string> {"31", "63", "relay"};
			finishlineParking5.Children.Add (new MapPoint (new Position (58.201111, 26.417222)));

			var finishlineParking2 = new MapPolygon (MapLocationType.Parking,
				new Position (58.206111, 26.424306),
				new Position (58.206, 26.424139),
				new Position (58.205833, 26.424389),
				new Position (58.205972, 26.424556));
			finishlineParking2.VisibleWhen = new List<string> { "31", "63", "relay" };
			finishlineParking2.Children.Add (new MapPoint (new Position (58.206028, 26.424556)));

			var finishlineParking3 = new MapPolygon(MapLocationType.Parking,
				new Position (58.207222, 26.42525),
				new Position (58.207472, 26.424667),
				new Position (58.207417, 26.424556),
				new Position (58.207083, 26.425139));
			finishlineParking3.VisibleWhen = new List<string> { "31", "63", "relay" };
			finishlineParking3.Children.Add (new MapPoint (new Position (58.207278, 26.425333)));

			// The bus point shares its position with the eighth point of finishlinePathToFinish,
			// so that path passes through it.
			var finishlineBus = new MapPoint(new Position(58.203028, 26.414444)) {Type = MapLocationType.Bus, VisibleWhen = new List<string>{ "31", "63", "relay" } };

			var finishlineToilet1 = new MapPoint(new Position(58.206167, 26.422694)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			var finishlineToilet2 = new MapPoint(new Position(58.204444, 26.420889)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };

			var finishlineMedical = new MapPoint(new Position(58.205389, 26.421806)) { Type = MapLocationType.Medical, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			// This service area is drawn as a six-corner polygon rather than a point, with its
			// entrance as a child.
			var finishlineFood = new MapPolygon(MapLocationType.Food,
				new Position (58.204694, 26.420361),
				new Position (58.204556, 26.420806),
				new Position (58.204028, 26.42075),
				new Position (58.203889, 26.420056),
				new Position (58.203972, 26.4195),
				new Position (58.204111, 26.419306));
			finishlineFood.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			finishlineFood.Children.Add (new MapPoint (new Position (58.204583, 26.420667)) { Type = MapLocationType.Entrance });

			// The shop polygon has no entrance child; among the non-parking polygons, only Food
			// and Luggage get one.
			var finishlineShop = new MapPolygon(MapLocationType.Shops,
				new Position (58.204667, 26.420833),
				new Position (58.20475, 26.420556),
				new Position (58.204972, 26.420972),
				new Position (58.204833, 26.421389));
			finishlineShop.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };

			var finishlineLuggage = new MapPolygon(MapLocationType.Luggage,
				new Position (58.205306, 26.421694),
				new Position (58.205444, 26.4215),
				new Position (58.205944, 26.422417),
				new Position (58.205806, 26.422694));
			finishlineLuggage.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			// This entrance coordinate is also the first point of finishlinePathFromSkiStorage and
			// finishlinePathBetweenSkiStorageAndLuggage, so both paths begin here. Moving it
			// without editing those paths would separate their start from the entrance.
			finishlineLuggage.Children.Add(new MapPoint(new Position(58.206056, 26.422889)) { Type = MapLocationType.Entrance });

			var finishlineSkiStorage1 = new MapPolygon(MapLocationType.SkiStorage, 
				new Position (58.206194, 26.422833),
				new Position (58.206444, 26.423278),
				new Position (58.206333, 26.4235),
				new Position (58.206083, 26.423056));
			finishlineSkiStorage1.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			// Ski storage 2
			var finishlineSkiStorage2 = new MapPolygon(MapLocationType.SkiStorage, 
				new Position (58.204472, 26.420778),
				new Position (58.204139, 26.420778),
				new Position (58.204139, 26.4205),
				new Position (58.204556, 26.420611));
			// The second storage carries only "31" and "63", unlike the first, which also has
			// "relay", "OT" and "AR".
			finishlineSkiStorage2.VisibleWhen = new List<string> { "31", "63" };


			var finishlineResults = new MapPoint(new Position(58.205111, 26.420806)) {Type = MapLocationType.Results, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" }};
			var finishlineAwards = new MapPoint(new Position(58.205222, 26.420972)) { VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			var finishlineChangingRoom1 = new MapPoint(new Position(58.206028, 26.4225)) { Type = MapLocationType.ChangingRoom, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			var finishlineChangingRoom2 = new MapPoint(new Position(58.206139, 26.422611)) { Type = MapLocationType.ChangingRoom, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			var finishlineTired = new MapPoint(new Position(58.206222, 26.423611)) { Type = MapLocationType.Protocol, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			var finishlineInfo = new MapPoint(new Position(58.206139, 26.4235)) { Type = MapLocationType.Info, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			// The info and press points share one position, and both go into List as separate
			// entries.
			var finishlinePress = new MapPoint(new Position(58.206139, 26.4235)) { Type = MapLocationType.Press, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			var finishlineWashingStation1 = new MapPoint(new Position(58.206417, 26.424111)) { Type = MapLocationType.Washing, VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" } };
			// The second washing station carries only "31" and "63", while the first carries all
			// five tokens.
			var finishlineWashingStation2 = new MapPoint(new Position(58.205222, 26.422917)) { Type = MapLocationType.Washing, VisibleWhen = new List<string> {"31", "63"} };

			// MapPolyline takes only positions, so its Type is set on the next line instead of in
			// the constructor. The points are joined in the order given, running from (58.205833,
			// 26.424139) to (58.200472, 26.420194).
			var finishlinePathToSkiStorage = new MapPolyline (
				new Position (58.205833, 26.424139),
				new Position (58.204944, 26.421889),
				new Position (58.204472, 26.420833),
				new Position (58.202472, 26.421556),
				new Position (58.201222, 26.421583),
				new Position (58.201222, 26.420444),
				new Position (58.200472, 26.420194));
			finishlinePathToSkiStorage.Type = MapLocationType.FootPath;
			finishlinePathToSkiStorage.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			// This path ends at (58.203194, 26.413611), the first vertex of finishlineParking, and
			// passes the bus point just before that.
			var finishlinePathToFinish = new MapPolyline (
				new Position (58.207694, 26.417972),
				new Position (58.207111, 26.423472),
				new Position (58.20625, 26.422528),
				new Position (58.205694, 26.421361),
				new Position (58.204778, 26.420194),
				new Position (58.204194, 26.416972),
				new Position (58.20375, 26.415861),
				new Position (58.203028, 26.414444),
				new Position (58.203194, 26.413611));
			finishlinePathToFinish.Type = MapLocationType.FootPath;
			finishlinePathToFinish.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			// A three-point link that starts at (58.20375, 26.415861), the seventh point of
			// finishlinePathToFinish. It ends at (58.201111, 26.417222), the first vertex and
			// entrance of finishlineParking5, which joins that path to the parking.
			var finishlinePathBetweenCoffeparkers = new MapPolyline (
				new Position (58.20375, 26.415861),
				new Position (58.202583, 26.416444),
				new Position (58.201111, 26.417222));
			finishlinePathBetweenCoffeparkers.Type = MapLocationType.FootPath;
			finishlinePathBetweenCoffeparkers.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			var finishlinePathFromSkiStorage = new MapPolyline (
				new Position (58.206056, 26.422889),
				new Position (58.205917, 26.423139),
				new Position (58.205306, 26.421889),
				new Position (58.204944, 26.421917),
				new Position (58.204667, 26.421111),
				new Position (58.204556, 26.420694));
			finishlinePathFromSkiStorage.Type = MapLocationType.FootPath;
			finishlinePathFromSkiStorage.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };
			// A two-point spur from the luggage entrance at (58.206056, 26.422889) to (58.205583,
			// 26.423722).
			var finishlinePathBetweenSkiStorageAndLuggage = new MapPolyline (
				new Position (58.206056, 26.422889),
				new Position (58.205583, 26.423722));
			finishlinePathBetweenSkiStorageAndLuggage.Type = MapLocationType.FootPath;
			finishlinePathBetweenSkiStorageAndLuggage.VisibleWhen = new List<string> { "31", "63", "relay", "OT", "AR" };

			// This tent point carries "31", "63" and "relay", the same tokens as the finish
			// parking polygons and the bus point.
			var finishlineSubaruTent = new MapPoint (new Position (58.201889, 26.414278)) {Type = MapLocationType.Subaru, VisibleWhen = new List<string> {"31", "63", "relay"}};

			// The final 30 entries run from index 52 (8 + 29 + 15) to index 81. Parking comes
			// first, and the five paths sit just before the tent point, which is last.
			List.Add (finishlineParking);
			List.Add (finishlineParking7);
			List.Add (finishlineParking6);
			List.Add (finishlineParking5);
			List.Add (finishlineParking2);
			List.Add (finishlineParking3);
			List.Add (finishlineBus);
			List.Add (finishlineToilet1);
			List.Add (finishlineToilet2);
			List.Add (finishlineMedical);
			List.Add (finishlineFood);
			List.Add (finishlineShop);
			List.Add (finishlineLuggage);
			List.Add (finishlineSkiStorage1);
			List.Add (finishlineSkiStorage2);
			List.Add (finishlineResults);
			List.Add (finishlineAwards);
			List.Add (finishlineChangingRoom1);
			List.Add (finishlineChangingRoom2);
			List.Add (finishlineTired);
			List.Add (finishlineInfo);
			List.Add (finishlinePress);
			List.Add (finishlineWashingStation1);
			List.Add (finishlineWashingStation2);
			List.Add (finishlinePathToSkiStorage);
			List.Add (finishlinePathToFinish);
			List.Add (finishlinePathBetweenCoffeparkers);
			List.Add (finishlinePathFromSkiStorage);
			List.Add (finishlinePathBetweenSkiStorageAndLuggage);
			List.Add (finishlineSubaruTent);
		}
	}
}
