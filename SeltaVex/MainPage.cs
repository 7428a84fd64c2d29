/*
 * Runs the app's drawer navigation. Picking a menu item either runs that item's action or swaps
 * the detail area to a navigation page for the item's target type. GenerateNavPage builds each
 * navigation page once and caches it in a field, so a section that is visited again reuses its
 * stack. ResetPages clears most of that cache and rebuilds the menu. A back press closes an open
 * drawer first; after that, the map page is the place every other section falls back to.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex {
	public class MainPage : MasterDetailPage
	{
		/// <summary>
		/// ResetPages replaces this page. It then hooks ItemSelected on the new list, because the
		/// constructor's subscription belongs to the old instance.
		/// </summary>
		MasterPage masterPage;

		NavigationPage mapPage;
		NavigationPage schedulePage;
		NavigationPage directionsPage;
		NavigationPage participantsPage;
		NavigationPage sponsorsPage;
		NavigationPage eventsPage;

		public MainPage ()
		{
			masterPage = new MasterPage ();
			masterPage.ListView.ItemSelected += OnItemSelected;
			Master = masterPage;

			Detail = GenerateNavPage (typeof(MapPage));
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			masterPage.UpdateMenu ();
			masterPage.UpdateFooter ();
			// Hides the keyboard whenever the drawer opens or closes. OnDisappearing removes this
			// handler again.
			IsPresentedChanged += HideKeyboard;
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			IsPresented = false;
			IsPresentedChanged -= HideKeyboard;
		}

		/// <summary>
		/// Returning true marks the press as handled. Only a participant detail page hands the
		/// press on to the base MasterDetailPage handling.
		/// </summary>
		protected override bool OnBackButtonPressed ()
		{
			if (IsPresented) {
				IsPresented = false;
			} else {
				if (Detail.GetType () == typeof(NavigationPage)) {
					var navigation = (Detail as NavigationPage).Navigation;
					// The top of the detail stack is the page the user currently sees.
					var currentPage = navigation.NavigationStack [navigation.NavigationStack.Count - 1];
					if (currentPage.GetType () == typeof(MapPage)) {
						//request closing app
						bool overlaysClosed = (currentPage as MapPage).HideOverlays ();
						if (!overlaysClosed) {
							MessagingCenter.Send (new LoginMessage (), LoginMessage.Close);
						}
					} else if (currentPage.GetType () == typeof(ParticipantPage)) {
						return base.OnBackButtonPressed ();
					} else {
						//return to map page
						Detail = GenerateNavPage (typeof(MapPage));
					}
				}
			}

			return true;
		}

		void OnItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem == null) {
				return;
			}
			var item = (MasterPageItem)e.SelectedItem;
			// Clearing the selection lets the same item be picked again later. The null-selection
			// event this raises is ignored by the check at the top.
			masterPage.ListView.SelectedItem = null;

			// An item with an Action runs that action and leaves the drawer state alone. Otherwise
			// a non-null TargetType closes the drawer and swaps the detail page.
			if (item.Action != null) {
				item.Action ();
			} else if (item.TargetType != null) {
				IsPresented = false;

				//delay in milliseconds
				var delay = 0;
				// The swap waits 100 ms on iOS and 300 ms on Android after the drawer is told to
				// close. Other platforms keep a delay of 0.
				switch (Device.RuntimePlatform) {
				case Device.iOS:
					delay = 100;
					break;
				case Device.Android:
					delay = 300;
					break;
				}
				Device.StartTimer (TimeSpan.FromMilliseconds (delay), () => {
					Detail = GenerateNavPage (item.TargetType);
					// Returning false stops the timer, so the swap runs only once.
					return false;
				});
			}
		}

		/// <summary>
		/// Every branch follows the same pattern. The first request creates the NavigationPage with
		/// the current bar colours, and later requests return the cached page. Any other type
		/// throws NotImplementedException carrying the type name.
		/// </summary>
		NavigationPage GenerateNavPage (Type rootPageType)
		{
			if (rootPageType == typeof(MapPage)) {
				if (mapPage == null) {
					mapPage = new NavigationPage (new MapPage ()) {
						BarTextColor = Colours.TextColourOnPrimaryBg,
						BarBackgroundColor = Colours.ActionBarColour
					};
				}
				return mapPage;
			} else if (rootPageType == typeof(SchedulePage)) {
				if (schedulePage == null) {
					schedulePage = new NavigationPage (new SchedulePage ()) {
						BarTextColor = Colours.TextColourOnPrimaryBg,
						BarBackgroundColor = Colours.ActionBarColour
					};
				}
				return schedulePage;
			} else if (rootPageType == typeof(DirectionsPage)) {
				if (directionsPage == null) {
					directionsPage = new NavigationPage (new DirectionsPage ()) {
						BarTextColor = Colours.TextColourOnPrimaryBg,
						BarBackgroundColor = Colours.ActionBarColour
					};
				}
				return directionsPage;
			} else if (rootPageType == typeof(ParticipantsPage)) {
				if (participantsPage == null) {
					participantsPage = new NavigationPage (new ParticipantsPage ()) {
						BarTextColor = Colours.TextColourOnPrimaryBg,
						BarBackgroundColor = Colours.ActionBarColour
					};
				} else {
					// On a repeat visit, the cached root page is asked to fetch again.
					// FetchParticipants goes to the network only when Participants.List is empty.
					var rootPage = participantsPage.Navigation.NavigationStack [0] as ParticipantsPage;
					rootPage.FetchParticipants ();
				}
				return participantsPage;
			} else if (rootPageType == typeof(SponsorsPage)) {
				if (sponsorsPage == null) {
					sponsorsPage = new NavigationPage (new SponsorsPage ()) {
						BarTextColor = Colours.TextColourOnPrimaryBg,
						BarBackgroundColor = Colours.ActionBarColour
					};
				}
				return sponsorsPage;
			} else if (rootPageType == typeof(EventsPage)) {
				if (eventsPage == null) {
					eventsPage = new NavigationPage (new EventsPage ()) {
						BarTextColor = Colours.TextColourOnPrimaryBg,
						BarBackgroundColor = Colours.ActionBarColour
					};
				}
				return eventsPage;
			} else {
				throw new NotImplementedException (rootPageType.ToString ());
			}
		}

		public void SwitchToMapPage ()
		{
			Detail = GenerateNavPage (typeof(MapPage));
		}

		/// <summary>
		/// Switches the theme and colour tables to the given type, then repaints the cached events
		/// page's bar. The other cached pages keep the bar colours they were created with.
		/// </summary>
		public void UpdateEventColours (MarathonType type)
		{
			ThemeHelper.SwitchTo (type);
			Colours.SwitchTo (type);
			eventsPage.BarTextColor = Colours.TextColourOnPrimaryBg;
			eventsPage.BarBackgroundColor = Colours.ActionBarColour;
		}

		/// <summary>
		/// Drops every cached page except the events page, so the next GenerateNavPage call builds
		/// them fresh. The current Detail stays on screen until something replaces it.
		/// </summary>
		public void ResetPages ()
		{
			//reset all navigation pages
			mapPage = null;
			schedulePage = null;
			directionsPage = null;
			participantsPage = null;
			sponsorsPage = null;

			//reset data model
			Master = masterPage = new MasterPage ();
			masterPage.UpdateFooter ();
			masterPage.ListView.ItemSelected += OnItemSelected;
		}

		void HideKeyboard (object sender, EventArgs e)
		{
			KeyboardHelper.HideKeyboard ();
		}
	}
}
