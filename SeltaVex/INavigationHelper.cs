/*
 * Platform hook that navigates to a latitude and longitude.
 */
namespace SeltaVex
{
    public interface INavigationHelper
    {
        void Navigate(double lat, double lon);
    }
}
