/*
 * Shared location tracking. SetupLocator asks for permission and wires the platform geolocator
 * once; after that, start and stop messages switch continuous updates on and off. While tracking
 * is enabled, each position is posted as the current participant's location.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SeltaVex
{
	public static class LocationUtils
	{
		// 0 is what a participant without a position has, 181/91 is MarathonMap's unset user position
		public static readonly double[] InvalidLatitudes = { 0, 181 };
		public static readonly double[] InvalidLongitudes = { 0, 91 };

		/// <summary>
		/// A fixed subscriber object, because a static class has no instance to pass to
		/// MessagingCenter.
		/// </summary>
		static readonly object subscriber = new object ();
		static bool locatorReady;

		public static IGeolocator Locator { get; set; }

		public static bool EnabledByUser { get; private set; }

		public static event EventHandler TrackingChanged;

		/// <summary>
		/// Runs on first use of the class, so the messages are heard only after something has
		/// touched LocationUtils.
		/// </summary>
		static LocationUtils ()
		{
			MessagingCenter.Subscribe<LocationMessage> (subscriber, LocationMessage.StartCommand, message => StartTracking ());
			MessagingCenter.Subscribe<LocationMessage> (subscriber, LocationMessage.StopCommand, message => StopTracking ());
		}

		public static async Task SetupLocator (ContentPage page)
		{
			if (!await PermissionUtils.GetLocationPermission (page)) {
				await page.DisplayAlert (Strings.LocationRationaleTitle, Strings.AllLocationRationaleBody, "OK");
				return;
			}
			// The flag keeps a second call from adding the position handler twice.
			if (!locatorReady) {
				Locator.UpdateGeolocator ();
				Locator.PositionChanged += OnPositionChanged;
				locatorReady = true;
			}
		}

		static void StartTracking ()
		{
			// Start is ignored until SetupLocator has succeeded, and also while tracking is
			// already on.
			if (EnabledByUser || !locatorReady) {
				return;
			}
			EnabledByUser = true;
			// Updates come at most every 5000 ms and after 10 metres of movement.
			Locator.StartListening (5000, 10);
			TrackingChanged?.Invoke (null, EventArgs.Empty);
		}

		static void StopTracking ()
		{
			if (!EnabledByUser) {
				return;
			}
			EnabledByUser = false;
			Locator.StopListening ();
			TrackingChanged?.Invoke (null, EventArgs.Empty);
		}

		static async void OnPositionChanged (object sender, PositionEventArgs e)
		{
			// Positions arriving after tracking stops are not posted.
			if (EnabledByUser) {
				await Networking.PostUserLocation (new Participant {
					ParticipantId = SettingsManager.ParticipantId,
					Latitude = e.Position.Latitude,
					Longitude = e.Position.Longitude
				});
			}
		}
	}
}
