/*
 * Shows the event list under a localized title and switches the app to the event the user picks.
 * The language and selection handlers are attached in OnAppearing and detached in OnDisappearing,
 * so the page reacts only while it is visible. Choosing a supported type that differs from
 * Marathon.Current clears the participants, switches Marathon and notifies App.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class EventsPage : ContentPage
    {
        EventsLayout contentView;

        public EventsPage()
        {
            Content = contentView = new EventsLayout ();

            // The title is set here because the language handler is attached only when the page
            // appears.
            UpdateStrings ();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Language.LanguageChanged += OnLanguageChanged;
            contentView.ItemSelected += OnEventSelected;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing ();
            Language.LanguageChanged -= OnLanguageChanged;
            contentView.ItemSelected -= OnEventSelected;
        }

        void OnLanguageChanged()
        {
            UpdateStrings ();
        }

        void OnEventSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var type = (MarathonType) e.SelectedItem;

            // Only SeltaVex, CalreLin and LannoBex respond to a tap. Taps on the other types are
            // ignored.
            if (type != MarathonType.SeltaVex && type != MarathonType.CalreLin
                && type != MarathonType.LannoBex)
            {
                return;
            }

            if (Marathon.Current != type)
            {
                // The participant list is cleared first so that entries from the previous event do
                // not carry over.
                Participants.List.Clear ();
                Marathon.SwitchTo (type);
                (Application.Current as App).UpdateEvent (type);
            }
        }

        void UpdateStrings()
        {
            Title = Strings.EventsTitle;
        }
    }
}
