/*
 * Shows the event map, lets the user choose participants to track, and polls their positions every
 * five seconds to move their coloured pins. TrackedParticipants and SelectedMapLocations are
 * static, so they are shared by every MapPage instance. OnAppearing subscribes all handlers and
 * starts tracking, and OnDisappearing undoes both. Adding or removing a tracked participant
 * restarts tracking and rebuilds the list of participants still available to add. The right
 * toolbar icon follows whichever overlay is open, and HideOverlays closes one layer per call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class MapPage : ContentPage
	{
		public static List<MapLocation> SelectedMapLocations;
		/// <summary>
		/// Each entry's TrackOrder, chosen in NewParticipantSelected from 1 to 5, selects its pin
		/// colour through ValueUtils.GetParticipantColoredPin.
		/// </summary>
		public static ObservableCollection<Participant> TrackedParticipants = new ObservableCollection<Participant> ();
		readonly MapLayout contentView;
		bool tracking;
		ToolbarItem rightToolbarItem;
		CancellationTokenSource cts;
		/// <summary>
		/// True while UserLocationSelected awaits the permission request, so an OnAppearing during
		/// that time does not move the map back to the route or saved region.
		/// </summary>
		bool fromRequestPermission;
		LanguageValue currentLanguage;
		/// <summary>
		/// Static so only one Device timer runs across instances; it is cleared by the tick that
		/// finds tracking false.
		/// </summary>
		static bool trackingTimerStarted;
		volatile bool showingDialog;

		/// <summary>
		/// Static so InvokeLocationPermissionGranted can reach every subscribed page instance
		/// without holding a reference to it.
		/// </summary>
		static event EventHandler LocationPermissionGranted;

		public MapPage ()
		{
			// A copy, so changing the selection does not change MapLocations.List.
			SelectedMapLocations = new List<MapLocation>(MapLocations.List);
			Content = contentView = new MapLayout ();
			rightToolbarItem = new ToolbarItem () { Icon = ImageSource.FromFile ("ic_person_pin_circle_white.png") as FileImageSource };
			ToolbarItems.Add (rightToolbarItem);
			UpdateStrings ();
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			UpdateLanguage ();
			Language.LanguageChanged += OnLanguageChanged;
			rightToolbarItem.Clicked += ToggleRightItem;
			TrackedParticipants.CollectionChanged += TrackedParticipantsChanged;
			contentView.OpenButton.TouchUpInside += OpenButtonPressed;
			contentView.UserLocationButton.TouchUpInside += UserLocationSelected;
			contentView.MapSymbolsButton.TouchUpInside += OpenMapSymbols;
			contentView.ButtonContainer.Clicked += ButtonContainerClicked;
			contentView.ParticipantsOverlay.ItemSelected += NewParticipantSelected;
			contentView.TrackedContestantsContainer.ParticipantSelected += TrackParticipantSelected;
			contentView.TrackedContestantsContainer.ParticipantRemoved += TrackParticipantRemoved;
			contentView.TrackedContestantsContainer.AddParticipantClicked += AddParticipantSelected;
			contentView.RouteChanged += OnRouteChanged;
			LocationPermissionGranted += OnLocationPermissionGranted;
			Participants.Changed += ParticipantsListChanged;
			// OnDisappearing removed these handlers, so they are added back here. Writing the same
			// object back raises a Replace change, which TrackedParticipantsChanged handles
			// without restarting tracking.
			for(int i = 0; i < TrackedParticipants.Count; i++)
			{
				var tracked = TrackedParticipants [i];
				tracked.PositionChanged += OnPositionChanged;
				TrackedParticipants [i] = tracked;
			}
			if (!fromRequestPermission)
			{
				// NaN in either coordinate of the saved span is taken to mean no region has been
				// saved yet.
				if (double.IsNaN (SettingsManager.MapSpan.Center.Latitude) || double.IsNaN (SettingsManager.MapSpan.Center.Longitude))
				{
					// We don't have a previously saved region (probably first start), so move to start
					contentView.RouteSelected (1, true, true);
				}
				else
				{
					// We have a previously saved region, move to that without animating
					contentView.RouteSelected (1, false, false);
					contentView.Map.MoveToRegion (SettingsManager.MapSpan);
				}
			}
			contentView.Map.MapPositionChanged += SaveVisibleRegion;
			UpdateParticipantsOverlay ();
			StartTrackingParticipants ();
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();
			Language.LanguageChanged -= OnLanguageChanged;
			rightToolbarItem.Clicked -= ToggleRightItem;
			TrackedParticipants.CollectionChanged -= TrackedParticipantsChanged;
			contentView.OpenButton.TouchUpInside -= OpenButtonPressed;
			contentView.UserLocationButton.TouchUpInside -= UserLocationSelected;
			contentView.MapSymbolsButton.TouchUpInside -= OpenMapSymbols;
			contentView.ButtonContainer.Clicked -= ButtonContainerClicked;
			contentView.ParticipantsOverlay.ItemSelected -= NewParticipantSelected;
			contentView.TrackedContestantsContainer.ParticipantSelected -= TrackParticipantSelected;
			contentView.TrackedContestantsContainer.ParticipantRemoved -= TrackParticipantRemoved;
			contentView.TrackedContestantsContainer.AddParticipantClicked -= AddParticipantSelected;
			contentView.RouteChanged -= OnRouteChanged;
			LocationPermissionGranted -= OnLocationPermissionGranted;
			Participants.Changed -= ParticipantsListChanged;
			for (int i = 0; i < TrackedParticipants.Count; i++)
			{
				TrackedParticipants [i].PositionChanged -= OnPositionChanged;
			}
			contentView.Map.MapPositionChanged -= SaveVisibleRegion;
			StopTrackingParticipants ();
		}

		/// <summary>
		/// Closes one layer per call: the participant picker before the tracked container, then the
		/// map button overlays. Returns false only when nothing was open.
		/// </summary>
		public bool HideOverlays()
		{
			if (contentView.TrackedContestantsContainer.Visible)
			{
				if (contentView.ParticipantsOverlay.IsVisible)
				{
					SwitchRightIcon (RightIconType.TrackParticipants);
					contentView.ParticipantsOverlay.IsVisible = false;
				}
				else
				{
					contentView.TrackedContestantsContainer.Hide ();
				}
				return true;
			}
			if (contentView.ButtonContainer.IsVisible)
			{
				HideAllMapButtonOverlays ();
				return true;
			}
			return false;
		}

		void HideAllMapButtonOverlays()
		{
			SwitchRightIcon (RightIconType.TrackParticipants);
			if (contentView.MapSymbolsVisible)
			{
				contentView.HideMapSymbolsOverlay ();
			}
			if (contentView.ButtonContainer.IsVisible)
			{
				// Pressing the open button will close the list and any other overlay
				contentView.OpenButton.InvokeTouchUpInside ();
			}
		}

		public static void InvokeLocationPermissionGranted()
		{
			LocationPermissionGranted?.Invoke (null, EventArgs.Empty);
		}

		/// <summary>
		/// The Device timer keeps running until its next tick sees tracking false and returns
		/// false.
		/// </summary>
		public void StopTrackingParticipants()
		{
			tracking = false;
			if (cts != null)
			{
				cts.Cancel ();
			}
		}

		/// <summary>
		/// Polls once straight away, then every five seconds. Because trackingTimerStarted stays
		/// true after a Stop until the next tick, a Stop followed by Start within that gap reuses
		/// the running timer.
		/// </summary>
		public void StartTrackingParticipants()
		{
			tracking = true;
			cts = new CancellationTokenSource ();
			TrackingTickPassed ();
			if (!trackingTimerStarted)
			{
				trackingTimerStarted = true;
				Device.StartTimer (TimeSpan.FromSeconds (5), TrackingTickPassed);
			}
		}

		/// <summary>
		/// Device.StartTimer repeats while this returns true. Returning false ends the timer, and
		/// clearing the flag lets the next Start create a new one. UpdateParticipants is not
		/// awaited, so the tick returns before the network reply arrives.
		/// </summary>
		bool TrackingTickPassed()
		{
			if (tracking)
			{
				// ToList takes a snapshot, so changes to the collection while the request is
				// pending do not affect the ids sent.
				UpdateParticipants (TrackedParticipants.ToList ());
			}
			else
			{
				trackingTimerStarted = false;
			}
			return tracking;
		}

		async Task UpdateParticipants(List<Participant> participants)
		{
			if (participants.Count > 0)
			{
				var ids = new List<int> ();
				foreach (var participant in participants)
				{
					ids.Add (participant.ParticipantId);
				}
				var trackedParticipants = await Networking.GetLocationsByIds (ids);
				if (trackedParticipants.Count > 0)
				{
					foreach (var participantData in trackedParticipants)
					{
						// Results are matched back by ParticipantId against the current
						// collection, so a participant removed while the request was pending is
						// skipped.
						var tracked = MapPage.TrackedParticipants.FirstOrDefault (p => p.ParticipantId == participantData.ParticipantId);
						if (tracked != null)
						{
							tracked.Latitude = participantData.Latitude;
							tracked.Longitude = participantData.Longitude;
							// Only raised while tracking is still on, so a reply arriving after
							// StopTrackingParticipants does not move pins.
							if (tracked.PositionChanged != null && tracking)
							{
								tracked.PositionChanged (tracked, EventArgs.Empty);
							}
						}
					}
					contentView.Map.InvokePinChanged ();
				}
			}
		}

		void TrackedParticipantsChanged (object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				// ObservableCollection.Remove removes one item per event, so only the first old
				// item is read. Pins are matched by the icon for its TrackOrder, so every pin with
				// that colour is removed.
				var participantData = (Participant)e.OldItems [0];
				var svg = ValueUtils.GetParticipantColoredPin (participantData.TrackOrder);

				contentView.Map.CustomPins.RemoveAll (p => p.IconSource == svg);
				contentView.Map.InvokePinChanged ();
			}
			else if (e.Action == NotifyCollectionChangedAction.Add)
			{
				foreach (Participant tracked in TrackedParticipants)
				{
					// In case the participant is already tracked subscribe again
					if (tracked.PositionChanged == null)
					{
						tracked.PositionChanged += OnPositionChanged;
					}
				}
			}
			contentView.TrackedContestantsContainer.Update ();
			// Hack to remove all pins with a changed color
			if (e.Action != NotifyCollectionChangedAction.Replace)
			{
				StopTrackingParticipants ();
				StartTrackingParticipants ();
			}
			UpdateParticipantsOverlay ();
		}

		/// <summary>
		/// Builds the addable list as all participants minus the tracked ones, matched by
		/// ParticipantId. If a tracked participant is not in the list, Find returns null and
		/// Remove(null) changes nothing.
		/// </summary>
		void UpdateParticipantsOverlay()
		{
			var newValue = new List<Participant> ();
			newValue.AddRange (Participants.List);
			foreach (var tracked in TrackedParticipants)
			{
				var found = newValue.Find (t => t.ParticipantId == tracked.ParticipantId);
				newValue.Remove (found);
			}
			contentView.ParticipantsOverlay.UpdateList (newValue);
		}

		void ToggleRightItem(object sender, EventArgs e)
		{
			KeyboardHelper.HideKeyboard ();
			// Priority order: an open picker is closed first, then the tracked container. With
			// neither open, map buttons are closed if shown, otherwise the tracked container is
			// opened.
			if (contentView.ParticipantsOverlay.IsVisible || contentView.TrackedContestantsContainer.Visible)
			{
				if (contentView.ParticipantsOverlay.IsVisible)
				{
					contentView.ParticipantsOverlay.IsVisible = false;
					SwitchRightIcon (RightIconType.TrackParticipants);
				}
				else
				{
					contentView.TrackedContestantsContainer.Hide ();
				}
			}
			else
			{
				if(contentView.ButtonContainer.IsVisible)
				{
					HideAllMapButtonOverlays ();
				}
				else
				{
					if (!contentView.TrackedContestantsContainer.Visible)
					{
						contentView.TrackedContestantsContainer.Show ();
					}
				}
			}
		}

		void OnLanguageChanged ()
		{
			UpdateLanguage ();
		}

		void SaveVisibleRegion()
		{
			// Without a visible region the span is saved with a fixed 1000 metre radius around the
			// map position.
			if (contentView.Map.VisibleRegion == null)
			{
				// This probably means the user tapped on the map, simply save the center's location without a radius
				SettingsManager.MapSpan = MapSpan.FromCenterAndRadius(contentView.Map.MapPosition, new Xamarin.Forms.Maps.Distance (1000));
			}
			else
			{
				SettingsManager.MapSpan = MapSpan.FromCenterAndRadius(contentView.Map.MapPosition, contentView.Map.VisibleRegion.Radius);
			}
		}

		void UpdateLanguage()
		{
			// Strings are rebuilt only when the selected language differs from the one last
			// applied.
			if (currentLanguage != Language.SelectedLanguage)
			{
				UpdateStrings ();
			}
		}

		void UpdateStrings()
		{
			currentLanguage = Language.SelectedLanguage;
			Title = Strings.MapTitle;

			// Participants
			contentView.UpdateStrings ();
		}

		async void UserLocationSelected(object sender, EventArgs e)
		{
			fromRequestPermission = true;
			var permissionResult = await PermissionUtils.GetLocationPermission (this);

			if(permissionResult)
			{
				InvokeLocationPermissionGranted ();

				// The map moves only when the user latitude differs from 90 and the longitude from
				// 91; otherwise it stays where it is.
				if (Math.Abs(contentView.Map.UserPosition.Latitude - 90) > double.Epsilon)
				{
					if (Math.Abs(contentView.Map.UserPosition.Longitude - 91) > double.Epsilon)
					{
						// Both coordinates are valid
						var position = new Position (contentView.Map.UserPosition.Latitude, contentView.Map.UserPosition.Longitude);
						// Keeps the current zoom when a visible region exists, otherwise uses a 1
						// km radius.
						var radius = contentView.Map.VisibleRegion?.Radius ?? Xamarin.Forms.Maps.Distance.FromKilometers (1);
						contentView.Map.MoveToRegion (MapSpan.FromCenterAndRadius (position, radius));
						contentView.OpenButton.InvokeTouchUpInside ();
					}
				}
			}
			fromRequestPermission = false;
		}

		void OpenMapSymbols(object sender, EventArgs e)
		{
			SwitchRightIcon (RightIconType.Check);
			contentView.ShowMapSymbolsOverlay ();
		}

		void OnPositionChanged (object sender, EventArgs e)
		{
			var participant = sender as Participant;
			if (participant != null)
			{
				var svg = ValueUtils.GetParticipantColoredPin (participant.TrackOrder);
				contentView.UpdatePin (new Position (participant.Latitude, participant.Longitude), svg);
			}
		}

		async void TrackParticipantSelected(object sender, ParticipantEventArgs e)
		{
			// Coordinates listed in LocationUtils.InvalidLatitudes or InvalidLongitudes are not
			// centred on; an alert is shown instead, at most one at a time.
			if (!LocationUtils.InvalidLatitudes.Contains (e.Participant.Latitude) && !LocationUtils.InvalidLongitudes.Contains (e.Participant.Longitude))
			{
				var position = new Position (e.Participant.Latitude, e.Participant.Longitude);
				var radius = contentView.Map.VisibleRegion?.Radius ?? Xamarin.Forms.Maps.Distance.FromKilometers (1);
				contentView.Map.MoveToRegion (MapSpan.FromCenterAndRadius (position, radius));
			}
			else
			{
				if (!showingDialog)
				{
					showingDialog = true;
					// This shouldn't really happen, since participants without a position shouldn't be trackable, but to be safe handle it here
					await DisplayAlert (string.Empty, Strings.NoUserBody, Strings.Close);
					showingDialog = false;
				}
			}
		}

		void TrackParticipantRemoved(object sender, ParticipantEventArgs e)
		{
			TrackedParticipants.Remove (e.Participant);
		}

		void OnLocationPermissionGranted(object sender, EventArgs e)
		{
			contentView.Map.IsShowingUser = true;
		}

		void OpenButtonPressed (object sender, EventArgs e)
		{
			if (contentView.OpenButton.Open)
			{
				if (contentView.TrackedContestantsContainer.Visible)
				{
					// Close the tracked participant overview
					ToggleRightItem (null, EventArgs.Empty);
				}
				contentView.ShowButtons ();
				SwitchRightIcon (RightIconType.Close);
			}
			else
			{
				contentView.HideButtons ();
				SwitchRightIcon (RightIconType.TrackParticipants);
			}
		}

		async void AddParticipantSelected(object sender, EventArgs e)
		{
			contentView.ParticipantsOverlay.IsVisible = true;
			SwitchRightIcon (RightIconType.Close);
			// Participants are only fetched when the list is empty, with the loader spinning while
			// the request is awaited.
			if (Participants.List.Count == 0)
			{
				contentView.ParticipantsOverlay.Loader.IsRunning = true;
				await NetworkingUtils.GetAllParticipants (this);
				contentView.ParticipantsOverlay.Loader.IsRunning = false;
			}
		}

		void OnRouteChanged(object sender, RouteEventArgs e)
		{
			// An empty long name leaves the previous title unchanged.
			if (!string.IsNullOrEmpty (e.Route.LongName))
			{
				Title = Strings.MapTitle + " (" + e.Route.LongName + ")";
			}
		}

		void NewParticipantSelected (object sender, SelectedItemChangedEventArgs e)
		{
			KeyboardHelper.HideKeyboard ();
			contentView.ParticipantsOverlay.IsVisible = false;
			var participant = (Participant)e.SelectedItem;
			// Selecting a participant who is already tracked only closes the picker and resets the
			// icon.
			if (TrackedParticipants.Contains (participant))
			{
				SwitchRightIcon (RightIconType.TrackParticipants);
			}
			else
			{
				SwitchRightIcon (RightIconType.TrackParticipants);
				// Find a valid order for the new Participant
				var newParticipant = participant;
				if (TrackedParticipants.Count == 0)
				{
					newParticipant.TrackOrder = 1;
				}
				else
				{
					// Takes the lowest free slot from 1 to 5. For example, with tracked orders {1,
					// 3} the new participant gets 2. If all five are taken, TrackOrder keeps its
					// previous value and the participant is still added.
					for (int i = 1; i <= 5; i++)
					{
						var found = false;
						foreach (var participantItem in TrackedParticipants)
						{
							if (participantItem.TrackOrder == i)
							{
								found = true;
								break;
							}
						}
						if (!found)
						{
							newParticipant.TrackOrder = i;
							break;
						}
					}
				}
				TrackedParticipants.Add (newParticipant);
			}
		}

		void ButtonContainerClicked(object sender, EventArgs e)
		{
			contentView.OpenButton.InvokeTouchUpInside ();
		}

		void ParticipantsListChanged(object sender, EventArgs e)
		{
			UpdateParticipantsOverlay ();
		}

		void SwitchRightIcon(RightIconType type)
		{
			// The item is taken out of ToolbarItems while its icon changes and added back
			// afterwards. A type not handled by the switch keeps the current icon.
			ToolbarItems.Remove (rightToolbarItem);
			switch (type)
			{
				case RightIconType.Check:
					rightToolbarItem.Icon = ImageSource.FromFile ("ic_check_white") as FileImageSource;
					break;
				case RightIconType.Close:
					rightToolbarItem.Icon = ImageSource.FromFile ("ic_close_white_item") as FileImageSource;
					break;
				case RightIconType.TrackParticipants:
					rightToolbarItem.Icon = ImageSource.FromFile ("ic_person_pin_circle_white") as FileImageSource;
					break;
			}
			ToolbarItems.Add (rightToolbarItem);
		}
	}
}
