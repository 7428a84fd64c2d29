/*
 * Launches the Facebook or Instagram app by its package name, or shows a long toast when the
 * package has no launch intent.
 */
using Android.Widget;
using Xamarin.Forms;

[assembly: Dependency(typeof(SeltaVex.Droid.SocialMediaHelper))]

namespace SeltaVex.Droid
{
    // Opens the marathon's social media app, or tells the user it isn't installed
    public class SocialMediaHelper : ISocialMediaHelper
    {
        const string FacebookPackage = "com.facebook.katana";
        const string InstagramPackage = "com.instagram.android";

        public void OpenExternalApp(ExternalAppType type)
        {
            var activity = MainActivity.Current;
            // Any type other than Facebook opens Instagram.
            var intent = activity.PackageManager.GetLaunchIntentForPackage(type == ExternalAppType.Facebook ? FacebookPackage : InstagramPackage);
            // Null when the package is not installed or has no launchable activity.
            if (intent == null)
            {
                Toast.MakeText(activity, Strings.AppNotInstalled, ToastLength.Long).Show();
                return;
            }
            activity.StartActivity(intent);
        }
    }
}
