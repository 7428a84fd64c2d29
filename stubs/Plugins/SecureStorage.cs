// Stand-in for Plugin.SecureStorage (not served here): the device's keystore, which keeps the app's secrets apart from
// its ordinary settings. Here it keeps them in memory for the run.
using System.Collections.Generic;
using Plugin.SecureStorage.Abstractions;

namespace Plugin.SecureStorage.Abstractions
{
	public interface ISecureStorage
	{
		string GetValue (string key, string defaultValue = null);
		bool SetValue (string key, string value);
	}
}

namespace Plugin.SecureStorage
{
	public static class CrossSecureStorage
	{
		public static ISecureStorage Current { get; } = new DeviceKeystore ();

		class DeviceKeystore : ISecureStorage
		{
			readonly Dictionary<string, string> values = new Dictionary<string, string> ();

			public string GetValue (string key, string defaultValue = null)
			{
				return values.TryGetValue (key, out var value) ? value : defaultValue;
			}

			public bool SetValue (string key, string value)
			{
				values [key] = value;
				return true;
			}
		}
	}
}
