/*
 * Runs the shared app's static classes inside the test process. Each test's constructor points
 * them, through environment variables, at one settings file for the class and at the fixture's
 * server. Settings and marathon state are static, so they carry from test to test. That is why
 * tests set the language or marathon they need first, and the marathon tests switch back to the
 * default one at the end.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SeltaVex.Tests
{
	// The rules the app's features rest on, through the shared app's own classes in this process, against the race server.
	public class RuleTests : IClassFixture<ServerFixture>
	{
		/// <summary>
		/// Static, so every test in the class writes the same file.
		/// </summary>
		static readonly string settingsFile = PhoneSession.NewSettingsFile ();

		public RuleTests (ServerFixture server)
		{
			// These are set before any app class reads them, and again for each test because xUnit
			// builds the class per test.
			Environment.SetEnvironmentVariable ("SELTAVEX_SETTINGS_FILE", settingsFile);
			Environment.SetEnvironmentVariable ("SELTAVEX_API_URL", server.Url + "/api/");
			Environment.SetEnvironmentVariable ("SELTAVEX_TRACKING_URL", server.Url);
		}

		[Fact]
		public void SettingsAreKeptInTheSettingsFile ()
		{
			// Math.Max and Math.Min return NaN for NaN, so Position keeps a NaN centre. Here that
			// marks a span never stored.
			Assert.True (double.IsNaN (SettingsManager.MapSpan.Center.Latitude));
			SettingsManager.PersonId = 1001;
			SettingsManager.SelectedLanguage = LanguageValue.Eng;
			// Setting the span writes it to the file. The degrees lie inside MapSpan's limits, so
			// 0.2 reads back unchanged.
			SettingsManager.MapSpan = new Xamarin.Forms.Maps.MapSpan (new Xamarin.Forms.Maps.Position (58.1, 26.4), 0.1, 0.2);
			var file = JObject.Parse (File.ReadAllText (settingsFile));
			Assert.Equal (1001, (int)file ["person_id"]);
			Assert.Equal ("eng", (string)file ["language"]);
			Assert.Equal (58.1, SettingsManager.MapSpan.Center.Latitude);
			Assert.Equal (0.2, SettingsManager.MapSpan.LongitudeDegrees);
			// Clearing the login zeroes the person id but keeps the language.
			SettingsManager.ClearLoginInfo ();
			Assert.Equal (0, (int)JObject.Parse (File.ReadAllText (settingsFile)) ["person_id"]);
			Assert.Equal (LanguageValue.Eng, SettingsManager.SelectedLanguage);
		}

		[Fact]
		public void LanguageSetsEveryStringAndIsStored ()
		{
			Language.LoadLanguage (LanguageValue.Eng);
			Assert.Equal ("Map", Strings.MapTitle);
			Assert.Equal ("CONTINUE", Strings.Continue);
			Assert.Equal (LanguageValue.Eng, SettingsManager.SelectedLanguage);
			Language.LoadLanguage (LanguageValue.Est);
			Assert.Equal ("Kaart", Strings.MapTitle);
			Assert.Equal ("JÄTKA LOGIMATA", Strings.Continue);
			// Init reads back the language last loaded, Estonian.
			Language.Init ();
			Assert.Equal (LanguageValue.Est, Language.SelectedLanguage);
		}

		[Fact]
		public void MarathonSwitchBringsThatMarathonsData ()
		{
			Language.Init ();
			Marathon.SwitchTo (MarathonType.CalreLin);
			Assert.Equal ("SeltaVex.Images.Events.tartu_jooksumaraton_logo.png", Images.LogoSource);
			// The switch replaces the routes. The first four must carry these names and a
			// non-empty first coordinate list.
			Assert.Equal (new [] { "5", "10", "24", "42" }, MapRoutes.List.Select (r => r.Name).Take (4));
			Assert.All (MapRoutes.List.Take (4), r => Assert.NotEmpty (r.Coordinates [0]));
			Assert.DoesNotContain (Sponsors.List, s => s.Name == "Toko");
			// Every symbol after filtering has at least one location of its type.
			Assert.All (MapSymbols.FilteredList, symbol => Assert.Contains (MapLocations.List, l => l.Type == symbol.Type));
			Marathon.SwitchTo (MarathonType.SeltaVex);
			Assert.Equal ("SeltaVex.Images.Events.seltavex_logo.png", Images.LogoSource);
			Assert.Contains (Sponsors.List, s => s.Name == "Toko");
		}

		[Fact]
		public async System.Threading.Tasks.Task ParticipantsComeFromTheMarathonsUpcomingEventsOnly ()
		{
			Marathon.SwitchTo (MarathonType.SeltaVex);
			SettingsManager.PersonId = 1001;
			await NetworkingUtils.GetAllParticipants ();
			// Numbers come in the server's order. Person 1001 also fixes the participant id to
			// 5001.
			Assert.Equal (new [] { 401, 101, 102, 103, 201, 202, 301, 302 }, Participants.List.Select (p => p.Number));
			var relay = Participants.List.First (p => p.Number == 301);
			Assert.Equal ("Rel", relay.Distance);
			Assert.Equal (("Ole", "Hansen"), (relay.FirstName, relay.LastName));
			Assert.Equal ("63", Participants.List.First (p => p.Number == 101).Distance);
			Assert.Equal (5001, SettingsManager.ParticipantId);
			// Another marathon brings only its own participants, and the switch back restores the
			// default for later tests.
			Marathon.SwitchTo (MarathonType.LannoBex);
			await NetworkingUtils.GetAllParticipants ();
			Assert.Equal (new [] { 21, 31, 32 }, Participants.List.Select (p => p.Number));
			Marathon.SwitchTo (MarathonType.SeltaVex);
		}
	}
}
