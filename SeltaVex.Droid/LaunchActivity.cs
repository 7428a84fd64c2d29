/*
 * Launcher activity that prepares the shared resources, then hands over to the landing screen or
 * the main screen and closes itself.
 */
using Android.App;
using Android.OS;

namespace SeltaVex.Droid
{
    [Activity(Label = "SeltaVex", Icon = "@mipmap/icon", Theme = "@style/SeltaVexTheme", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LaunchActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The set-up App skips on Android, done before any screen reads it
            Language.Init();
            Colours.SwitchTo(Marathon.Current);
            Directions.SwitchTo(Marathon.Current);
            Images.SwitchTo(Marathon.Current);
            MapLocations.SwitchTo(Marathon.Current);
            MapRoutes.SwitchTo(Marathon.Current);
            Sponsors.SwitchTo(Marathon.Current);

            // A stored PersonId of 0 opens the landing screen and any other value the main one;
            // Finish drops this activity so Back does not return to it.
            StartActivity(SettingsManager.PersonId == 0 ? typeof(LandingActivity) : typeof(MainActivity));
            Finish();
        }
    }
}
