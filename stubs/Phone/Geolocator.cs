// Stand-in for the device's GPS: reports the position the user sets with the `gps` command.
// Listeners get the current fix when they start and every new one after.
using System;
using System.Threading;
using System.Threading.Tasks;
using SeltaVex;

namespace Phone
{
	public class Geolocator : IGeolocator
	{
		public static GeoPosition Current { get; private set; }
		public static event Action<GeoPosition> Moved;

		public static void MoveTo (double latitude, double longitude)
		{
			Current = new GeoPosition { Latitude = latitude, Longitude = longitude, Accuracy = 5, Timestamp = DateTimeOffset.Now };
			Moved?.Invoke (Current);
		}

		public Geolocator ()
		{
			Moved += position => {
				if (IsListening)
					PositionChanged?.Invoke (this, new PositionEventArgs (position));
			};
		}

		public double DesiredAccuracy { get; set; } = 100;
		public bool IsListening { get; private set; }
		public bool SupportsHeading => false;
		public bool IsGeolocationAvailable => true;
		public bool IsGeolocationEnabled => true;

		public event EventHandler<PositionErrorEventArgs> PositionError;
		public event EventHandler<PositionEventArgs> PositionChanged;

		public void UpdateGeolocator ()
		{
		}

		public Task<GeoPosition> GetPositionAsync (int timeout) => GetPositionAsync (timeout, CancellationToken.None, false);
		public Task<GeoPosition> GetPositionAsync (int timeout, bool includeHeading) => GetPositionAsync (timeout, CancellationToken.None, includeHeading);
		public Task<GeoPosition> GetPositionAsync (CancellationToken cancelToken) => GetPositionAsync (Timeout.Infinite, cancelToken, false);
		public Task<GeoPosition> GetPositionAsync (CancellationToken cancelToken, bool includeHeading) => GetPositionAsync (Timeout.Infinite, cancelToken, includeHeading);
		public Task<GeoPosition> GetPositionAsync (int timeout, CancellationToken cancelToken) => GetPositionAsync (timeout, cancelToken, false);

		/// <summary>
		/// Timeout, token and heading are ignored: the last MoveTo position comes back at once,
		/// where a device waits for a fix until the timeout.
		/// </summary>
		public Task<GeoPosition> GetPositionAsync (int timeout, CancellationToken cancelToken, bool includeHeading)
		{
			if (Current == null)
			{
				PositionError?.Invoke (this, new PositionErrorEventArgs (GeolocationError.PositionUnavailable));
				return Task.FromResult<GeoPosition> (null);
			}
			return Task.FromResult (Current);
		}

		public void StartListening (uint minTime, double minDistance) => StartListening (minTime, minDistance, false);

		/// <summary>
		/// minTime and minDistance are ignored; every MoveTo reaches listeners, where a device
		/// throttles by them.
		/// </summary>
		public void StartListening (uint minTime, double minDistance, bool includeHeading)
		{
			IsListening = true;
			if (Current != null)
				PositionChanged?.Invoke (this, new PositionEventArgs (Current));
		}

		public void StopListening ()
		{
			IsListening = false;
		}
	}
}
