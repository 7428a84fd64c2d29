// Stand-in for an Android phone (the start with no option): the system around the Android head. It creates the head's
// MainLauncher activity and runs the back stack and lifecycle, services, notifications, dialogs, toasts and the `gps` fixes;
// it makes the renderers the head exports for the elements it shows, delivers taps to them as touches and shows their map.
// Like Android's, its work on activities and services is posted to the main loop and done after the app's call returns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Locations;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

namespace Phone
{
	public class AndroidPhone : Phone, ISystemServer
	{
		// An activity in the back stack; made from its intent when it first comes to the top.
		class Record
		{
			public Intent Intent;
			public Activity Activity;
			public bool Resumed;
		}

		readonly List<Record> stack = new List<Record> ();
		readonly Dictionary<Type, Service> services = new Dictionary<Type, Service> ();
		readonly Context system = new Context ();
		readonly ConditionalWeakTable<Xamarin.Forms.VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<Xamarin.Forms.VisualElement, IVisualElementRenderer> ();
		int startId;

		Activity Top => stack.LastOrDefault ()?.Activity;
		NotificationManager Notifications => (NotificationManager)system.GetSystemService (Context.NotificationService);

		protected override void Launch ()
		{
			SystemServer.Current = this;
			var sharedMap = Screen.MapDescriber;
			Screen.TapHandler = button => RendererOf (button) is IVisualElementRenderer renderer ? () => Touch (renderer.View, button) : button.SendClicked;
			Screen.MapDescriber = map => RendererOf (map)?.View is MapView view ? DescribeMap (view.Map, Top.Resources) : sharedMap (map);
			var locations = (LocationManager)system.GetSystemService (Context.LocationService);
			Geolocator.Moved += position => locations.SetTestProviderLocation (LocationManager.GpsProvider, new Location (LocationManager.GpsProvider) {
				Latitude = position.Latitude, Longitude = position.Longitude, Accuracy = (float)position.Accuracy,
				Time = position.Timestamp.ToUnixTimeMilliseconds ()
			});
			var launcher = Assembly.Load ("SeltaVex.Droid").GetTypes ().Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			StartActivities (new [] { new Intent (system, launcher) });
		}

		public void StartActivities (Intent [] intents)
		{
			// Another app's activity (none is installed but the system's chooser): shown as a notice.
			foreach (var intent in intents.Where (i => i.Component == null))
				Notices.Add (intent.Action == Intent.ActionChooser ? $"chooser \"{intent.Title}\" for {intent.Target.Action} {intent.Target.Data}" : $"no app for {intent.Action} {intent.Data}");
			intents = intents.Where (i => i.Component != null).ToArray ();
			if (intents.Length == 0)
				return;
			// The old top is only paused here; Android also stops it once the new activity shows.
			Loop.BeginInvokeOnMainThread (() => {
				if (intents.Any (i => i.Flags.HasFlag (ActivityFlags.ClearTask)))
					foreach (var record in stack.ToList ())
						Destroy (record);
				else
					Pause (stack.LastOrDefault ());
				stack.AddRange (intents.Select (i => new Record { Intent = i }));
				ShowTop ();
			});
		}

		public void Finish (Activity activity, bool withTheOnesBelow)
		{
			Loop.BeginInvokeOnMainThread (() => {
				var index = stack.FindIndex (r => r.Activity == activity);
				if (index < 0)
					return;
				// The finished activity is destroyed before the one below resumes. Android resumes
				// that one first, then stops and destroys the finished one.
				foreach (var record in stack.Take (index + 1).Where (r => withTheOnesBelow || r.Activity == activity).ToList ())
					Destroy (record);
				ShowTop ();
			});
		}

		void Pause (Record record)
		{
			if (record == null || !record.Resumed)
				return;
			record.Resumed = false;
			record.Activity.PerformPause ();
		}

		void Destroy (Record record)
		{
			stack.Remove (record);
			Pause (record);
			record.Activity?.PerformDestroy ();
		}

		// The top of the back stack comes to the user: made and created if it wasn't, then resumed. None left: the app is closed.
		void ShowTop ()
		{
			var record = stack.LastOrDefault ();
			if (record == null)
			{
				Closed = true;
				return;
			}
			if (record.Activity == null)
			{
				var activity = record.Activity = (Activity)Activator.CreateInstance (record.Intent.Component);
				var theme = record.Intent.Component.GetCustomAttribute<ActivityAttribute> ()?.Theme;
				if (theme != null)
					activity.SetTheme (activity.Resources.GetIdentifier (theme.Substring (theme.IndexOf ('/') + 1), "style", null));
				activity.PerformCreate (null);
			}
			if (record.Resumed || record.Activity.IsFinishing || stack.LastOrDefault () != record)
				return;
			record.Resumed = true;
			record.Activity.PerformResume ();
		}

		public void StartService (Intent service)
		{
			Loop.BeginInvokeOnMainThread (() => {
				if (!services.TryGetValue (service.Component, out var running))
				{
					services [service.Component] = running = (Service)Activator.CreateInstance (service.Component);
					running.OnCreate ();
				}
				// One start-id counter serves every service here; Android counts start ids per
				// service.
				running.OnStartCommand (service, default (StartCommandFlags), ++startId);
			});
		}

		public bool StopService (Intent service)
		{
			var running = services.ContainsKey (service.Component);
			Loop.BeginInvokeOnMainThread (() => {
				if (!services.Remove (service.Component, out var stopped))
					return;
				stopped.OnDestroy ();
				if (stopped.ForegroundId != 0)
					Notifications.Cancel (stopped.ForegroundId);
			});
			return running;
		}

		// An open dialog takes the back key: it is cancelled, and the activity under it stays.
		public override void Back ()
		{
			var dialog = AlertDialog.Open.LastOrDefault ();
			if (dialog != null)
				dialog.Dismiss ();
			else
				Top?.OnBackPressed ();
		}

		public override void Menu ()
		{
			if ((Top as FormsAppCompatActivity)?.FormsApplication?.MainPage is Xamarin.Forms.MasterDetailPage page)
				page.IsPresented = !page.IsPresented;
		}

		protected override void Draw (Screen screen)
		{
			var activity = Top;
			if (activity == null)
				return;
			screen.Add ($"activity {activity.GetType ().Name} theme {activity.Resources.GetResourceEntryName (activity.ThemeResId) ?? "none"}, status bar {StatusBar (activity)}");
			var page = (activity as FormsAppCompatActivity)?.FormsApplication?.MainPage;
			if (page != null)
				screen.AddPage (page);
			else
				foreach (var view in activity.Views.Where (v => v.Visibility == ViewStates.Visible))
					AddView (screen, activity.Resources, view);
			foreach (var dialog in AlertDialog.Open.ToList ())
			{
				screen.Add ($"alert: {dialog.Title} / {dialog.Message}");
				screen.Add ("alert button " + dialog.PositiveButton, new Target { Tap = dialog.PerformPositiveClick });
			}
			foreach (var notification in Notifications.Posted.Values)
				screen.Add ($"notification: {notification.Title} / {notification.Text}");
			foreach (var toast in Toast.Shown)
				Notices.Add (toast.Text);
			Toast.Shown.Clear ();
		}

		// The renderer the head exports for the element's type, made for it on first look-up and kept with it; null when none.
		IVisualElementRenderer RendererOf (Xamarin.Forms.VisualElement element)
		{
			if (renderers.TryGetValue (element, out var renderer))
				return renderer;
			var type = Renderers.For (element.GetType ());
			if (type == null)
				return null;
			renderer = (IVisualElementRenderer)Activator.CreateInstance (type, Top);
			renderers.Add (element, renderer);
			renderer.SetElement (element);
			return renderer;
		}

		// A tap on a rendered button: the native view, laid out at the button's size, gets a finger down and up at its centre.
		void Touch (View view, Xamarin.Forms.Button button)
		{
			var density = Top.Resources.DisplayMetrics.Density;
			view.Layout (0, 0, (int)(button.Width * density), (int)(button.Height * density));
			view.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, view.Width / 2f, view.Height / 2f, 0));
			view.DispatchTouchEvent (MotionEvent.Obtain (0, 100, MotionEventActions.Up, view.Width / 2f, view.Height / 2f, 0));
		}

		// What the renderer put on the native map: camera, my location, lines with their point counts, polygons, and the
		// markers by icon (one with its position, several counted).
		static string DescribeMap (GoogleMap map, Android.Content.Res.Resources resources)
		{
			var camera = map.CameraPosition;
			var builder = new StringBuilder ($"map camera {camera.Target} zoom {camera.Zoom:0.#}");
			if (map.MyLocationEnabled)
				builder.Append (map.MyLocation == null ? ", my location (no fix)" : $", my location {new LatLng (map.MyLocation.Latitude, map.MyLocation.Longitude)}");
			if (map.Polylines.Count > 0)
				builder.Append (", lines of " + string.Join (", ", map.Polylines.Select (p => p.Points.Count)) + " points");
			if (map.Polygons.Count > 0)
				builder.Append ($", {map.Polygons.Count} polygons");
			var markers = map.Markers.GroupBy (m => resources.GetResourceEntryName (m.Icon.ResourceId) ?? "default")
				.Select (g => g.Count () == 1 ? $"{g.Key} at {g.First ().Position}" : $"{g.Count ()} {g.Key}").ToList ();
			if (markers.Count > 0)
				builder.Append (", markers: " + string.Join (", ", markers));
			return builder.ToString ();
		}

		// The colour the activity gave the status bar, else its theme's colorPrimaryDark, as Android draws it.
		static string StatusBar (Activity activity)
		{
			var value = new TypedValue ();
			if (activity.Window.StatusBarColor.HasValue)
				return activity.Window.StatusBarColor.ToString ();
			return activity.Theme.ResolveAttribute (Android.Resource.Attribute.ColorPrimaryDark, value, true) ? new Color (value.Data).ToString () : "default";
		}

		// A native view: one line by its id name; a button's bold StyleSpan shows as **text**.
		static void AddView (Screen screen, Android.Content.Res.Resources resources, View view)
		{
			var name = resources.GetResourceEntryName (view.Id);
			switch (view)
			{
			case EditText entry:
				var text = entry.InputType.HasFlag (InputTypes.TextVariationPassword) ? new string ('*', entry.Text?.Length ?? 0) : entry.Text;
				screen.Add ($"{name} entry \"{text}\" placeholder \"{entry.Hint}\"",
					new Target { Type = t => entry.Text = t, Done = () => entry.OnEditorAction (ImeAction.Done) });
				break;
			case Button button:
				var bold = button.TextFormatted is SpannableString styled && styled.Spans.OfType<StyleSpan> ().Any (s => s.Style == TypefaceStyle.Bold);
				screen.Add ($"{name} button " + (bold ? $"**{button.Text}**" : $"\"{button.Text}\"") + (button.Enabled ? "" : " (disabled)"),
					new Target { Tap = () => { if (button.Enabled) button.PerformClick (); } });
				break;
			case TextView label when !string.IsNullOrEmpty (label.Text):
				screen.Add ($"{name} label \"{label.Text}\"");
				break;
			case ImageView image:
				screen.Add ($"{name} image {resources.GetResourceEntryName (image.ImageResource)}");
				break;
			case ProgressBar _:
				screen.Add (name + " loading…");
				break;
			}
		}
	}
}
