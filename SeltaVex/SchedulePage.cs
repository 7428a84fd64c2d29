/*
 * Page showing the schedule layout. It retitles itself and refreshes the layout's language
 * whenever it appears or the language changes. Tapping the disclaimer opens a program web page
 * chosen by the selected language.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class SchedulePage : ContentPage
    {
        ScheduleLayout contentView;

        public SchedulePage()
        {
            Content = contentView = new ScheduleLayout();

            // Init runs once, here; later appearances only refresh the strings.
            contentView.Init();
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            UpdateStrings();

            Language.LanguageChanged += OnLanguageChanged;
            contentView.DisclaimerClicked += OnDisclaimerClicked;
        }

        protected override void OnDisappearing()
        {
            // Handlers are removed before the base call, mirroring OnAppearing, so a hidden page
            // neither retitles itself nor opens links.
            Language.LanguageChanged -= OnLanguageChanged;
            contentView.DisclaimerClicked -= OnDisclaimerClicked;

            base.OnDisappearing();
        }

        void UpdateStrings()
        {
            Title = Strings.ScheduleTitle;

            contentView.UpdateLanguage();
        }

        void OnLanguageChanged()
        {
            UpdateStrings();
        }

        void OnDisclaimerClicked()
        {
            if (Language.SelectedLanguage == LanguageValue.Est)
            {
                Device.OpenUri(new Uri("https://www.seltavex.example/et/yritused/suusamaraton/45/programm/"));
            }
            else if (Language.SelectedLanguage == LanguageValue.Eng)
            {
                Device.OpenUri(new Uri("https://www.seltavex.example/en/events/suusamaraton/45/program/"));
            }
            else
            {
                // Any LanguageValue besides Est and Eng has no page to open, so the tap throws.
                throw new MissingMemberException("Link not specified for selected language.");
            }
        }
    }
}
