/*
 * Each test starts the phone app for Android against one race server shared by the whole class,
 * opens the map with the drawer closed, and reads the one screen line holding " map camera ",
 * which lists the camera, lines, polygons and markers. Markers and Count parse that line, and
 * MapLine finds it. Some tests compare it with literal text. Others build the expected markers,
 * lines and polygons from the shared app's route and location lists, so they follow changes to
 * that data. Server state such as posted positions lasts from one test to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SeltaVex.Tests
{
	// The Android head's map, directions and social-media features, each run from the phone's Android start against the race
	// server, then the rules they rest on. The map line shows what the head's renderer put on the native map.
	public class AndroidMapTests : IClassFixture<ServerFixture>
	{
		/// <summary>
		/// Five parents up from the test output folder (bin, configuration, framework inside the
		/// test project inside tests) is the folder that holds the heads.
		/// </summary>
		static readonly string head = Path.Combine (new DirectoryInfo (AppContext.BaseDirectory.TrimEnd (Path.DirectorySeparatorChar)).Parent.Parent.Parent.Parent.Parent.FullName, "SeltaVex.Droid");
		/// <summary>
		/// The tail of the map line for the default 6 km route with every symbol ticked. It shows
		/// start and finish markers, seven parking markers and seven polygons, and the polygons go
		/// with the parking symbol.
		/// </summary>
		const string Route6 = "lines of 2 points, 7 polygons, markers: map_icon_start at 58.052633,26.502186, map_icon_finish at 58.052597,26.502423, 7 map_icon_parking";
		/// <summary>
		/// Given by xUnit as a class fixture, so every test in this class talks to the same server
		/// process.
		/// </summary>
		readonly ServerFixture server;

		public AndroidMapTests (ServerFixture server)
		{
			this.server = server;
		}

		// On the map (drawer closed), in English unless told otherwise.
		PhoneSession Start (string settings = null, bool english = true)
		{
			// The landing screen opens on each start here, which is why enButton and
			// continueButton can be tapped even with a reused settings file.
			var phone = new PhoneSession (settings ?? PhoneSession.NewSettingsFile (), "Android", server.Url);
			// Left out, the language stays the one the settings file holds, Estonian on a new
			// file.
			if (english)
				phone.Tap ("enButton");
			phone.Tap ("continueButton");
			// Continue leaves the drawer open, and "menu" toggles it shut.
			phone.Send ("menu");
			return phone;
		}

		/// <summary>
		/// Single fails the test unless exactly one line holds the text. The leading space skips
		/// the line-number field that starts each line.
		/// </summary>
		static string MapLine (PhoneSession phone) => phone.Screen.Split ('\n').Single (l => l.Contains (" map camera "));

		// The markers on the map, counted by icon.
		static Dictionary<string, int> Markers (PhoneSession phone)
		{
			var line = MapLine (phone);
			// Everything after "markers: " (9 characters), split on ", ". The comma inside a
			// coordinate such as 58.052633,26.502186 has no space after it, so it survives the
			// split. With no markers the list is empty.
			var markers = line.Contains ("markers: ") ? line.Substring (line.IndexOf ("markers: ") + 9).Split (", ") : new string [0];
			// "map_icon_start at 58.052633,26.502186" counts as one marker of the text before " at
			// ". "7 map_icon_parking" becomes ("map_icon_parking", 7). ToDictionary throws if the
			// same icon comes twice.
			return markers.Select (m => m.Contains (" at ") ? (m.Substring (0, m.IndexOf (" at ")), 1) : (m.Split (' ') [1], int.Parse (m.Split (' ') [0])))
				.ToDictionary (m => m.Item1, m => m.Item2);
		}

		static int Count (PhoneSession phone, string pattern)
		{
			// The first capture group as a number, or 0 on no match. For example, ", (\d+)
			// polygons" gives 7 on Route6 and 0 once parking is hidden.
			var match = Regex.Match (MapLine (phone), pattern);
			return match.Success ? int.Parse (match.Groups [1].Value) : 0;
		}

		/// <summary>
		/// Opens the map in Estonian on one settings file, switches to the 63 km route, then
		/// restarts on the same file. The stored camera survives the restart, but the drawn route
		/// is the 6 km one again.
		/// </summary>
		[Fact]
		public void MapDrawsTheRouteWithItsFacilitiesAndKeepsItsPosition ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = Start (settings, english: false))
			{
				Assert.Contains ("title: Kaart (6 km)", phone.Screen);
				Assert.Contains ("map camera 58.052615,26.502304 zoom 20.8, " + Route6, phone.Screen);
				phone.Tap ("button (ic_add_white)");
				// The button with empty text is the one tapped below to close the route list.
				Assert.Contains ("button \"\"", phone.Screen);
				foreach (var route in new [] { "6", "31", "63", "relay", "AR" })
					Assert.Contains ($"button ({route})", phone.Screen);
				phone.Tap ("button (63)");
				Assert.Contains ("title: Kaart (63 km)", phone.Screen);
				Assert.Contains ("map camera 58.098834,26.415819 zoom 11.2, lines of 5, ", phone.Screen);
				Assert.Contains ("map_icon_start at 58.050806,26.502444, map_icon_finish at 58.205028,26.420917, 3 map_icon_checkpoint", phone.Screen);
				phone.Tap ("button \"\"");
				Assert.DoesNotContain ("button (63)", phone.Screen);
			}
			// A second session on the same file, after the first has quit.
			using (var phone = Start (settings, english: false))
				Assert.Contains ("map camera 58.098834,26.415819 zoom 11.2, " + Route6, phone.Screen);
			File.Delete (settings);
		}

		[Fact]
		public void MapSymbolsHideAndShowTheirMarkers ()
		{
			// Unticking Parking removes both its markers and every polygon. Ticking it again
			// brings back the exact Route6 text. The check icon closes the list and the route
			// buttons with it.
			using var phone = Start ();
			phone.Tap ("button (ic_add_white)");
			phone.Tap ("button (ic_layers_white)");
			Assert.Contains ("label \"Pick items to display\"", phone.Screen);
			phone.Tap ("label \"Parking\"");
			Assert.Contains ("row: image ic_check_box_outline_blank_white tint #FF4B4B4B | image ic_local_parking_white", phone.Screen);
			Assert.DoesNotContain ("map_icon_parking", MapLine (phone));
			Assert.DoesNotContain ("polygons", MapLine (phone));
			phone.Tap ("label \"Parking\"");
			Assert.Contains (Route6, MapLine (phone));
			phone.Tap ("toolbar: ic_check_white");
			Assert.DoesNotContain ("Pick items to display", phone.Screen);
			Assert.DoesNotContain ("button (63)", phone.Screen);
		}

		[Fact]
		public void MyPositionShowsTheUserAndCentresTheMapOnIt ()
		{
			using var phone = Start ();
			// A fix alone does not show the user; only the my-location button turns that on. After
			// that, later fixes move the marker without another tap.
			phone.Send ("gps 58.06 26.49");
			Assert.DoesNotContain ("my location", MapLine (phone));
			phone.Tap ("button (ic_add_white)");
			phone.Tap ("button (ic_my_location_white)");
			Assert.Contains ("map camera 58.06,26.49 zoom 21, my location 58.06,26.49, ", phone.Screen);
			phone.Send ("gps 58.07 26.48");
			Assert.Contains ("my location 58.07,26.48", MapLine (phone));
		}

		[Fact]
		public void TrackedParticipantsPinsFollowTheirPositions ()
		{
			// Posted before the phone starts. The expected pins tie participant #202 to id 5005
			// and #102 to 5002.
			server.PostPosition (5005, 58.12, 26.41);
			server.PostPosition (5002, 58.1, 26.4);
			using var phone = Start ();
			phone.Tap ("toolbar: ic_person_pin_circle_white");
			phone.Tap ("button (Track Participant)");
			phone.Tap ("label \"# 202\"");
			phone.Tap ("button (Track Participant)");
			phone.Tap ("label \"# 102\"");
			// Positions reach the phone only after network replies, so WaitFor runs the phone
			// until the pins show.
			phone.WaitFor ("ic_location_one at 58.12,26.41, ic_location_two at 58.1,26.4");
			// Tracked pins come last in the marker list. TrimEnd drops a carriage return that
			// splitting on '\n' can leave when lines end in Environment.NewLine.
			Assert.EndsWith ("ic_location_one at 58.12,26.41, ic_location_two at 58.1,26.4", MapLine (phone).TrimEnd ());
			server.PostPosition (5005, 58.13, 26.42);
			phone.WaitFor ("ic_location_one at 58.13,26.42, ic_location_two at 58.1,26.4");
			Assert.EndsWith ("ic_location_one at 58.13,26.42, ic_location_two at 58.1,26.4", MapLine (phone).TrimEnd ());
			// Closing removes pin one only. Pin two keeps its icon and position rather than being
			// renumbered.
			phone.Tap ("button (ic_close_white)");
			Assert.DoesNotContain ("ic_location_one", MapLine (phone));
			Assert.Contains ("ic_location_two at 58.1,26.4", MapLine (phone));
		}

		[Fact]
		public void EachDirectionOpensTheNavigationChooserWithItsCoordinates ()
		{
			var places = new SeltaVexDirections ().List;
			using var phone = Start ();
			phone.Send ("menu");
			phone.Tap ("row: label **Getting there**");
			// There is one row per entry of the shared app's directions list, and rows are counted
			// by " row: ".
			Assert.Equal (places.Count, phone.Screen.Split ('\n').Count (l => l.Contains (" row: ")));
			// Rows are numbered one after another, so the i-th place is the first row's number
			// plus i.
			var first = phone.Line (" row: ");
			for (int i = 0; i < places.Count; i++)
			{
				// Invariant formatting keeps a decimal point whatever the test machine's culture.
				// The chooser must carry the same text both as the geo point and as the query.
				var geo = FormattableString.Invariant ($"{places [i].Location.Latitude},{places [i].Location.Longitude}");
				Assert.Contains ($"notice: chooser \"Choose navigation app\" for android.intent.action.VIEW geo:{geo}?q={geo}\n", phone.Send ("tap " + (first + i)));
			}
		}

		[Fact]
		public void FacebookAndInstagramReachTheSocialMediaHelper ()
		{
			using var phone = Start ();
			phone.Send ("menu");
			// Tap returns the screen after the tap, and the notice is read from it.
			Assert.Contains ("notice: Selected app is not installed.", phone.Tap ("row: label **Facebook**"));
			Assert.Contains ("notice: Selected app is not installed.", phone.Tap ("row: label **Instagram**"));
		}

		[Fact]
		public void EventsRethemeTheActivityAndRedrawTheMap ()
		{
			using var phone = Start ();
			// Each pair is an event from the drawer with the activity theme, status-bar colour,
			// map title and start marker it must bring.
			foreach (var (marathon, theme, route, start) in new [] {
				("TARTU FOREST MARATHON", "CalreLinTheme, status bar #FF599014", "Map (5 km)", "map_icon_start at 58.206167,26.42475"),
				("LANNOBEX", "LannoBexTheme, status bar #FF004F25", "Map (21 km)", "map_icon_start at 58.096111,26.393639") })
			{
				phone.Send ("menu");
				phone.Tap ("row: label **Events**");
				phone.Tap (marathon);
				Assert.StartsWith ("1 activity MainActivity theme " + theme, phone.Screen);
				phone.Send ("menu");
				phone.Tap ("row: label **Map**");
				Assert.Contains ("title: " + route, phone.Screen);
				Assert.Contains (", markers: " + start, MapLine (phone));
			}
			phone.Send ("menu");
			phone.Tap ("row: label **Events**");
			phone.Tap ("TARTU FOREST MARATHON");
			phone.Send ("menu");
			phone.Tap ("row: label **Map**");
			phone.Tap ("button (ic_add_white)");
			phone.Tap ("button (42)");
			// Markers parses the current line again on each call. Route 42 must show one finish
			// and five checkpoints.
			Assert.Equal ((1, 5), (Markers (phone) ["map_icon_finish"], Markers (phone) ["map_icon_checkpoint"]));
		}

		// Each route is drawn with its start, finish and checkpoints and exactly the facilities whose VisibleWhen names it
		// (but those of unknown type, which have no symbol).
		[Fact]
		public void EachRouteShowsOnlyTheFacilitiesThatNameIt ()
		{
			// routes[i] is paired with names[i] by position, so names must follow the order of the
			// route list.
			var routes = new SeltaVexMapRoutes ().List;
			var locations = new SeltaVexMapLocations ().List;
			var names = new [] { "6", "31", "63", "relay", "OT" };
			using var phone = Start ();
			phone.Tap ("button (ic_add_white)");
			for (int i = 0; i < names.Length; i++)
			{
				phone.Tap ($"button ({names [i]})");
				// A facility is expected when it has no VisibleWhen or when VisibleWhen.Contains
				// accepts the route's name, unless its type is Unknown.
				var shown = locations.Where (l => (l.VisibleWhen == null || l.VisibleWhen.Contains (names [i])) && l.Type != MapLocationType.Unknown).ToList ();
				// Expected markers are the route's own locations, the point facilities and every
				// child of each polygon facility.
				var points = routes [i].Locations.Concat (shown.OfType<MapPoint> ()).Concat (shown.OfType<MapPolygon> ().SelectMany (p => p.Children));
				// Grouped by the icon the shared app picks for each type. Both sides are ordered
				// by key because dictionary order is not fixed.
				var expected = points.GroupBy (p => ValueUtils.GetLocationPinIcon (p.Type)).ToDictionary (g => g.Key, g => g.Count ());
				Assert.Equal (expected.OrderBy (e => e.Key), Markers (phone).OrderBy (e => e.Key));
				// One line per route coordinate list plus one per polyline facility. The capture
				// holds one point count per line, so "lines of 2 points" is one line.
				Assert.Equal (routes [i].Coordinates.Count + shown.OfType<MapPolyline> ().Count (), Regex.Match (MapLine (phone), "lines of ([\\d, ]+) points").Groups [1].Value.Split (", ").Length);
				Assert.Equal (shown.OfType<MapPolygon> ().Count (), Count (phone, ", (\\d+) polygons"));
			}
		}

		// The symbols list has one row per facility type of the marathon (but unknown); unticking them all leaves the route alone.
		[Fact]
		public void SymbolsListTheFacilityTypesAndUntickingAllLeavesTheRoute ()
		{
			// Distinct facility types of the current marathon, Unknown left out.
			var types = new SeltaVexMapLocations ().List.Select (l => l.Type).Where (t => t != MapLocationType.Unknown).Distinct ().Count ();
			using var phone = Start ();
			var all = MapLine (phone);
			phone.Tap ("button (ic_add_white)");
			phone.Tap ("button (ic_layers_white)");
			Assert.Equal (types, phone.Screen.Split ('\n').Count (l => l.Contains ("row: image ic_check_box_white")));
			// Each tap hits the first ticked row, which then shows a blank box, so the next tap
			// reaches the next ticked row.
			for (int i = 0; i < types; i++)
				phone.Tap ("row: image ic_check_box_white");
			Assert.EndsWith ("lines of 2 points, markers: map_icon_start at 58.052633,26.502186, map_icon_finish at 58.052597,26.502423", MapLine (phone).TrimEnd ());
			for (int i = 0; i < types; i++)
				phone.Tap ("row: image ic_check_box_outline_blank_white");
			// Ticking every type again restores the line exactly as at the start, camera included.
			Assert.Equal (all, MapLine (phone));
		}

		// The five track orders have five pin colours; every icon the map asks for is a drawable of the head.
		[Fact]
		public void TrackOrdersHaveFiveColoursAndEveryMarkerIconIsADrawable ()
		{
			// Resource names are file names without their extension.
			var drawables = Directory.GetFiles (Path.Combine (head, "Resources", "drawable")).Select (Path.GetFileNameWithoutExtension).ToList ();
			// Track orders run from 1 to 5, and order 6 gets an empty name.
			var pins = Enumerable.Range (1, 5).Select (ValueUtils.GetParticipantColoredPin).ToList ();
			Assert.Equal (5, pins.Distinct ().Count ());
			Assert.Equal ("", ValueUtils.GetParticipantColoredPin (6));
			// Every location type's icon, except types that map to an empty name.
			var icons = Enum.GetValues<MapLocationType> ().Select (ValueUtils.GetLocationPinIcon).Where (icon => icon != "");
			Assert.All (pins.Concat (icons), icon => Assert.Contains (icon, drawables));
		}
	}
}
