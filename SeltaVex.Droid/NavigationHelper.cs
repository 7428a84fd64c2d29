/*
 * Opens a chooser of apps that can show a geo link to the given point.
 */
using System.Globalization;
using Android.Content;
using Xamarin.Forms;

[assembly: Dependency(typeof(SeltaVex.Droid.NavigationHelper))]

namespace SeltaVex.Droid
{
    // Lets the user pick a navigation app for the place
    public class NavigationHelper : INavigationHelper
    {
        public void Navigate(double lat, double lon)
        {
            // InvariantCulture keeps the decimal point, giving geo:52.5,13.4?q=52.5,13.4 rather
            // than commas that would split the numbers.
            var uri = Android.Net.Uri.Parse(string.Format(CultureInfo.InvariantCulture, "geo:{0},{1}?q={0},{1}", lat, lon));
            var intent = new Intent(Intent.ActionView, uri);
            MainActivity.Current.StartActivity(Intent.CreateChooser(intent, Strings.ChooseNavigatingApp));
        }
    }
}
