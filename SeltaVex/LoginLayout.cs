/*
 * Forms login form laid out as a centred column: a description, the two text fields with an error
 * label under each, and a full-width button, with a loader centred over the screen. The page that
 * owns it reads the public fields and button, and drives the form through the loader and error
 * methods. Texts come from Strings and can be reloaded with UpdateLanguageValues.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class LoginLayout : AbsoluteLayout
    {
        readonly Label description;
        readonly Label usernameError;
        readonly Label passwordError;
        readonly ActivityIndicator loader;
        public readonly LoginTextField Username;
        public readonly LoginTextField Password;
        public readonly Button LoginButton;

        public LoginLayout()
        {
            BackgroundColor = Colours.LandingBackgroundColour;

            description = new Label
            {
                TextColor = Colours.TextColourOnLightBg,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            // The username is typed with the email keyboard.
            Username = new LoginTextField { Keyboard = Keyboard.Email };
            Password = new LoginTextField { IsPassword = true };

            // Error labels start hidden and appear only through the Show methods.
            usernameError = new Label { TextColor = Colours.ErrorUnderlineColour, FontSize = 12, IsVisible = false };
            passwordError = new Label { TextColor = Colours.ErrorUnderlineColour, FontSize = 12, IsVisible = false };

            LoginButton = new Button
            {
                TextColor = Colours.TextColourOnPrimaryBg,
                BackgroundColor = Colours.ButtonBackgroundColour,
                BorderWidth = 1,
                BorderColor = Colours.ButtonBackgroundColour,
                BorderRadius = 5
            };

            loader = new ActivityIndicator();
            // Starts disabled, so it shows nothing until ShowLoader.
            loader.IsEnabled = false;

            Children.Add(description);
            Children.Add(Username);
            Children.Add(usernameError);
            Children.Add(Password);
            Children.Add(passwordError);
            Children.Add(LoginButton);
            // Added last, so it is drawn above the other children.
            Children.Add(loader);

            UpdateLanguageValues();
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // Example: a width of 360 gives a column 277.2 wide starting at 41.4, and a loader 36
            // by 36.
            var childWidth = width * 0.77;
            var left = (width - childWidth) / 2;
            var fieldHeight = 48;
            var loaderHeight = width / 10;

            // Each row starts from the previous child's Bounds.Bottom, so the order of these calls
            // matters: description, username, its error, password, its error, button.
            AbsoluteLayout.SetLayoutBounds(description, new Rectangle(left, height * 0.05, childWidth, 60));
            AbsoluteLayout.SetLayoutBounds(Username, new Rectangle(left, description.Bounds.Bottom + 10, childWidth, fieldHeight));
            AbsoluteLayout.SetLayoutBounds(usernameError, new Rectangle(left, Username.Bounds.Bottom, childWidth, 20));
            AbsoluteLayout.SetLayoutBounds(Password, new Rectangle(left, usernameError.Bounds.Bottom, childWidth, fieldHeight));
            AbsoluteLayout.SetLayoutBounds(passwordError, new Rectangle(left, Password.Bounds.Bottom, childWidth, 20));
            AbsoluteLayout.SetLayoutBounds(LoginButton, new Rectangle(left, passwordError.Bounds.Bottom + 20, childWidth, fieldHeight));
            // The loader is a square a tenth of the width, centred on the whole layout rather than
            // on the column.
            AbsoluteLayout.SetLayoutBounds(loader, new Rectangle((width - loaderHeight) / 2, (height - loaderHeight) / 2, loaderHeight, loaderHeight));
        }

        public void UpdateLanguageValues()
        {
            description.Text = Strings.LoginDescription;
            Username.Placeholder = Strings.Username;
            Password.Placeholder = Strings.Password;
            LoginButton.Text = Strings.LogIn.ToUpper();
        }

        public void ShowLoader()
        {
            loader.IsEnabled = true;
            loader.IsRunning = true;
            // Disabling the button keeps a second login from starting while one is pending.
            LoginButton.IsEnabled = false;
        }

        public void HideLoader()
        {
            loader.IsEnabled = false;
            loader.IsRunning = false;
            LoginButton.IsEnabled = true;
        }

        public void ShowUsernameError(string error)
        {
            usernameError.Text = error;
            usernameError.IsVisible = true;
            // Both the label and the field's own error state are switched on, and the Hide methods
            // reverse both.
            Username.ShowError();
        }

        public void HideUsernameError()
        {
            usernameError.IsVisible = false;
            Username.HideError();
        }

        public void ShowPasswordError(string error)
        {
            passwordError.Text = error;
            passwordError.IsVisible = true;
            Password.ShowError();
        }

        public void HidePasswordError()
        {
            passwordError.IsVisible = false;
            Password.HideError();
        }
    }
}
