using System;
using System.Threading;
using System.Threading.Tasks;

namespace SeltaVex
{
    /// <summary>
    /// Interface for each device Geolocator
    /// </summary>
    public interface IGeolocator
    {
        /// <summary>
        /// Desired accuracy in meters for all requests.
        /// </summary>
        double DesiredAccuracy { get; set; }

        /// <summary>
        /// Has listener already been started?
        /// </summary>
        bool IsListening { get; }

        /// <summary>
        /// Does the current device and OS support heading?
        /// </summary>
        bool SupportsHeading { get; }

        /// <summary>
        /// Can geolocation be used on the current device
        /// </summary>
        bool IsGeolocationAvailable { get; }

        /// <summary>
        /// Is geolocation enabled?
        /// </summary>
        bool IsGeolocationEnabled { get; }

        /// <summary>
        /// Geolocation error event.
        /// </summary>
        event EventHandler<PositionErrorEventArgs> PositionError;

        /// <summary>
        /// Position changed event
        /// </summary>
        event EventHandler<PositionEventArgs> PositionChanged;

        /// <summary>
        /// Updates geolocator permissions if needed
        /// </summary>
        void UpdateGeolocator();

        /// <summary>
        /// Retrieves position information for the default position provider, giving up after
        /// timeout.
        /// </summary>
        Task<GeoPosition> GetPositionAsync(int timeout);

        /// <summary>
        /// Same as above, and also asks for heading, which depends on SupportsHeading.
        /// </summary>
        Task<GeoPosition> GetPositionAsync(int timeout, bool includeHeading);


        /// <summary>
        /// Retrieves position information for the default position provider.
        /// </summary>
        Task<GeoPosition> GetPositionAsync(CancellationToken cancelToken);

        /// <summary>
        /// Retrieves position information for the default position provider.
        /// </summary>
        Task<GeoPosition> GetPositionAsync(CancellationToken cancelToken, bool includeHeading);

        /// <summary>
        /// Retrieves position information for the default position provider.
        /// </summary>
        Task<GeoPosition> GetPositionAsync(int timeout, CancellationToken cancelToken);

        /// <summary>
        /// Retrives position information for the default position provider.
        /// </summary>
        Task<GeoPosition> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading);

        /// <summary>
        /// Starts delivering updates through PositionChanged and PositionError. IsListening then
        /// reports true.
        /// </summary>
        void StartListening(uint minTime, double minDistance);

        /// <summary>
        /// Same as above, and also asks for heading when includeHeading is set.
        /// </summary>
        void StartListening(uint minTime, double minDistance, bool includeHeading);

        /// <summary>
        /// Stops the listener that StartListening began.
        /// </summary>
        void StopListening();
    }
}
