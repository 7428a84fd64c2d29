// Working replacement for Plugin.Settings (not served here): key/value settings kept in a JSON file,
// the file that SELTAVEX_SETTINGS_FILE names, else SeltaVex/settings.json in the user's local application data.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		T GetValueOrDefault<T> (string key, T defaultValue);
		bool AddOrUpdateValue<T> (string key, T value);
	}
}

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		static ISettings current;

		public static ISettings Current => current ?? (current = new FileSettings ());

		class FileSettings : ISettings
		{
			static string Path
			{
				get
				{
					var file = Environment.GetEnvironmentVariable ("SELTAVEX_SETTINGS_FILE");
					if (!string.IsNullOrEmpty (file))
						return file;
					return System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "SeltaVex", "settings.json");
				}
			}

			// The file is read on every call, so that two runs, or a test that swaps the file, see what is stored now.
			static JObject Load ()
			{
				var path = Path;
				return File.Exists (path) ? JObject.Parse (File.ReadAllText (path)) : new JObject ();
			}

			static void Save (JObject values)
			{
				var path = Path;
				Directory.CreateDirectory (System.IO.Path.GetDirectoryName (System.IO.Path.GetFullPath (path)));
				File.WriteAllText (path, values.ToString (Formatting.Indented));
			}

			public T GetValueOrDefault<T> (string key, T defaultValue)
			{
				var token = Load () [key];
				if (token == null || token.Type == JTokenType.Null)
					return defaultValue;
				if (typeof (T) == typeof (double) && token.Type == JTokenType.String)
					return (T)(object)double.Parse ((string)token, System.Globalization.CultureInfo.InvariantCulture);
				return token.ToObject<T> ();
			}

			public bool AddOrUpdateValue<T> (string key, T value)
			{
				var values = Load ();
				values [key] = value is double d && (double.IsNaN (d) || double.IsInfinity (d))
					? new JValue (d.ToString (System.Globalization.CultureInfo.InvariantCulture))
					: JToken.FromObject (value);
				Save (values);
				return true;
			}
		}
	}
}
