/*
 * Native Android login screen that checks the two fields locally, posts the credentials and maps
 * the server's error text either onto the field it concerns or onto a network error dialog shown
 * one at a time. On success it stores the person's details in SettingsManager, fetches
 * participants when needed and replaces the whole task with MainActivity. Views are looked up once
 * in OnCreate. Texts and event handlers are set on every resume and the handlers are removed on
 * pause, so each handler is attached once while the screen is in front.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

namespace SeltaVex.Droid
{
    // The native login screen, with LoginPage's rules
    [Activity(Label = "SeltaVex", Theme = "@style/SeltaVexTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LoginActivity : Activity
    {
        /// <summary>
        /// Compared for exact equality with the response's Error; any other error text leads to the
        /// generic network dialog.
        /// </summary>
        const string userError = "Person not found";
        const string passwordError = "Password incorrect";

        TextView description;
        EditText username;
        TextView usernameErrorText;
        EditText password;
        TextView passwordErrorText;
        Button loginButton;
        ProgressBar loader;
        /// <summary>
        /// True while the network error dialog is open, so repeated failures do not stack dialogs;
        /// both OK and any dismissal reset it.
        /// </summary>
        bool showingErrorDialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_login);

            // Paints the activity's content root, behind the inflated layout.
            FindViewById(Android.Resource.Id.Content).SetBackgroundColor(Colours.LandingBackgroundColour.ToAndroid());

            description = FindViewById<TextView>(Resource.Id.description);
            username = FindViewById<EditText>(Resource.Id.username);
            usernameErrorText = FindViewById<TextView>(Resource.Id.usernameError);
            password = FindViewById<EditText>(Resource.Id.password);
            passwordErrorText = FindViewById<TextView>(Resource.Id.passwordError);
            loginButton = FindViewById<Button>(Resource.Id.loginButton);
            loader = FindViewById<ProgressBar>(Resource.Id.progressBar);

            description.SetTextColor(Colours.TextColourOnLightBg.ToAndroid());
            usernameErrorText.SetTextColor(Colours.ErrorUnderlineColour.ToAndroid());
            passwordErrorText.SetTextColor(Colours.ErrorUnderlineColour.ToAndroid());
            loginButton.SetTextColor(Colours.TextColourOnPrimaryBg.ToAndroid());
            loginButton.SetBackgroundColor(Colours.ButtonBackgroundColour.ToAndroid());
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Texts are read from Strings on every resume, so they follow a language change made
            // while this screen was paused.
            description.Text = Strings.LoginDescription;
            username.Hint = Strings.Username;
            password.Hint = Strings.Password;
            loginButton.Text = Strings.LogIn.ToUpperInvariant();

            loginButton.Click += Login;
            username.TextChanged += OnUsernameTextChanged;
            password.TextChanged += OnPasswordTextChanged;
            // The keyboard's action key on the password field submits, just as the button does.
            password.EditorAction += Login;
        }

        protected override void OnPause()
        {
            base.OnPause();

            loginButton.Click -= Login;
            username.TextChanged -= OnUsernameTextChanged;
            password.TextChanged -= OnPasswordTextChanged;
            password.EditorAction -= Login;
        }

        async void Login(object sender, EventArgs e)
        {
            // Showing the loader disables the button first, so taps during the request cannot post
            // twice.
            ShowLoader();
            // Both fields are checked before returning, so two empty fields show two errors at
            // once.
            var shouldHide = false;
            if (string.IsNullOrWhiteSpace(username.Text))
            {
                ShowError(usernameErrorText, Strings.UsernameFieldEmpty);
                shouldHide = true;
            }
            if (string.IsNullOrWhiteSpace(password.Text))
            {
                ShowError(passwordErrorText, Strings.PasswordFieldEmpty);
                shouldHide = true;
            }
            if (shouldHide)
            {
                HideLoader();
                return;
            }
            var response = await Networking.PostLogin(username.Text, password.Text);
            // A response with no error but also no Id still counts as a failed login.
            if (response.HasError || !response.Id.HasValue)
            {
                if (response.Error == userError)
                {
                    ShowError(usernameErrorText, Strings.UserNotFoundError);
                }
                else if (response.Error == passwordError)
                {
                    ShowError(passwordErrorText, Strings.PasswordIncorrectError);
                }
                else if (!showingErrorDialog)
                {
                    showingErrorDialog = true;
                    new AlertDialog.Builder(this)
                        .SetTitle(Strings.NetworkingFailedTitle)
                        .SetMessage(Strings.NetworkingFailedBody)
                        .SetPositiveButton("OK", (s, args) => showingErrorDialog = false)
                        .Show()
                        .DismissEvent += (s, args) => showingErrorDialog = false;
                }
                HideLoader();
                return;
            }
            // Stored only after a successful response; the Email setting receives whatever was
            // typed as the username.
            SettingsManager.LoggedIn = true;
            SettingsManager.PersonId = response.Id.Value;
            SettingsManager.Email = username.Text;
            SettingsManager.Password = password.Text;
            SettingsManager.FirstName = response.FirstName;
            SettingsManager.LastName = response.LastName;
            SettingsManager.Country = response.Country;

            // Participants are fetched only when none are loaded or no participant id is stored,
            // and the screen waits for this before leaving.
            if (Participants.List.Count == 0 || SettingsManager.ParticipantId == 0)
            {
                await NetworkingUtils.GetAllParticipants(null);
            }

            // NewTask with ClearTask empties the back stack, so Back from the main screen leaves
            // the app instead of returning to login.
            StartActivity(new Intent(this, typeof(MainActivity)).AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask));
            HideLoader();
        }

        void ShowLoader()
        {
            loader.Visibility = ViewStates.Visible;
            loginButton.Enabled = false;
        }

        void HideLoader()
        {
            loader.Visibility = ViewStates.Invisible;
            loginButton.Enabled = true;
        }

        static void ShowError(TextView error, string text)
        {
            error.Text = text;
            error.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Typing hides this field's error, which stays hidden until the next failed attempt.
        /// </summary>
        void OnUsernameTextChanged(object sender, EventArgs e)
        {
            usernameErrorText.Visibility = ViewStates.Gone;
        }

        void OnPasswordTextChanged(object sender, EventArgs e)
        {
            passwordErrorText.Visibility = ViewStates.Gone;
        }
    }
}
