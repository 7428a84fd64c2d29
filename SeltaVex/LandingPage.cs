/*
 * Page hosting the landing layout. While visible it listens for language changes and button
 * clicks, and it drops those handlers again when it disappears. Language buttons load a language
 * by their text, Log in pushes the login page, and Continue asks the app to switch to its main
 * page.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class LandingPage : ContentPage
    {
        readonly LandingLayout contentView;

        public LandingPage()
        {
            contentView = new LandingLayout();

            Content = contentView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            contentView.ReloadStrings();

            // Each subscription here is undone in OnDisappearing; without that, every reappearance
            // would add another handler, and the static event would keep referencing this page.
            Language.LanguageChanged += OnLanguageChanged;

            foreach (var button in contentView.selectLanguage.Buttons)
            {
                button.Clicked += LoadLanguage;
            }

            contentView.LoginButton.Clicked += LogIn;
            contentView.ContinueButton.Clicked += Continue;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            Language.LanguageChanged -= OnLanguageChanged;

            foreach (var button in contentView.selectLanguage.Buttons)
            {
                button.Clicked -= LoadLanguage;
            }

            contentView.LoginButton.Clicked -= LogIn;
            contentView.ContinueButton.Clicked -= Continue;
        }

        void LoadLanguage(object sender, System.EventArgs e)
        {
            // Only the button texts "ENG" and "EST" load a language; any other text does nothing.
            switch ((sender as Button).Text)
            {
                case "ENG":
                    Language.LoadLanguage(LanguageValue.Eng);
                    break;
                case "EST":
                    Language.LoadLanguage(LanguageValue.Est);
                    break;
            }
        }

        void LogIn(object sender, System.EventArgs e)
        {
            Navigation.PushAsync(new LoginPage());
        }

        void Continue(object sender, System.EventArgs e)
        {
            // The loader is started before SwitchToMainPage and stopped after that call returns.
            contentView.StartLoader();

            (Application.Current as App).SwitchToMainPage();

            contentView.StopLoader();
        }

        void OnLanguageChanged()
        {
            contentView.ReloadStrings();
        }
    }
}
