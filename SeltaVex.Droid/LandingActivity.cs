using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SeltaVex.Droid;
using Xamarin.Forms.Platform.Android;
using Android.Graphics;
using Android.Views;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;

namespace SeltaVex.Droid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LandingActivity : Activity
    {
        Button loginButton;
        Button continueButton;
        Button estButton;
        Button engButton;
        ImageView logo;
        ProgressBar loader;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The theme has to be set before SetContentView, or the layout inflates with the
            // manifest theme.
            SetTheme(Marathon.Current);

            SetContentView(Resource.Layout.activity_landing);

            // Set theme colours
            FindViewById(Android.Resource.Id.Content).SetBackgroundColor(Colours.LandingBackgroundColour.ToAndroid());

            logo = FindViewById<ImageView>(Resource.Id.logo);
            logo.SetImageResource(GetLogoResource());

            // Backgrounds
            GradientDrawable primaryShape = new GradientDrawable();
            primaryShape.SetShape(ShapeType.Rectangle);
            // Corner radius and stroke width here are in pixels, not dp, so they look smaller on
            // denser screens.
            primaryShape.SetCornerRadius(5);
            primaryShape.SetColor(Colours.ButtonBackgroundColour.ToAndroid());

            loginButton = FindViewById<Button>(Resource.Id.loginButton);
            loginButton.Text = Strings.LogIn.ToUpperInvariant();
            loginButton.SetTextColor(Colours.TextColourOnPrimaryBg.ToAndroid());
            loginButton.SetBackground(primaryShape);

            GradientDrawable secondaryShape = new GradientDrawable();
            secondaryShape.SetShape(ShapeType.Rectangle);
            secondaryShape.SetStroke(2, Colours.ButtonBackgroundColour.ToAndroid());
            secondaryShape.SetCornerRadius(5);
            secondaryShape.SetColor(Android.Graphics.Color.Transparent);

            continueButton = FindViewById<Button>(Resource.Id.continueButton);
            continueButton.Text = Strings.Continue.ToUpperInvariant();
            continueButton.SetTextColor(Colours.ButtonBackgroundColour.ToAndroid());
            continueButton.SetBackground(secondaryShape);

            loader = FindViewById<ProgressBar>(Resource.Id.progressBar);

            // The Est and Eng toggles get their text and colours only from OnLanguageChanged.
            estButton = FindViewById<Button>(Resource.Id.stButton);
            engButton = FindViewById<Button>(Resource.Id.enButton);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Attached here and detached in OnPause, so each handler is attached once per resume
            // and a paused screen gets no language events.
            loginButton.Click += Login;
            continueButton.Click += Continue;
            estButton.Click += LoadEst;
            engButton.Click += LoadEng;

            Language.LanguageChanged += OnLanguageChanged;

            // The language may have changed while this screen was paused, so the labels are
            // refreshed on every resume.
            OnLanguageChanged();
        }

        protected override void OnPause()
        {
            base.OnPause();

            loginButton.Click -= Login;
            continueButton.Click -= Continue;
            estButton.Click -= LoadEst;
            engButton.Click -= LoadEng;

            Language.LanguageChanged -= OnLanguageChanged;
        }

        public void SetTheme(MarathonType type)
        {
            ThemeHelper.SetTheme(this, type);
        }

        void OnLanguageChanged()
        {
            loginButton.Text = Strings.LogIn.ToUpperInvariant();
            continueButton.Text = Strings.Continue.ToUpperInvariant();

            // Any other language value leaves the toggles as they were.
            if (Language.SelectedLanguage == LanguageValue.Est)
            {
                // Set Est bolded
                SpannableString text = new SpannableString("EST");
                // Bold over the whole label; default(SpanTypes) passes no span flags.
                text.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, text.Length(), default(SpanTypes));
                estButton.TextFormatted = text;
                estButton.SetTextColor(Colours.TextColourOnLightBg.ToAndroid());

                // Set Eng not bolded
                text = new SpannableString("ENG");
                text.SetSpan(new StyleSpan(TypefaceStyle.Normal), 0, text.Length(), default(SpanTypes));
                engButton.TextFormatted = text;
                engButton.SetTextColor(Colours.TextColourInactive.ToAndroid());
            }
            else if (Language.SelectedLanguage == LanguageValue.Eng)
            {
                // Set Eng bolded
                SpannableString text = new SpannableString("ENG");
                text.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, text.Length(), default(SpanTypes));
                engButton.TextFormatted = text;
                engButton.SetTextColor(Colours.TextColourOnLightBg.ToAndroid());

                // Set Est not bolded
                text = new SpannableString("EST");
                text.SetSpan(new StyleSpan(TypefaceStyle.Normal), 0, text.Length(), default(SpanTypes));
                estButton.TextFormatted = text;
                estButton.SetTextColor(Colours.TextColourInactive.ToAndroid());
            }
        }

        void Login(object sender, EventArgs e)
        {
            StartActivity(typeof(LoginActivity));
        }

        /// <summary>
        /// StartActivities returns without waiting for the launch, so the loader and disabled
        /// buttons last only until the restore below, and the screen is usable again when the user
        /// comes back.
        /// </summary>
        void Continue(object sender, EventArgs e)
        {
            loader.Visibility = ViewStates.Visible;
            loginButton.Text = string.Empty;
            loginButton.Enabled = false;
            continueButton.Text = string.Empty;
            continueButton.Enabled = false;
            estButton.Enabled = false;
            engButton.Enabled = false;

            var loginIntent = new Intent(this, typeof(LoginActivity));
            var mainIntent = new Intent(this, typeof(MainActivity));
            // Launched in this order, main is on top and back from it leads to the login screen.
            StartActivities(new Intent[] { loginIntent, mainIntent });

            loader.Visibility = ViewStates.Invisible;
            loginButton.Text = Strings.LogIn.ToUpperInvariant();
            loginButton.Enabled = true;
            continueButton.Text = Strings.Continue.ToUpperInvariant();
            continueButton.Enabled = true;
            estButton.Enabled = true;
            engButton.Enabled = true;
        }

        void LoadEst(object sender, EventArgs e)
        {
            Language.LoadLanguage(LanguageValue.Est);
        }

        void LoadEng(object sender, EventArgs e)
        {
            Language.LoadLanguage(LanguageValue.Eng);
        }

        private int GetLogoResource()
        {
            switch (Marathon.Current)
            {
                case MarathonType.SeltaVex: return Resource.Drawable.SeltaVexLogo;
                case MarathonType.CalreLin: return Resource.Drawable.CalreLinLogo;
                case MarathonType.LannoBex: return Resource.Drawable.LannoBexLogo;
                // A marathon without a logo here gets resource 0, which is no drawable.
                default: return 0;
            }
        }
    }
}
