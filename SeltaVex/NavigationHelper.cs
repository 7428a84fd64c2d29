/*
 * Passes a latitude and longitude to a platform INavigationHelper, which is fetched once from the
 * DependencyService and does the actual navigation.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public static class NavigationHelper
    {
        private static readonly INavigationHelper helper;

        static NavigationHelper()
        {
            helper = DependencyService.Get<INavigationHelper>(DependencyFetchTarget.NewInstance);
        }

        public static void Navigate(double lat, double lon)
        {
            helper.Navigate(lat, lon);
        }
    }
}
