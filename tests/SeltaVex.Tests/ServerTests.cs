/*
 * Each test drives one or more PhoneSession instances on the "iOS" platform against a server URL,
 * acting by tapping and typing element descriptions and asserting on the text dump that Screen,
 * Tap and Send return. xUnit builds a single ServerFixture for the whole class, so anything the
 * tests post to it is shared between them. LogIn, ToMap and Track are helpers that later steps
 * build on. Some tests pass one settings file through several sessions in a row to check what
 * survives a restart. Other tests post positions to the server, or read back the ones the app
 * uploaded.
 */
using Xunit;

namespace SeltaVex.Tests
{
	// The features that need the servers, run from the start (--platform iOS) against the race server replacement.
	public class ServerTests : IClassFixture<ServerFixture>
	{
		/// <summary>
		/// The one ServerFixture that xUnit hands to every test in this class.
		/// </summary>
		readonly ServerFixture server;

		public ServerTests (ServerFixture server)
		{
			this.server = server;
		}

		/// <summary>
		/// Uses a new settings file and the shared server unless told otherwise; passing an earlier
		/// settings file makes the new session start from the state the previous one stored.
		/// </summary>
		PhoneSession Start (string settings = null, string url = null) =>
			new PhoneSession (settings ?? PhoneSession.NewSettingsFile (), "iOS", url ?? server.Url);

		// Logs in from the landing page, in English.
		static void LogIn (PhoneSession phone, string user, string password)
		{
			// Every tap here assumes the landing page is showing, so callers must use LogIn on a
			// fresh or logged-out session.
			phone.Tap ("\"ENG\"");
			phone.Tap ("\"LOG IN\"");
			phone.Type ("placeholder \"Username\"", user);
			phone.Type ("placeholder \"Password\"", password);
			phone.Tap ("button \"LOG IN\"");
		}

		/// <summary>
		/// Closes the drawer only when it is open, so calling it on the bare map does nothing; it
		/// returns the same session so calls can be chained.
		/// </summary>
		static PhoneSession ToMap (PhoneSession phone)
		{
			if (phone.Screen.Contains ("[drawer]"))
				phone.Send ("menu");
			return phone;
		}

		static void Track (PhoneSession phone, string name)
		{
			// The toolbar icon is tapped only when the Track Participant button is not already
			// showing, then the named participant is picked from the list.
			if (!phone.Screen.Contains ("button (Track Participant)"))
				phone.Tap ("toolbar: ic_person_pin_circle_white");
			phone.Tap ("button (Track Participant)");
			phone.Tap (name);
		}

		[Fact]
		public void LogInShowsEachErrorThenKeepsTheUserUntilLogOut ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			// The test expects no server to answer at this URL, so login shows a networking alert;
			// the settings file is kept for the next sessions.
			using (var phone = new PhoneSession (settings, "iOS", "http://127.0.0.1:9"))
			{
				LogIn (phone, "mari@example.com", "mari123");
				Assert.Contains ("alert: Networking failed", phone.Screen);
			}
			using (var phone = Start (settings))
			{
				// English labels are used without tapping ENG, so this relies on the language the
				// first session stored in the shared settings file.
				phone.Tap ("\"LOG IN\"");
				phone.Tap ("button \"LOG IN\"");
				// In the dump the field is followed by a numbered line holding its error label,
				// which is why the pattern contains a newline and \d+.
				Assert.Matches ("placeholder \"Username\"\n\\d+ label \"Cannot be empty\"", phone.Screen);
				Assert.Matches ("placeholder \"Password\"\n\\d+ label \"Cannot be empty\"", phone.Screen);
				phone.Type ("placeholder \"Username\"", "nobody@example.com");
				phone.Type ("placeholder \"Password\"", "x");
				// Tap returns the screen after the tap, so each error can be checked on that
				// result directly.
				Assert.Matches ("placeholder \"Username\"\n\\d+ label \"User not found\"", phone.Tap ("button \"LOG IN\""));
				phone.Type ("placeholder \"Username\"", "mari@example.com");
				Assert.Matches ("placeholder \"Password\"\n\\d+ label \"Password incorrect\"", phone.Tap ("button \"LOG IN\""));
				phone.Type ("placeholder \"Password\"", "mari123");
				phone.Tap ("button \"LOG IN\"");
				Assert.Contains ("label **Mari Tamm**", phone.Screen);
				Assert.Contains ("image est\n", phone.Screen);
				Assert.Contains ("image ic_logout_white", phone.Screen);
			}
			// A third session with the same settings must still show the stored user; tapping that
			// user's button logs out and returns to the landing page.
			using (var phone = Start (settings))
			{
				Assert.Contains ("label **Mari Tamm**", phone.Screen);
				phone.Tap ("button (Mari Tamm)");
				Assert.Contains ("button \"LOG IN\"", phone.Screen);
			}
			// The logout must also be kept after another restart.
			using (var phone = Start (settings))
				Assert.Contains ("button \"LOG IN\"", phone.Screen);
		}

		[Fact]
		public void ParticipantsOfUpcomingEventsSearchAndResults ()
		{
			using (var phone = Start ())
			{
				phone.Tap ("\"ENG\"");
				phone.Tap ("CONTINUE");
				phone.Tap ("row: label **Participants**");
				Assert.Contains ("row: label \"MARI TAMM\" | label \"# 101\" | image est | label \"63\" | label \"km\"", phone.Screen);
				Assert.Contains ("row: label \"OLE HANSEN\" | label \"# 301\" | image nor | label \"Rel\"", phone.Screen);
				// These checks pin that only some participants appear in the list, alongside the
				// row layout checked above.
				Assert.DoesNotContain ("# 150", phone.Screen);
				Assert.DoesNotContain ("PETROV", phone.Screen);
				Assert.DoesNotContain ("SMITH", phone.Screen);
				phone.Type ("placeholder \"Search\"", "saar");
				// Splitting on "row:" gives one piece per row; Single requires exactly one piece
				// that mentions the name.
				Assert.Single (phone.Screen.Split ("row:"), s => s.Contains ("PEETER SAAR"));
				Assert.DoesNotContain ("MARI TAMM", phone.Screen);
				phone.Tap ("PEETER SAAR");
				Assert.Contains ("label \"Seems like Peeter hasn't finished a race yet. Good luck on their first one!\"", phone.Screen);
				phone.Tap ("< back");
				phone.Type ("placeholder \"Search\"", "tamm");
				phone.Tap ("MARI TAMM");
				Assert.Contains ("row: label **2025** | label \"SeltaVex Marathon 2025 63 km\" | image ic_trophy_blue | label **# 212** | image ic_time_blue | label **03:23:05**", phone.Screen);
				phone.Send ("menu");
				phone.Tap ("row: label **Participants**");
				Assert.Contains ("row: label \"MARI TAMM\"", phone.Tap ("< back"));
			}
		}

		[Fact]
		public void ResultsOfferRetryWhenTheServerIsDown ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			// Uses its own fixture so it can be disposed without affecting the shared server; no
			// ENG tap, so the Estonian labels apply.
			using (var ownServer = new ServerFixture ())
			using (var phone = new PhoneSession (settings, "iOS", ownServer.Url))
			{
				phone.Tap ("JÄTKA");
				phone.Tap ("row: label **Osalejad**");
				// The server is stopped after the list has loaded but before a participant's
				// results are requested, so that request fails and the alert offers retry and
				// close.
				ownServer.Dispose ();
				phone.Tap ("ANNA VIRTANEN");
				Assert.Contains ("alert button Uuesti", phone.Screen);
				Assert.Contains ("alert button Sulge", phone.Screen);
			}
		}

		[Fact]
		public void TrackedParticipantsGetColoursAndFollowTheirPositions ()
		{
			// Posted before the session starts; the test expects it to appear as the pin of the
			// first participant tracked.
			server.PostPosition (5005, 58.12, 26.41);
			using (var phone = Start ())
			{
				phone.Tap ("\"ENG\"");
				phone.Tap ("CONTINUE");
				ToMap (phone);
				Track (phone, "LIGA OZOLA");
				Track (phone, "OLE HANSEN");
				Assert.Contains ("image ic_location_one\n", phone.Screen);
				Assert.Contains ("image ic_location_two\n", phone.Screen);
				// WaitFor is used instead of checking Screen once, because the pin reaches the
				// posted coordinates only after the app picks up the position.
				phone.WaitFor ("pin ic_location_one at 58.12,26.41");
				server.PostPosition (5005, 58.13, 26.42);
				phone.WaitFor ("pin ic_location_one at 58.13,26.42");
				phone.Tap ("button (LIGA OZOLA)");
				Assert.Contains ("map centre 58.13,26.42", phone.Screen);
				phone.Tap ("button (OLE HANSEN)");
				// The second tracked participant has no posted position, so centring on them
				// raises this alert instead of moving the map.
				Assert.Contains ("alert:  / No user coordinates available.", phone.Screen);
				phone.Tap ("alert button Close");
				phone.Tap ("button (ic_close_white)");
				Assert.DoesNotContain ("LIGA OZOLA", phone.Screen);
				Assert.DoesNotContain ("pin ic_location_one", phone.Screen);
			}
		}

		[Fact]
		public void TrackOrderTakesTheFirstFreeColourUpToFive ()
		{
			// Worked case: tracking three people takes colours one to three, and closing the first
			// frees one. The fourth person then gets one, the fifth gets four, and with five
			// tracked the Track button goes away.
			using (var phone = Start ())
			{
				phone.Tap ("\"ENG\"");
				phone.Tap ("CONTINUE");
				ToMap (phone);
				foreach (var name in new [] { "LIGA OZOLA", "OLE HANSEN", "KATI METS" })
					Track (phone, name);
				phone.Tap ("button (ic_close_white)");
				Track (phone, "ANNA VIRTANEN");
				Assert.Matches ("image ic_location_one\n\\d+ label \"ANNA VIRTANEN\"", phone.Screen);
				Track (phone, "TIINA KUUSK");
				Assert.Matches ("image ic_location_four\n\\d+ label \"TIINA KUUSK\"", phone.Screen);
				Assert.Contains ("button (Track Participant)", phone.Screen);
				Track (phone, "PEETER SAAR");
				Assert.DoesNotContain ("button (Track Participant)", phone.Screen);
			}
		}

		[Fact]
		public void SharingMyLocationUploadsEachPositionUntilStopped ()
		{
			// For this user the first session sends no GPS fix before sharing, and expects the
			// failure alert.
			using (var phone = Start ())
			{
				LogIn (phone, "jaan@example.com", "jaan123");
				phone.Tap ("button (Share my location)");
				Assert.Contains ("alert: Couldn't start tracking", phone.Screen);
			}
			using (var phone = Start ())
			{
				LogIn (phone, "mari@example.com", "mari123");
				phone.Send ("gps 58.2 26.42");
				phone.Tap ("button (Share my location)");
				Assert.Contains ("button (Stop sharing)", phone.Screen);
				phone.Send ("gps 58.21 26.43");
				// The fix sent after sharing started must reach the server under this id, with the
				// given latitude and longitude.
				Assert.Contains ("{\"id\":5001,\"latitude\":58.21,\"longitude\":26.43}", server.Positions ("5001"));
				ToMap (phone);
				Track (phone, "MARI TAMM");
				// Tracking yourself shows the position you uploaded as a pin.
				phone.WaitFor ("pin ic_location_one at 58.21,26.43");
				phone.Send ("menu");
				phone.Tap ("button (Stop sharing)");
				phone.Send ("gps 58.3 26.5");
				// After stopping, the fix already shared must still be among the server's stored
				// positions for this id.
				Assert.Contains ("\"latitude\":58.21", server.Positions ("5001"));
			}
		}
	}
}
