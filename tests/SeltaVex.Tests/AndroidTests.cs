/*
 * Each test starts its own phone app with a new settings file, and only the login tests start
 * their own in-process race server. Without one, PhoneSession points the app at a closed port, so
 * every network request fails. Several tests run two or three sessions on one settings file to
 * check what the app stores between starts, then delete the file. TapButtonAfter finds drawer
 * buttons by the label or image above them, and LogIn fills and submits the login form. The last
 * two tests run no app: they read the Android head's resource files, Resource.designer.cs and
 * manifest from disk.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace SeltaVex.Tests
{
	// The Android head's features, each run from the phone's Android start (no option), then the rules they rest on.
	public class AndroidTests
	{
		/// <summary>
		/// Five parents up from the test output folder is the folder that holds the heads.
		/// </summary>
		static readonly string root = new DirectoryInfo (System.AppContext.BaseDirectory.TrimEnd (Path.DirectorySeparatorChar)).Parent.Parent.Parent.Parent.Parent.FullName;
		static readonly string head = Path.Combine (root, "SeltaVex.Droid");
		/// <summary>
		/// The namespace of the android: attributes read from layouts and the manifest.
		/// </summary>
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		// A drawer button is known by the label or image on the lines before it.
		static void TapButtonAfter (PhoneSession phone, string text)
		{
			var button = phone.Screen.Split ('\n').Skip (phone.Line (text)).First (l => l.Split (' ').ElementAtOrDefault (1) == "button");
			// The first word of that line is its number, which tap takes.
			phone.Send ("tap " + button.Split (' ') [0]);
		}

		static void LogIn (PhoneSession phone, string username, string password)
		{
			phone.Type ("username entry", username);
			phone.Type ("password entry", password);
			phone.Tap ("loginButton");
		}

		[Fact]
		public void FirstStartShowsTheLandingActivity ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = new PhoneSession (settings))
			{
				// **…** marks the selected language, EST on a new settings file.
				Assert.StartsWith ("1 activity LandingActivity theme SeltaVexTheme, status bar #FF0C3D77\n2 logo image SeltaVexLogo\n", phone.Screen);
				Assert.Contains ("loginButton button \"LOGI SISSE\"", phone.Screen);
				Assert.Contains ("continueButton button \"JÄTKA LOGIMATA\"", phone.Screen);
				Assert.Contains ("stButton button **EST**", phone.Screen);
				Assert.Contains ("enButton button \"ENG\"", phone.Screen);
			}
			File.Delete (settings);
		}

		[Fact]
		public void LanguageChosenOnTheLandingActivityIsKept ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = new PhoneSession (settings))
			{
				phone.Tap ("enButton");
				Assert.Contains ("loginButton button \"LOG IN\"", phone.Screen);
				Assert.Contains ("continueButton button \"CONTINUE\"", phone.Screen);
				Assert.Contains ("stButton button \"EST\"", phone.Screen);
				Assert.Contains ("enButton button **ENG**", phone.Screen);
			}
			// A new process reads the language back from the file.
			using (var phone = new PhoneSession (settings))
				Assert.Contains ("enButton button **ENG**", phone.Screen);
			File.Delete (settings);
		}

		[Fact]
		public void ContinueShowsTheMapWithTheDrawerAndBackClosesTheApp ()
		{
			var settings = PhoneSession.NewSettingsFile ();
			using var phone = new PhoneSession (settings);
			phone.Tap ("continueButton");
			Assert.StartsWith ("1 activity MainActivity theme SeltaVexTheme", phone.Screen);
			Assert.Contains ("[drawer]", phone.Screen);
			Assert.Contains ("title: Kaart (6 km)", phone.Screen);
			// The first back only closes the drawer, and the second closes the app. Send returns
			// the screen that says so.
			phone.Send ("back");
			Assert.DoesNotContain ("[drawer]", phone.Screen);
			Assert.Contains ("title: Kaart (6 km)", phone.Screen);
			Assert.Contains ("(app closed)", phone.Send ("back"));
			File.Delete (settings);
		}

		[Fact]
		public async Task LoginActivityShowsTheErrorsOfTheLoginPage ()
		{
			// Port 0 lets the system pick a free port, and Urls gives the one bound. The server is
			// disposed when the test ends.
			await using var server = RaceServer.RaceServerHost.Start ("http://127.0.0.1:0");
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = new PhoneSession (settings, "Android", server.Urls.First ()))
			{
				// The first tap opens the login activity from the landing screen. The second
				// submits the empty form.
				phone.Tap ("loginButton");
				phone.Tap ("loginButton");
				Assert.Contains ("usernameError label \"Ei tohi olla tühi\"", phone.Screen);
				Assert.Contains ("passwordError label \"Ei tohi olla tühi\"", phone.Screen);
				// An unknown user shows only the username error, and a wrong password shows only
				// the password error.
				LogIn (phone, "nobody@example.com", "mari123");
				Assert.Contains ("usernameError label \"Vale kasutajanimi\"", phone.Screen);
				Assert.DoesNotContain ("passwordError", phone.Screen);
				LogIn (phone, "mari@example.com", "wrong");
				Assert.Contains ("passwordError label \"Vale parool\"", phone.Screen);
				Assert.DoesNotContain ("usernameError", phone.Screen);
			}
			// Without a server URL the request fails, so the app shows the network alert.
			using (var phone = new PhoneSession (settings))
			{
				phone.Tap ("loginButton");
				LogIn (phone, "mari@example.com", "mari123");
				Assert.Contains ("alert: Võrgupäring ebaõnnestus / Palun kontrollige", phone.Screen);
				phone.Tap ("alert button OK");
				Assert.StartsWith ("1 activity LoginActivity", phone.Screen);
				Assert.DoesNotContain ("alert", phone.Screen);
				// Closed with the back key instead, the dialog still comes back on the next failure.
				phone.Tap ("loginButton");
				phone.Send ("back");
				// Back dismisses the alert but stays on the login activity.
				Assert.StartsWith ("1 activity LoginActivity", phone.Screen);
				Assert.Contains ("alert: Võrgupäring ebaõnnestus", phone.Tap ("loginButton"));
			}
			File.Delete (settings);
		}

		[Fact]
		public async Task LoginOpensMainActivityUntilLogOut ()
		{
			await using var server = RaceServer.RaceServerHost.Start ("http://127.0.0.1:0");
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = new PhoneSession (settings, "Android", server.Urls.First ()))
			{
				phone.Tap ("continueButton");
				TapButtonAfter (phone, "image ic_login_white");
				Assert.StartsWith ("1 activity LoginActivity", phone.Screen);
				LogIn (phone, "mari@example.com", "mari123");
				Assert.StartsWith ("1 activity MainActivity", phone.Screen);
				Assert.Contains ("label **Mari Tamm**", phone.Screen);
				// The stored login must not include the password text.
				Assert.DoesNotContain ("mari123", File.ReadAllText (settings));
			}
			// A restart goes straight to the main activity with the user's name, so the login was
			// stored.
			using (var phone = new PhoneSession (settings, "Android", server.Urls.First ()))
			{
				Assert.StartsWith ("1 activity MainActivity", phone.Screen);
				Assert.Contains ("label **Mari Tamm**", phone.Screen);
				TapButtonAfter (phone, "image ic_logout_white");
				Assert.StartsWith ("1 activity LandingActivity", phone.Screen);
			}
			// After logout, the next start is back on the landing screen.
			using (var phone = new PhoneSession (settings, "Android", server.Urls.First ()))
				Assert.StartsWith ("1 activity LandingActivity", phone.Screen);
			File.Delete (settings);
		}

		[Fact]
		public async Task SharingMyLocationShowsTheForegroundNotification ()
		{
			await using var server = RaceServer.RaceServerHost.Start ("http://127.0.0.1:0");
			var settings = PhoneSession.NewSettingsFile ();
			using (var phone = new PhoneSession (settings, "Android", server.Urls.First ()))
			{
				phone.Tap ("enButton");
				phone.Tap ("loginButton");
				LogIn (phone, "mari@example.com", "mari123");
				TapButtonAfter (phone, "label **Share my location**");
				// Sharing starts a foreground notification, and stopping removes it.
				Assert.Contains ("notification: Info / The app is tracking and uploading your location data", phone.Screen);
				TapButtonAfter (phone, "label **Stop sharing**");
				Assert.DoesNotContain ("notification", phone.Screen);
			}
			File.Delete (settings);
		}

		// Resource.designer.cs has an id for each resource file, values entry and @+id of the layouts, and nothing else;
		// the ids are distinct and non-zero, each type's in its own 0x7fTT0000 block.
		[Fact]
		public void ResourceClassMatchesTheResourceFiles ()
		{
			var designer = File.ReadAllText (Path.Combine (head, "Resources", "Resource.designer.cs"));
			// Each nested class runs from "class X {" to its own "private X()" (the \1
			// back-reference). Names are lowercased so that "Drawable" matches the drawable
			// folder, and each int constant is kept by name.
			var declared = Regex.Matches (designer, @"class (\w+)\s*\{(.*?)private \1\(\)", RegexOptions.Singleline).ToDictionary (
				m => m.Groups [1].Value.ToLowerInvariant (),
				m => Regex.Matches (m.Groups [2].Value, @"const int (\w+) = (\d+);").ToDictionary (c => c.Groups [1].Value, c => int.Parse (c.Groups [2].Value)));
			var resources = Path.Combine (head, "Resources");
			// The top-level elements of every values file, read once and used for color, string
			// and style.
			var values = Directory.GetFiles (Path.Combine (resources, "values")).SelectMany (f => XDocument.Load (f).Root.Elements ()).ToList ();
			var expected = new [] { "drawable", "mipmap", "layout" }.ToDictionary (t => t, t => Directory.GetFiles (Path.Combine (resources, t)).Select (Path.GetFileNameWithoutExtension));
			foreach (var type in new [] { "color", "string", "style" })
				expected [type] = values.Where (e => e.Name == type).Select (e => (string)e.Attribute ("name"));
			// Layout ids drop the "@+id/" prefix by length, so "@+id/loginButton" becomes
			// "loginButton".
			expected ["id"] = Directory.GetFiles (Path.Combine (resources, "layout")).SelectMany (f => XDocument.Load (f).Descendants ())
				.Select (e => (string)e.Attribute (android + "id")).Where (id => id != null).Select (id => id.Substring ("@+id/".Length));
			// No attribute constants are expected.
			expected ["attribute"] = Enumerable.Empty<string> ();
			Assert.Equal (expected.Keys.OrderBy (k => k), declared.Keys.OrderBy (k => k));
			foreach (var type in expected)
				Assert.Equal (type.Value.Distinct ().OrderBy (n => n), declared [type.Key].Keys.OrderBy (n => n));
			var ids = declared.Values.SelectMany (d => d.Values).ToList ();
			Assert.Equal (ids.Count, ids.Distinct ().Count ());
			foreach (var type in declared.Values.Where (d => d.Count > 0))
				Assert.Single (type.Values.Select (id => id & unchecked ((int)0xffff0000)).Distinct ());
			Assert.DoesNotContain (0, ids);
		}

		// Each marathon has its theme with a colorPrimaryDark colour and its logo; the manifest names the head's service and
		// receiver, the permissions it needs, and resources that exist.
		[Fact]
		public void ThemesLogosAndManifestFitTheHead ()
		{
			var resources = Path.Combine (head, "Resources");
			var values = Directory.GetFiles (Path.Combine (resources, "values")).SelectMany (f => XDocument.Load (f).Root.Elements ()).ToList ();
			foreach (var marathon in new [] { "SeltaVex", "CalreLin", "LannoBex" })
			{
				// The theme's colorPrimaryDark item holds a "@color/name" reference. Single fails
				// if the theme or item is missing or doubled.
				var dark = (string)values.Single (e => (string)e.Attribute ("name") == marathon + "Theme").Elements ().Single (i => (string)i.Attribute ("name") == "android:colorPrimaryDark");
				// That colour must be six upper-case hex digits, with no alpha.
				Assert.Matches ("^#[0-9A-F]{6}$", (string)values.Single (e => e.Name == "color" && "@color/" + (string)e.Attribute ("name") == dark));
				Assert.True (File.Exists (Path.Combine (resources, "drawable", marathon + "Logo.png")), marathon);
			}
			var manifest = XDocument.Load (Path.Combine (head, "Properties", "AndroidManifest.xml")).Root;
			var permissions = manifest.Elements ("uses-permission").Select (p => (string)p.Attribute (android + "name")).ToList ();
			foreach (var permission in new [] { "ACCESS_FINE_LOCATION", "FOREGROUND_SERVICE", "INTERNET" })
				Assert.Contains ("android.permission." + permission, permissions);
			var application = manifest.Element ("application");
			// The last dotted part of each application child's android:name must match exactly one
			// .cs file in the head.
			foreach (var component in application.Elements ().Select (e => ((string)e.Attribute (android + "name")).Split ('.').Last ()))
				Assert.Single (Directory.GetFiles (head, component + ".cs", SearchOption.AllDirectories));
			// The application's theme and label must refer to a declared style and string.
			Assert.Contains (values, e => "@style/" + (string)e.Attribute ("name") == (string)application.Attribute (android + "theme"));
			Assert.Contains (values, e => "@string/" + (string)e.Attribute ("name") == (string)application.Attribute (android + "label"));
		}
	}
}
