/*
 * Supplies the device's position to the shared code through IGeolocator, reading only the GPS
 * provider of Android's LocationManager. A one-off request returns the last known GPS fix. If
 * there is none, it registers a short-lived NextLocation listener and waits for that listener's
 * first fix, racing it against the timeout and the cancellation token. Continuous tracking
 * registers this object itself as the listener; each fix is turned into a GeoPosition by
 * ToPosition and raised as PositionChanged. Failure shows up as the PositionError event plus a
 * null result, while cancellation throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Locations;

namespace SeltaVex.Droid
{
    // The device's GPS for the shared code, over Android's LocationManager
    public class Geolocator : Java.Lang.Object, IGeolocator, ILocationListener
    {
        readonly LocationManager manager;

        public Geolocator(Context context)
        {
            manager = (LocationManager)context.GetSystemService(Context.LocationService);
        }

        public double DesiredAccuracy { get; set; } = 100;
        public bool IsListening { get; private set; }
        public bool SupportsHeading => false;
        public bool IsGeolocationAvailable => true;
        /// <summary>
        /// Reports only whether the GPS provider is switched on; other providers are not
        /// considered.
        /// </summary>
        public bool IsGeolocationEnabled => manager.IsProviderEnabled(LocationManager.GpsProvider);

        public event EventHandler<PositionErrorEventArgs> PositionError;
        public event EventHandler<PositionEventArgs> PositionChanged;

        public void UpdateGeolocator()
        {
        }

        public Task<GeoPosition> GetPositionAsync(int timeout) => GetPositionAsync(timeout, CancellationToken.None, false);
        public Task<GeoPosition> GetPositionAsync(int timeout, bool includeHeading) => GetPositionAsync(timeout, CancellationToken.None, includeHeading);
        public Task<GeoPosition> GetPositionAsync(CancellationToken cancelToken) => GetPositionAsync(Timeout.Infinite, cancelToken, false);
        public Task<GeoPosition> GetPositionAsync(CancellationToken cancelToken, bool includeHeading) => GetPositionAsync(Timeout.Infinite, cancelToken, includeHeading);
        public Task<GeoPosition> GetPositionAsync(int timeout, CancellationToken cancelToken) => GetPositionAsync(timeout, cancelToken, false);

        public async Task<GeoPosition> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading)
        {
            // A cached fix is returned at once, however old it is, so such a call finishes without
            // waiting.
            var location = manager.GetLastKnownLocation(LocationManager.GpsProvider);
            if (location == null)
            {
                // No fix yet: the next one, if it comes before the timeout or the cancellation
                var next = new NextLocation();
                // Zero time and zero distance ask for every update; the first one completes the
                // listener's task.
                manager.RequestLocationUpdates(LocationManager.GpsProvider, 0, 0, next);
                // WhenAny does not throw here, because a cancelled delay just completes as a
                // cancelled task; with Timeout.Infinite (-1) only a fix or the token ends the
                // wait.
                await Task.WhenAny(next.Fix.Task, Task.Delay(timeout, cancelToken));
                // Unregistered before the cancellation check, so the listener is removed on every
                // path out of the wait.
                manager.RemoveUpdates(next);
                // Cancellation throws OperationCanceledException even if a fix arrived at the same
                // moment, and it raises no PositionError.
                cancelToken.ThrowIfCancellationRequested();
                location = next.Fix.Task.IsCompleted ? next.Fix.Task.Result : null;
            }
            if (location == null)
            {
                PositionError?.Invoke(this, new PositionErrorEventArgs(GeolocationError.PositionUnavailable));
                return null;
            }
            return ToPosition(location);
        }

        public void StartListening(uint minTime, double minDistance) => StartListening(minTime, minDistance, false);

        public void StartListening(uint minTime, double minDistance, bool includeHeading)
        {
            // The flag is set before registering; minTime is in milliseconds and minDistance in
            // metres, narrowed to float for Android.
            IsListening = true;
            manager.RequestLocationUpdates(LocationManager.GpsProvider, minTime, (float)minDistance, this);
        }

        public void StopListening()
        {
            IsListening = false;
            manager.RemoveUpdates(this);
        }

        public void OnLocationChanged(Location location)
        {
            PositionChanged?.Invoke(this, new PositionEventArgs(ToPosition(location)));
        }

        class NextLocation : Java.Lang.Object, ILocationListener
        {
            public readonly TaskCompletionSource<Location> Fix = new TaskCompletionSource<Location>();

            /// <summary>
            /// TrySetResult, so a second fix arriving before RemoveUpdates is ignored instead of
            /// throwing.
            /// </summary>
            public void OnLocationChanged(Location location) => Fix.TrySetResult(location);
        }

        static GeoPosition ToPosition(Location location)
        {
            // Location.Time is milliseconds since the Unix epoch; Heading and Speed are not set
            // and stay 0.
            return new GeoPosition
            {
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Accuracy = location.Accuracy,
                Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(location.Time)
            };
        }
    }
}
