// Stand-in for Xamarin.Android's Mono.Android (not served here): the location service. It reports the fixes the phone
// gives it (the user's `gps` command) as a test provider's to the listeners that requested updates.
using System.Collections.Generic;
using System.Linq;

namespace Android.Locations
{
	public interface ILocationListener
	{
		void OnLocationChanged (Location location);
	}

	public class Location : Java.Lang.Object
	{
		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }
		public long Time { get; set; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";

		readonly List<ILocationListener> listeners = new List<ILocationListener> ();
		Location last;

		public bool IsProviderEnabled (string provider) => true;

		public Location GetLastKnownLocation (string provider) => last;

		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
			if (!listeners.Contains (listener))
				listeners.Add (listener);
		}

		public void RemoveUpdates (ILocationListener listener) => listeners.Remove (listener);

		public void SetTestProviderLocation (string provider, Location location)
		{
			last = location;
			foreach (var listener in listeners.ToList ())
				listener.OnLocationChanged (location);
		}
	}
}
