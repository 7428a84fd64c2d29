/*
 * These tests run the app without a server URL, so they cover only screens that need no network,
 * and each one starts from a new settings file unless it is given one. Estonian is the default
 * language: StartInEnglish switches to English and skips the landing page, and Pick opens the
 * drawer when needed and goes to a menu item. Every assertion is made on the text dump of the
 * screen, where a bold label (**…**) marks the selected item and a quoted one marks an unselected
 * item.
 */
using System.IO;
using Xunit;

namespace SeltaVex.Tests
{
	// The features that need no server, run from the start as a user runs them (--platform iOS).
	public class StartTests
	{
		/// <summary>
		/// Uses the two-argument constructor, which gives no server URL.
		/// </summary>
		static PhoneSession Start (string settings = null) => new PhoneSession (settings ?? PhoneSession.NewSettingsFile (), "iOS");

		// Continues without logging in, in English.
		static PhoneSession StartInEnglish ()
		{
			var phone = Start ();
			phone.Tap ("\"ENG\"");
			phone.Tap ("CONTINUE");
			return phone;
		}

		// Opens the drawer and picks a menu item.
		static string Pick (PhoneSession phone, string item)
		{
			// Sends "menu" only when the drawer is closed, because the drawer stays open after
			// some pages and sending it again could close it.
			if (!phone.Screen.Contains ("[drawer]"))
				phone.Send ("menu");
			// Returns the screen after the tap so callers can assert on the page directly.
			return phone.Tap ("row: label **" + item + "**");
		}

		[Fact]
		public void StartShowsLandingPageOrWithAStoredPersonTheMainPage ()
		{
			using (var phone = Start ())
			{
				Assert.Contains ("image SeltaVex.Images.Events.seltavex_logo.png\n", phone.Screen);
				Assert.Contains ("button \"LOGI SISSE\"", phone.Screen);
				Assert.Contains ("button \"JÄTKA LOGIMATA\"", phone.Screen);
				Assert.Contains ("button **EST**", phone.Screen);
			}
			var settings = PhoneSession.NewSettingsFile ();
			// Writing a stored, logged-in person before start makes the app skip the landing page
			// and open the main page.
			File.WriteAllText (settings, "{\"person_id\": 1001, \"logged_in\": true, \"first_name\": \"Mari\", \"last_name\": \"Tamm\"}");
			using (var phone = Start (settings))
			{
				Assert.Contains ("label **Mari Tamm**", phone.Screen);
				// No language has been chosen in this settings file, so the map title is in
				// Estonian.
				Assert.Contains ("title: Kaart (6 km)", phone.Screen);
			}
		}

		[Fact]
		public void LanguageChangesEveryStringAndIsKeptAfterRestart ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = Start (settings))
			{
				phone.Tap ("\"ENG\"");
				Assert.Contains ("button \"LOG IN\"", phone.Screen);
				Assert.Contains ("button \"CONTINUE\"", phone.Screen);
				// The chosen language is the bold one, and the other language button turns into a
				// quoted label.
				Assert.Contains ("button **ENG**", phone.Screen);
				Assert.Contains ("button \"EST\"", phone.Screen);
				phone.Tap ("CONTINUE");
				Assert.Contains ("row: label **Schedule**", phone.Screen);
				Assert.Contains ("title: Map (6 km)", phone.Screen);
			}
			// A restart with the same settings file must keep English selected.
			using (var phone = Start (settings))
				Assert.Contains ("button **ENG**", phone.Screen);
		}

		[Fact]
		public void ContinueShowsTheDrawerOverTheMap ()
		{
			using (var phone = StartInEnglish ())
			{
				Assert.Contains ("[drawer]", phone.Screen);
				Assert.Contains ("button (Log in)", phone.Screen);
				foreach (var item in new [] { "Map", "Schedule", "Getting there", "Participants", "Sponsors", "Events", "Facebook", "Instagram" })
					Assert.Contains ("row: label **" + item + "**", phone.Screen);
				Assert.Contains ("image SeltaVex.Images.seltavex_footer_eng.png", phone.Screen);
				Assert.Contains ("title: Map (6 km)", phone.Screen);
				Assert.Contains ("map centre 58.05", phone.Screen);
				Assert.Contains ("route 6 (2 points)", phone.Screen);
				// The dump shows "(missing)" for something the app could not find, so none may
				// appear.
				Assert.DoesNotContain ("(missing)", phone.Screen);
			}
		}

		[Fact]
		public void DrawerReachesEveryPageTheSocialAppsAndTheLandingPage ()
		{
			using (var phone = StartInEnglish ())
			{
				Assert.Contains ("title: Getting there", Pick (phone, "Getting there"));
				// This page has no list rows.
				Assert.DoesNotContain ("row:", phone.Screen);
				Assert.Contains ("title: Participants", Pick (phone, "Participants"));
				Assert.Contains ("title: Sponsors", Pick (phone, "Sponsors"));
				Assert.Contains ("title: Events", Pick (phone, "Events"));
				Assert.Contains ("title: Map (6 km)", Pick (phone, "Map"));
				Assert.Contains ("notice: opened the Facebook app", Pick (phone, "Facebook"));
				Assert.Contains ("notice: opened the Instagram app", Pick (phone, "Instagram"));
				// The drawer's Log in button goes back to the landing page, shown in English.
				phone.Tap ("button (Log in)");
				Assert.Contains ("button \"CONTINUE\"", phone.Screen);
			}
		}

		[Fact]
		public void ScheduleShowsTheMarathonsDaysInBothLanguages ()
		{
			using (var phone = Start ())
			{
				// Continues in the default Estonian, so the menu items are picked by their
				// Estonian names.
				phone.Tap ("JÄTKA");
				Assert.Contains ("title: Programm", Pick (phone, "Programm"));
				Assert.Contains ("label **PÜHAPÄEV, 16. VEEBRUAR 2020**", phone.Screen);
				Assert.Contains ("label \"09:00 63 km start\"", phone.Screen);
				Assert.Contains ("notice: opened link https://www.seltavex.example/et/yritused/suusamaraton/45/programm/", phone.Tap ("label **NB! Juhul"));
				Pick (phone, "Üritused");
				phone.Tap ("LANNOBEX");
				// Switching the event changes what the schedule page lists.
				Assert.Contains ("label \"12:20 10-aastased 5,1 km\"", Pick (phone, "Programm"));
			}
			using (var phone = StartInEnglish ())
			{
				Assert.Contains ("title: Schedule", Pick (phone, "Schedule"));
				Assert.Contains ("label **SUNDAY, 16. FEBRUARY 2020**", phone.Screen);
				Assert.Contains ("label \"09:00 63 km mass start\"", phone.Screen);
			}
		}

		[Fact]
		public void SponsorsAreListedWithNameDescriptionAndLogo ()
		{
			using (var phone = StartInEnglish ())
			{
				Pick (phone, "Sponsors");
				Assert.Contains ("row: image SeltaVex.Images.Sponsors.salomon.png | label \"Salomon\" | label \"Time to Play\"", phone.Screen);
				// Splitting on the sponsor row prefix gives one more piece than there are matches,
				// so 15 pieces means 14 sponsors.
				Assert.Equal (14, phone.Screen.Split ("row: image SeltaVex.Images.Sponsors.").Length - 1);
			}
		}

		[Fact]
		public void EventsSwitchTheMarathonButNotToAGreyedOne ()
		{
			using (var phone = StartInEnglish ())
			{
				Pick (phone, "Events");
				Assert.Equal (6, phone.Screen.Split ("row: image SeltaVex.Images.Events.").Length - 1);
				// Only this event is tinted grey; tapping it below must leave the bar colour that
				// was there before.
				Assert.Contains ("tartu_rattaralli_logo_small.png tint #FFA0A0A0", phone.Screen);
				phone.Tap ("TARTU RATTARALLI");
				Assert.Contains ("title: Events (bar #FF1B5FC4)", phone.Screen);
				phone.Tap ("TARTU FOREST MARATHON");
				Assert.Contains ("title: Events (bar #FF8BC34A)", phone.Screen);
				// Choosing a selectable event changes the bar colour and the theme, and the theme
				// also changes the drawer background checked next.
				Assert.Contains ("notice: theme of CalreLin", phone.Screen);
				Assert.Contains ("image SeltaVex.Images.tartu_jooksumaraton_menu_bg.png", phone.Send ("menu"));
				// The switched event then decides which sponsors, schedule and map route are
				// shown.
				Assert.DoesNotContain ("toko.png", Pick (phone, "Sponsors"));
				Assert.Contains ("label **SUNDAY, 12. MAY 2019**", Pick (phone, "Schedule"));
				Assert.Contains ("route 5 (2 points)", Pick (phone, "Map"));
				Pick (phone, "Events");
				phone.Tap ("LANNOBEX");
				Assert.Contains ("route 21 (2 points)", Pick (phone, "Map"));
			}
		}
	}
}
