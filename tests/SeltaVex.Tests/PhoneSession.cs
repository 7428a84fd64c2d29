using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace SeltaVex.Tests
{
	// Drives the app from its start, as a user does: runs stubs/Phone, reads each screen, sends commands.
	public sealed class PhoneSession : IDisposable
	{
		readonly Process process;
		public string Screen { get; private set; }

		// A settings file of its own, so that one test's stored settings never reach another's.
		public static string NewSettingsFile () => Path.Combine (Path.GetTempPath (), "seltavex-test-" + Guid.NewGuid ().ToString ("N") + ".json");

		public PhoneSession (string settingsFile, string platform = "Android", string serverUrl = null)
		{
			// Phone.dll is looked up under the same configuration and framework names as this
			// test's own bin. For example, bin/Debug/net8.0 leads to
			// stubs/Phone/bin/Debug/net8.0/Phone.dll, so both must be built alike.
			var bin = new DirectoryInfo (AppContext.BaseDirectory.TrimEnd (Path.DirectorySeparatorChar));
			var root = bin.Parent.Parent.Parent.Parent.Parent.FullName;
			var phone = Path.Combine (root, "stubs", "Phone", "bin", bin.Parent.Name, bin.Name, "Phone.dll");
			var info = new ProcessStartInfo ("dotnet", $"\"{phone}\" --platform {platform}") {
				RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
				StandardOutputEncoding = Encoding.UTF8
			};
			info.Environment ["SELTAVEX_SETTINGS_FILE"] = settingsFile;
			// With no server given, the app is pointed at a closed loopback port: the network is down.
			info.Environment ["SELTAVEX_API_URL"] = (serverUrl ?? "http://127.0.0.1:9") + "/api/";
			// Unlike the API URL, the tracking URL gets no "/api/" suffix.
			info.Environment ["SELTAVEX_TRACKING_URL"] = serverUrl ?? "http://127.0.0.1:9";
			process = Process.Start (info);
			Screen = ReadScreen ();
		}

		string ReadScreen ()
		{
			var screen = new StringBuilder ();
			string line;
			// A screen ends at the "> " prompt, or at end of output once the app exits. ReadLine
			// blocks until then, so a command that brings no prompt hangs the test.
			while ((line = process.StandardOutput.ReadLine ()) != null && line != "> ")
				screen.AppendLine (line);
			return screen.ToString ();
		}

		public string Send (string command)
		{
			process.StandardInput.WriteLine (command);
			return Screen = ReadScreen ();
		}

		// The number of the first line on the screen that holds the text.
		public int Line (string text)
		{
			var line = Screen.Split ('\n').FirstOrDefault (l => l.Contains (text));
			Assert.True (line != null, $"no line with {text} on the screen:\n{Screen}");
			// The first word of each screen line is its number. int.Parse throws if it is not a
			// number.
			return int.Parse (line.Split (' ') [0]);
		}

		public string Tap (string text) => Send ("tap " + Line (text));

		public string Type (string field, string text) => Send ($"type {Line (field)} {text}");

		// Runs the phone a second at a time until the screen holds the text, however slow the reply; at most a minute.
		public void WaitFor (string text)
		{
			var until = DateTime.UtcNow.AddMinutes (1);
			// The command is sent before the check, so at least one second always passes. After a
			// minute the Assert below fails and shows the screen.
			while (!Send ("wait 1").Contains (text) && DateTime.UtcNow < until)
				;
			Assert.Contains (text, Screen);
		}

		public void Dispose ()
		{
			try
			{
				process.StandardInput.WriteLine ("quit");
			}
			catch (System.IO.IOException)
			{
				// The app has closed itself already.
			}
			// After "quit", the app gets ten seconds to exit before it is killed.
			if (!process.WaitForExit (10000))
				process.Kill ();
			process.Dispose ();
		}
	}
}
