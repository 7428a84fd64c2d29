/*
 * Android host for the Forms application. It records screen sizes, starts App with the device
 * geolocator, and turns messages from the shared code into activity changes and foreground service
 * calls. The most recently resumed instance is kept in Current for the platform helpers that need
 * a window.
 */
using Android.App;
using Android.Content;
using Android.OS;
using SeltaVex.Droid.Model.Background;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace SeltaVex.Droid
{
    [Activity(Label = "SeltaVex", Icon = "@mipmap/icon", Theme = "@style/SeltaVexTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : FormsAppCompatActivity
    {
        // The one on top, whose window the platform services act on
        internal static MainActivity Current { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var metrics = Resources.DisplayMetrics;
            // Width in density-independent units; for example, 1080 pixels at density 3 gives 360.
            Sizes.CalculatedRaw.ScreenWidth = metrics.WidthPixels / metrics.Density;
            Sizes.CalculatedRaw.StatusBarHeight = 24;
            Sizes.CalculatedRaw.ActionBarHeight = 56;

            // Forms must be initialised before LoadApplication creates App.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App(new Geolocator(this)));

            MessagingCenter.Subscribe<LoginMessage>(this, LoginMessage.Login, message => StartActivity(typeof(LoginActivity)));
            MessagingCenter.Subscribe<LoginMessage>(this, LoginMessage.Logout, message => StartActivity(new Intent(this, typeof(LandingActivity)).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask)));
            MessagingCenter.Subscribe<LoginMessage>(this, LoginMessage.Close, message => FinishAffinity());
            // LocationUtils subscribes to the same commands, so one message both starts tracking
            // and starts the service.
            MessagingCenter.Subscribe<LocationMessage>(this, LocationMessage.StartCommand, message => ForegroundService.Start(this));
            MessagingCenter.Subscribe<LocationMessage>(this, LocationMessage.StopCommand, message => ForegroundService.Stop(this));
        }

        protected override void OnResume()
        {
            // Set on every resume, so Current names the last instance brought to the front.
            Current = this;
            base.OnResume();
        }

        protected override void OnDestroy()
        {
            // Each subscription made in OnCreate is removed, so a destroyed activity receives no
            // more messages.
            MessagingCenter.Unsubscribe<LoginMessage>(this, LoginMessage.Login);
            MessagingCenter.Unsubscribe<LoginMessage>(this, LoginMessage.Logout);
            MessagingCenter.Unsubscribe<LoginMessage>(this, LoginMessage.Close);
            MessagingCenter.Unsubscribe<LocationMessage>(this, LocationMessage.StartCommand);
            MessagingCenter.Unsubscribe<LocationMessage>(this, LocationMessage.StopCommand);

            base.OnDestroy();
        }
    }
}
