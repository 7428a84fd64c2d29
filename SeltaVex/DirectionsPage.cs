/*
 * Shows a list of direction locations and, when one is picked, starts navigation to its latitude
 * and longitude. On iOS the page only sets its title when it appears. While visible, it listens
 * for language changes to refresh the directions data and list, and it handles item selection in
 * the layout. Both subscriptions are removed when the page disappears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SeltaVex {
	public class DirectionsPage : ContentPage
	{

		/// <summary>
		/// This is created only when the platform is not iOS, and every use of it sits behind the
		/// same platform check.
		/// </summary>
		readonly DirectionsLayout contentView;

		public DirectionsPage ()
		{
			if (Device.RuntimePlatform != Device.iOS) {
				Content = contentView = new DirectionsLayout ();
			}
		}

		protected override void OnAppearing ()
		{
			if (Device.RuntimePlatform != Device.iOS) {
				base.OnAppearing ();
				UpdateStrings ();

				Language.LanguageChanged += OnLanguageChanged;
				contentView.ItemSelected += GetDirectionsSelected;
			} else {
				Title = Strings.DirectionsTitle;
			}
		}

		protected override void OnDisappearing ()
		{
			if (Device.RuntimePlatform != Device.iOS) {
				base.OnDisappearing ();

				Language.LanguageChanged -= OnLanguageChanged;
				contentView.ItemSelected -= GetDirectionsSelected;
			}
		}

		void OnLanguageChanged ()
		{
			if (Device.RuntimePlatform != Device.iOS) {
				UpdateStrings ();
			}
		}

		void UpdateStrings ()
		{
			if (Device.RuntimePlatform != Device.iOS) {
				// The shared Directions data is refreshed first, so the list rebuilt on the next
				// line reads the updated values.
				Directions.UpdateLanguage ();
				contentView.UpdateList ();
			}
		}

		void GetDirectionsSelected (object sender, SelectedItemChangedEventArgs e)
		{
			if (Device.RuntimePlatform != Device.iOS) {
				var position = (e.SelectedItem as DirectionsLocation).Location;
				NavigationHelper.Navigate (position.Latitude, position.Longitude);
			}

		}
	}
}
