/*
 * Shows the sponsors layout under a localized title. Only while the page is on screen does it
 * listen for language changes to refresh that title. The handler is removed on disappearing, so
 * the event stops calling into a hidden page.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class SponsorsPage : ContentPage
    {
        private SponsorsLayout contentView;

        public SponsorsPage()
        {
            Title = Strings.SponsorsTitle;
            Content = contentView = new SponsorsLayout();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Language.LanguageChanged += OnLanguageChanged;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Language.LanguageChanged -= OnLanguageChanged;
        }

        private void OnLanguageChanged()
        {
            Title = Strings.SponsorsTitle;
        }
    }
}
