/*
 * Builds the fixed set of map items for the CalreLin event. The constructor creates one shared
 * List and then calls four Add methods in turn. Each method makes MapPoint, MapPolygon and
 * MapPolyline objects from hard-coded Position(latitude, longitude) values and appends them to
 * that List. Entrance points are attached to their polygon's Children rather than to List, so they
 * can be reached only through their parent area. Most start-area and midway items carry a
 * VisibleWhen list of string keys. The Elva start and finish items never set it, so they keep
 * whatever default MapLocation gives.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms.Maps;

namespace SeltaVex
{
	/// <summary>
	/// Implements IMapLocations for the CalreLin event. MapLocations.SwitchTo creates a new
	/// instance every time this event is chosen, so the whole set is rebuilt on each switch rather
	/// than reused.
	/// </summary>
	public class CalreLinMapLocations : IMapLocations
	{
        /// <summary>
        /// The getter only prevents the property from being reassigned; the List&lt;MapLocation&gt;
        /// it returns can still be changed by callers. Items appear in the order of the List.Add
        /// calls below.
        /// </summary>
        public List<MapLocation> List { get; }

		/// <summary>
		/// List must be assigned before the Add methods run, because each of them calls List.Add;
		/// moving the assignment below them would throw a NullReferenceException.
		/// </summary>
		public CalreLinMapLocations()
        {
            List = new List<MapLocation>();

            // The four calls do not depend on each other, so changing their order only changes the
            // order of items in List.
            AddOtepaaStartPoints();
            AddElvaStartPoints();
            AddMidwayPoints();
            AddFinishPoints();
        }

        /// <summary>
        /// Every item built here gets VisibleWhen { "24", "42" }, including each entrance child.
        /// Each initializer creates its own List&lt;string&gt;, so no two items share one list, and
        /// changing one item's VisibleWhen later leaves the others untouched.
        /// </summary>
        void AddOtepaaStartPoints()
        {
            // A parking area is a MapPolygon whose type is the first constructor argument and
            // whose corners are listed in order. Its entrance is a separate MapPoint that goes
            // into the polygon's Children, not into List.
            MapPolygon parking1 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.053972, 26.506806), new Position(58.053528, 26.508667), new Position(58.053306, 26.508472), new Position(58.05375, 26.506639) }) { VisibleWhen = new List<string> { "24", "42" } };
            MapPoint parking1Entrance = new MapPoint(new Position(58.053722, 26.506556)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking1.Children.Add(parking1Entrance);

            MapPolygon parking2 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.053972, 26.505833), new Position(58.054167, 26.506028), new Position(58.054028, 26.5065), new Position(58.053833, 26.506278) }) { VisibleWhen = new List<string> { "24", "42" } };
            MapPoint parking2Entrance = new MapPoint(new Position(58.053917, 26.505944)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking2.Children.Add(parking2Entrance);

            MapPolygon parking3 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.053639, 26.506139), new Position(58.053222, 26.505722), new Position(58.053361, 26.50525), new Position(58.053778, 26.505694) }) { VisibleWhen = new List<string> { "24", "42" } };
            MapPoint parking3Entrance = new MapPoint(new Position(58.053833, 26.505917)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking3.Children.Add(parking3Entrance);

            // Unlike the first three areas, parking4 has five corners; the length of the Position
            // array alone sets how many vertices an area has.
            MapPolygon parking4 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.054278, 26.5035), new Position(58.053694, 26.503444), new Position(58.053694, 26.502111), new Position(58.054167, 26.501056), new Position(58.054417, 26.501028) }) { VisibleWhen = new List<string> { "24", "42" } };
            MapPoint parking4Entrance = new MapPoint(new Position(58.054472, 26.501667)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking4.Children.Add(parking4Entrance);

            MapPolygon parking5 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.052167, 26.501444), new Position(58.053056, 26.501528), new Position(58.053056, 26.501667), new Position(58.052167, 26.501611) }) { VisibleWhen = new List<string> { "24", "42" } };
            // parking5Entrance is at latitude 58.051528, south of every corner of parking5
            // (58.052167 and above), so this entrance marker lies away from the outline instead of
            // on it.
            MapPoint parking5Entrance = new MapPoint(new Position(58.051528, 26.501444)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking5.Children.Add(parking5Entrance);

            // parking6 is the southernmost start parking area, with corners between latitude
            // 58.048389 and 58.049694.
            MapPolygon parking6 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.048389, 26.504389), new Position(58.048667, 26.504806), new Position(58.049694, 26.503444), new Position(58.049639, 26.503194) }) { VisibleWhen = new List<string> { "24", "42" } };
            MapPoint parking6Entrance = new MapPoint(new Position(58.048694, 26.503861)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking6.Children.Add(parking6Entrance);

            MapPolygon parking7 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.053944, 26.497417), new Position(58.053583, 26.496861), new Position(58.054361, 26.495972), new Position(58.054556, 26.496917) }) { VisibleWhen = new List<string> { "24", "42" } };
            MapPoint parking7Entrance = new MapPoint(new Position(58.053944, 26.497722)) { Type = MapLocationType.Entrance, VisibleWhen = new List<string> { "24", "42" } };
            parking7.Children.Add(parking7Entrance);

            // Toilets are plain MapPoints: a position and a Type, with no outline and no Children.
            MapPoint toilet1 = new MapPoint(new Position(58.053417, 26.501889)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint toilet2 = new MapPoint(new Position(58.053306, 26.503778)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint toilet3 = new MapPoint(new Position(58.053806, 26.506278)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint toilet4 = new MapPoint(new Position(58.054167, 26.501139)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint toilet5 = new MapPoint(new Position(58.051611, 26.502)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint toilet6 = new MapPoint(new Position(58.048778, 26.503972)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint toilet7 = new MapPoint(new Position(58.053778, 26.503556)) { Type = MapLocationType.Toilet, VisibleWhen = new List<string> { "24", "42" } };

            // startNumbers and mainHouse use the exact same Position, so a StartNumbers marker and
            // an Info marker sit on top of each other.
            MapPoint startNumbers = new MapPoint(new Position(58.053611, 26.501556)) { Type = MapLocationType.StartNumbers, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint mainHouse = new MapPoint(new Position(58.053611, 26.501556)) { Type = MapLocationType.Info, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint changingRoom = new MapPoint(new Position(58.053056, 26.50375)) { Type = MapLocationType.ChangingRoom, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint luggageStore = new MapPoint(new Position(58.053556, 26.5025)) { Type = MapLocationType.Luggage, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint bus = new MapPoint(new Position(58.054222, 26.500333)) { Type = MapLocationType.Bus, VisibleWhen = new List<string> { "24", "42" } };
            // parkingHouse, press and meeting all use Position(58.052167, 26.501444). That is also
            // the first corner of parking5, so three point markers coincide at one corner of that
            // area.
            MapPoint parkingHouse = new MapPoint(new Position(58.052167, 26.501444)) { Type = MapLocationType.ParkinglotPress, VisibleWhen = new List<string> { "24", "42" } };

            MapPoint press = new MapPoint(new Position(58.052167, 26.501444)) { Type = MapLocationType.Press, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint meeting = new MapPoint(new Position(58.052167, 26.501444)) { Type = MapLocationType.Team, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint medical = new MapPoint(new Position(58.053333, 26.501917)) { Type = MapLocationType.Medical, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint food1 = new MapPoint(new Position(58.053306, 26.501889)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint food2 = new MapPoint(new Position(58.053167, 26.506583)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "24", "42" } };
            // Type alone decides what a marker is, not its variable name: sleepingBags and tukids
            // are both Shops, and sports is Drink. sports and tukids also share one Position.
            MapPoint sleepingBags = new MapPoint(new Position(58.053222, 26.503)) { Type = MapLocationType.Shops, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint sports = new MapPoint(new Position(58.053389, 26.502583)) { Type = MapLocationType.Drink, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint tukids = new MapPoint(new Position(58.053389, 26.502583)) { Type = MapLocationType.Shops, VisibleWhen = new List<string> { "24", "42" } };
            // tourism and petrol lie further north than the rest of this method's items, at
            // latitudes 58.05928 and 58.062833 against roughly 58.048 to 58.0545 for the others.
            MapPoint tourism = new MapPoint(new Position(58.05928, 26.497544)) { Type = MapLocationType.Tourism, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint petrol = new MapPoint(new Position(58.062833, 26.498083)) { Type = MapLocationType.Petrol, VisibleWhen = new List<string> { "24", "42" } };

            // Only top-level items are appended; the seven entrance points stay reachable solely
            // through parking1.Children to parking7.Children.
            List.Add(parking1);
            List.Add(parking2);
            List.Add(parking3);
            List.Add(parking4);
            List.Add(parking5);
            List.Add(parking6);
            List.Add(parking7);
            List.Add(toilet1);
            List.Add(toilet2);
            List.Add(toilet3);
            List.Add(toilet4);
            List.Add(toilet5);
            List.Add(toilet6);
            List.Add(toilet7);
            List.Add(startNumbers);
            List.Add(mainHouse);
            List.Add(changingRoom);
            List.Add(luggageStore);
            List.Add(bus);
            List.Add(parkingHouse);
            List.Add(press);
            List.Add(meeting);
            List.Add(medical);
            List.Add(food1);
            List.Add(food2);
            List.Add(sleepingBags);
            List.Add(sports);
            List.Add(tukids);
            List.Add(tourism);
            List.Add(petrol);
        }

        /// <summary>
        /// Builds two Elva start items. Neither sets VisibleWhen, unlike every item in
        /// AddOtepaaStartPoints, so both keep the MapLocation default for that property.
        /// </summary>
        void AddElvaStartPoints()
        {
            MapPoint startNumbers = new MapPoint(new Position(58.206167, 26.424167)) { Type = MapLocationType.StartNumbers };
            MapPoint toilet = new MapPoint(new Position(58.206306, 26.424028)) { Type = MapLocationType.Toilet };

            List.Add(startNumbers);
            List.Add(toilet);
        }

        /// <summary>
        /// Builds refreshment and spectating points along the course. VisibleWhen differs from
        /// point to point: halfWayPoint1 has only "24", halfWayPoint2 to halfWayPoint5 have "24"
        /// and "42", and halfWayPoint6 has "10", "24" and "42".
        /// </summary>
        void AddMidwayPoints()
        {
            MapPoint halfWayPoint1 = new MapPoint(new Position(58.077361, 26.450028)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "24" } };
            MapPoint halfWayPoint2 = new MapPoint(new Position(58.115, 26.4095)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint halfWayPoint3 = new MapPoint(new Position(58.128139, 26.427361)) { Type = MapLocationType.SpectatingArea, VisibleWhen = new List<string> { "24", "42" } };
            // halfWayPoint4 is typed Parking but is built as a MapPoint, so it is a single
            // position with no outline and no entrance child, unlike the parking polygons
            // elsewhere in this file.
            MapPoint halfWayPoint4 = new MapPoint(new Position(58.128278, 26.426806)) { Type = MapLocationType.Parking, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint halfWayPoint5 = new MapPoint(new Position(58.148556, 26.430889)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "24", "42" } };
            MapPoint halfWayPoint6 = new MapPoint(new Position(58.176667, 26.419167)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "10", "24", "42" } };

            // The four crossCountry points carry only "42". Their longitudes run from 26.399333 to
            // 26.467417, west and south of the halfWayPoint series.
            MapPoint crossCountryHalfWayPoint1 = new MapPoint(new Position(58.046278, 26.467417)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "42" } };
            MapPoint crossCountryHalfWayPoint2 = new MapPoint(new Position(58.058306, 26.425194)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "42" } };
            MapPoint crossCountryHalfWayPoint3 = new MapPoint(new Position(58.07925, 26.399333)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "42" } };
            MapPoint crossCountryHalfWayPoint4 = new MapPoint(new Position(58.082667, 26.424583)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "42" } };

            // tenKmHalfWayPoint is the only midway point restricted to "10"; halfWayPoint6 is the
            // only other midway point whose list includes "10".
            MapPoint tenKmHalfWayPoint = new MapPoint(new Position(58.194, 26.433528)) { Type = MapLocationType.Food, VisibleWhen = new List<string> { "10" } };

            // All eleven midway points are appended directly; none of them has Children.
            List.Add(halfWayPoint1);
            List.Add(halfWayPoint2);
            List.Add(halfWayPoint3);
            List.Add(halfWayPoint4);
            List.Add(halfWayPoint5);
            List.Add(halfWayPoint6);
            List.Add(crossCountryHalfWayPoint1);
            List.Add(crossCountryHalfWayPoint2);
            List.Add(crossCountryHalfWayPoint3);
            List.Add(crossCountryHalfWayPoint4);
            List.Add(tenKmHalfWayPoint);
        }

        /// <summary>
        /// Builds the finish-area items, none of which sets VisibleWhen. Besides points and
        /// polygons, this method builds MapPolylines. Those take their Position array in the
        /// constructor and their Type through an initializer, whereas MapPolygon takes its type as
        /// the first constructor argument.
        /// </summary>
        void AddFinishPoints()
        {
            MapPoint toilet1 = new MapPoint(new Position(58.206167, 26.422694)) { Type = MapLocationType.Toilet };
            MapPoint toilet2 = new MapPoint(new Position(58.204444, 26.420889)) { Type = MapLocationType.Toilet };

            MapPoint medical = new MapPoint(new Position(58.205389, 26.421806)) { Type = MapLocationType.Medical };

            // food1 follows the same pattern as the parking areas: a six-corner polygon typed
            // Food, with an Entrance point held in its Children.
            MapPolygon food1 = new MapPolygon(MapLocationType.Food, new[] { new Position(58.204694, 26.420361), new Position(58.204556, 26.420806), new Position(58.204028, 26.42075), new Position(58.203889, 26.420056), new Position(58.203972, 26.4195), new Position(58.204111, 26.419306) });
            MapPoint food1entrance = new MapPoint(new Position(58.204583, 26.420667)) { Type = MapLocationType.Entrance };
            food1.Children.Add(food1entrance);

            // food2 is typed Shops despite its name and has no entrance child.
            MapPolygon food2 = new MapPolygon(MapLocationType.Shops, new[] { new Position(58.204667, 26.420833), new Position(58.20475, 26.420556), new Position(58.204972, 26.420972), new Position(58.204833, 26.421389) });
            MapPolygon luggage = new MapPolygon(MapLocationType.Luggage, new[] { new Position(58.205306, 26.421694), new Position(58.205444, 26.4215), new Position(58.205944, 26.422417), new Position(58.205806, 26.422694) });
            MapPoint luggageEntrance = new MapPoint(new Position(58.206056, 26.422889)) { Type = MapLocationType.Entrance };
            luggage.Children.Add(luggageEntrance);

            MapPolygon spectatingArea = new MapPolygon(MapLocationType.Unknown, new[] { new Position(58.206194, 26.422833), new Position(58.206444, 26.423278), new Position(58.206333, 26.4235), new Position(58.206083, 26.423056) });
            MapPolygon bikeStorage = new MapPolygon(MapLocationType.BikeStorage, new[] { new Position(58.204472, 26.420778), new Position(58.204139, 26.420778), new Position(58.204139, 26.4205), new Position(58.204556, 26.420611) });

            MapPoint results = new MapPoint(new Position(58.205111, 26.420806)) { Type = MapLocationType.Results };
            MapPoint awards = new MapPoint(new Position(58.205, 26.420611)) { Type = MapLocationType.Awards };
            MapPoint changingRoom1 = new MapPoint(new Position(58.206028, 26.4225)) { Type = MapLocationType.ChangingRoom };
            MapPoint changingRoom2 = new MapPoint(new Position(58.206139, 26.422611)) { Type = MapLocationType.ChangingRoom };
            MapPoint lostAndFound = new MapPoint(new Position(58.205944, 26.422972)) { Type = MapLocationType.LostAndFound };
            MapPoint protestPoint = new MapPoint(new Position(58.206222, 26.423611)) { Type = MapLocationType.Protocol };
            // organizers and press share Position(58.206139, 26.4235), so an Info marker and a
            // Press marker coincide.
            MapPoint organizers = new MapPoint(new Position(58.206139, 26.4235)) { Type = MapLocationType.Info };
            MapPoint press = new MapPoint(new Position(58.206139, 26.4235)) { Type = MapLocationType.Press };
            MapPoint showerToilet1 = new MapPoint(new Position(58.206417, 26.424111)) { Type = MapLocationType.Washing };
            MapPoint showerToilet2 = new MapPoint(new Position(58.205194, 26.422694)) { Type = MapLocationType.Washing };
            MapPoint showerToilet3 = new MapPoint(new Position(58.206278, 26.4225)) { Type = MapLocationType.Washing };
            MapPoint showerToilet4 = new MapPoint(new Position(58.206472, 26.424194)) { Type = MapLocationType.Washing };
            MapPoint sports1 = new MapPoint(new Position(58.206139, 26.422722)) { Type = MapLocationType.Drink };
            MapPoint sports2 = new MapPoint(new Position(58.204111, 26.419833)) { Type = MapLocationType.Drink };
            // parking1 has five corners. Its entrance below reuses the second corner (58.201528,
            // 26.413361), so that entrance marker sits exactly on the outline.
            MapPolygon parking1 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.203194, 26.413611), new Position(58.201528, 26.413361), new Position(58.201694, 26.410667), new Position(58.205167, 26.412139), new Position(58.205167, 26.412861) });
            MapPoint parking1entrance = new MapPoint(new Position(58.201528, 26.413361)) { Type = MapLocationType.Entrance };
            parking1.Children.Add(parking1entrance);

            MapPolygon parking2 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.207139, 26.415028), new Position(58.207, 26.416417), new Position(58.207639, 26.417861), new Position(58.208306, 26.415333) });
            MapPoint parking2entrance = new MapPoint(new Position(58.207472, 26.415139)) { Type = MapLocationType.Entrance };
            parking2.Children.Add(parking2entrance);

            MapPolygon parking3 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.2015, 26.413611), new Position(58.201444, 26.41475), new Position(58.203028, 26.4145), new Position(58.203139, 26.414056) });
            // parking3entrance equals parking3's first corner, Position(58.2015, 26.413611).
            MapPoint parking3entrance = new MapPoint(new Position(58.2015, 26.413611)) { Type = MapLocationType.Entrance };
            parking3.Children.Add(parking3entrance);

            MapPolygon parking4 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.201111, 26.417222), new Position(58.200694, 26.417528), new Position(58.200417, 26.417167), new Position(58.199111, 26.420056), new Position(58.200444, 26.420333) });
            MapPoint parking4entrance = new MapPoint(new Position(58.2015, 26.413611)) { Type = MapLocationType.Entrance };
            parking4.Children.Add(parking4entrance);

            // parking5 is the finish parking area closest to the services, with corners around
            // latitude 58.206 and longitude 26.424, next to showerToilet1 at (58.206417,
            // 26.424111).
            MapPolygon parking5 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.206111, 26.424306), new Position(58.206, 26.424139), new Position(58.205833, 26.424389), new Position(58.205972, 26.424556) });
            MapPoint parking5entrance = new MapPoint(new Position(58.206028, 26.424556)) { Type = MapLocationType.Entrance };
            parking5.Children.Add(parking5entrance);

            MapPolygon parking6 = new MapPolygon(MapLocationType.Parking, new[] { new Position(58.207222, 26.42525), new Position(58.207472, 26.424667), new Position(58.207417, 26.424556), new Position(58.207083, 26.425139) });
            MapPoint parking6entrance = new MapPoint(new Position(58.207278, 26.425333)) { Type = MapLocationType.Entrance };
            parking6.Children.Add(parking6entrance);

            MapPoint bus = new MapPoint(new Position(58.203028, 26.414444)) { Type = MapLocationType.Bus};

            MapPoint parkingHouse = new MapPoint(new Position(58.205222, 26.420972)) { Type = MapLocationType.ParkinglotPress };

            // footPath's seven Positions are listed in path order, starting near parking5 at
            // (58.205833, 26.424139) and ending at (58.200472, 26.420194).
            MapPolyline footPath = new MapPolyline(new[] { new Position(58.205833, 26.424139), new Position(58.204944, 26.421889), new Position(58.204472, 26.420833), new Position(58.202472, 26.421556), new Position(58.201222, 26.421583), new Position(58.201222, 26.420444), new Position(58.200472, 26.420194)}) { Type = MapLocationType.FootPath};
            // runnersFootPath passes Position(58.203028, 26.414444), the same coordinates as the
            // bus point. It ends at Position(58.203194, 26.413611), the first corner of parking1.
            MapPolyline runnersFootPath = new MapPolyline(new[] {
                new Position(58.207694, 26.417972),
                new Position(58.207111, 26.423472),
                new Position(58.20625, 26.422528),
                new Position(58.205694, 26.421361),
                new Position(58.204778, 26.420194),
                new Position(58.204194, 26.416972),
                new Position(58.20375, 26.415861),
                new Position(58.203028, 26.414444),
                new Position(58.203194, 26.413611)
            }) { Type = MapLocationType.FootPath };
            // runnersFootPath2 starts at Position(58.20375, 26.415861), a point that also lies on
            // runnersFootPath. It ends at Position(58.201111, 26.417222), the first corner of
            // parking4, so it branches off the main runners' path toward that area.
            MapPolyline runnersFootPath2 = new MapPolyline(new[] {
                new Position(58.20375, 26.415861),
                new Position(58.202583, 26.416444),
                new Position(58.201111, 26.417222)
            }) { Type = MapLocationType.FootPath };

            MapPoint subaruTent = new MapPoint(new Position(58.201889, 26.414278)) { Type = MapLocationType.Subaru };

            // List receives the parking areas first, then the service points, then the three
            // FootPath polylines and one final point.
            List.Add(parking1);
            List.Add(parking2);
            List.Add(parking3);
            List.Add(parking4);
            List.Add(parking5);
            List.Add(parking6);
            List.Add(bus);
            List.Add(toilet1);
            List.Add(toilet2);
            List.Add(medical);
            List.Add(food1);
            List.Add(food2);
            List.Add(luggage);
            List.Add(results);
            List.Add(parkingHouse);
            List.Add(changingRoom1);
            List.Add(changingRoom2);
            List.Add(protestPoint);
            List.Add(organizers);
            List.Add(press);
            List.Add(showerToilet1);
            List.Add(showerToilet4);
            List.Add(sports1);
            List.Add(sports2);
            List.Add(footPath);
            List.Add(runnersFootPath);
            List.Add(runnersFootPath2);
            List.Add(subaruTent);
        }
    }
}
