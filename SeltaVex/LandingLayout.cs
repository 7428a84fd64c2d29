/*
 * Lays out the landing screen by hand: a logo, login and continue buttons, a language selector and
 * a centred loader. Each is sized as a fraction of the available width and height. Positions are
 * recomputed only when the bounds change, and the button texts can be refreshed after a language
 * switch.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class LandingLayout : AbsoluteLayout
    {
        /// <summary>
        /// Bounds from the last layout pass that placed the children; all start at 0, so a first
        /// pass with zero bounds places nothing.
        /// </summary>
        double prevX, prevY, prevWidth, prevHeight;

        readonly Image logo;
        readonly ActivityIndicator loader;
        public readonly Button LoginButton;
        public readonly Button ContinueButton;
        public SelectLanguageView selectLanguage;

        public LandingLayout()
        {
            BackgroundColor = Colours.LandingBackgroundColour;

            logo = new Image()
            {
                Source = ImageSource.FromResource(Images.LogoSource),
                Aspect = Aspect.AspectFit,
            };

            selectLanguage = new SelectLanguageView();

            LoginButton = new Button
            {
                Text = Strings.LogIn.ToUpper(),
                TextColor = Colours.TextColourOnPrimaryBg,
                BackgroundColor = Colours.ButtonBackgroundColour,
                BorderWidth = 1,
                BorderColor = Colours.ButtonBackgroundColour,
                BorderRadius = 5
            };

            ContinueButton = new Button
            {
                Text = Strings.Continue,
                TextColor = Colours.ButtonBackgroundColour,
                BackgroundColor = Color.Transparent,
                BorderWidth = 1.5,
                BorderColor = Colours.ButtonBackgroundColour,
                BorderRadius = 5
            };

            loader = new ActivityIndicator();
            // Kept disabled and not running until StartLoader.
            loader.IsEnabled = false;

            Children.Add(logo);
            Children.Add(loader);
            Children.Add(LoginButton);
            Children.Add(ContinueButton);
            Children.Add(selectLanguage);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // Double.Epsilon is the smallest positive double, so repositioning is skipped only
            // when every bound is exactly unchanged.
            if (Math.Abs(x - prevX) < Double.Epsilon &&
                Math.Abs(y - prevY) < Double.Epsilon &&
                Math.Abs(width - prevWidth) < Double.Epsilon &&
                Math.Abs(height - prevHeight) < Double.Epsilon)
            {
                return;
            }

            prevX = x;
            prevY = y;
            prevWidth = width;
            prevHeight = height;

            // For width 400 and height 800: children are 308 wide, the logo is 280 tall and the
            // loader is 40 square.
            var childWidth = width * 0.77;
            var childHeight = height * 0.35;
            var loaderHeight = width / 10;

            // Stays -1 on platforms other than Android and iOS, and is then used as the buttons'
            // height.
            var margin = -1d;
            // The language selector starts at 80% of the height, e.g. 640 for height 800, and
            // spans the full width.
            var languageButtonViewTop = height * 0.8;

            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    margin = height * 0.10;
                    break;
                case Device.iOS:
                    margin = height * 0.08;
                    break;
            }

            AbsoluteLayout.SetLayoutBounds(logo, new Rectangle((width - childWidth) / 2, 0, childWidth, childHeight));
            AbsoluteLayout.SetLayoutBounds(selectLanguage, new Rectangle(0, languageButtonViewTop, width, selectLanguage.LanguageButtonHeight));
            // Login sits right under the logo, centred and as tall as margin: for 400 by 800 on
            // Android that is x 46, y 280, 308 by 80.
            var loginBounds = new Rectangle((width - childWidth) / 2, childHeight, childWidth, margin);
            AbsoluteLayout.SetLayoutBounds(LoginButton, loginBounds);
            // Continue copies the login bounds, moved 10 units below its bottom, e.g. y 370 in the
            // example above.
            AbsoluteLayout.SetLayoutBounds(ContinueButton, new Rectangle(loginBounds.X, loginBounds.Bottom + 10, loginBounds.Width, loginBounds.Height));

            // Loader square centred on the layout: for 400 by 800 it is 40 square at 180, 380.
            AbsoluteLayout.SetLayoutBounds(loader, new Rectangle((width - loaderHeight) / 2, (height - loaderHeight) / 2, loaderHeight, loaderHeight));
        }

        public void ReloadStrings()
        {
            selectLanguage.ReloadStrings();
            // Same upper-casing as the constructor, so the login text stays in capitals after a
            // language change.
            LoginButton.Text = Strings.LogIn.ToUpper();
            ContinueButton.Text = Strings.Continue;
        }

        public void StartLoader()
        {
            loader.IsEnabled = true;
            loader.IsRunning = true;
        }

        public void StopLoader()
        {
            loader.IsEnabled = false;
            loader.IsRunning = false;
        }
    }
}
