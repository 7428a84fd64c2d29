/*
 * Two geolocation failure kinds: position unavailable and unauthorized.
 */
namespace SeltaVex
{
    public enum GeolocationError
    {
        PositionUnavailable,
        Unauthorized
    }
}
