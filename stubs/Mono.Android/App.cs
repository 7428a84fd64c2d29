// Stand-in for Xamarin.Android's Mono.Android (not served here): Android.App's activities, services, notifications,
// pending intents, alarms and dialogs. The phone (the host) plays the system through ISystemServer; activities and
// services are driven by it, and the rest records what it is given.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;

namespace Android.App
{
	// The system's side of the calls an app makes: its activity manager.
	public interface ISystemServer
	{
		void StartActivities (Intent [] intents);
		void Finish (Activity activity, bool withTheOnesBelow);
		void StartService (Intent service);
		bool StopService (Intent service);
	}

	public static class SystemServer
	{
		public static ISystemServer Current { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
	}

	public class Activity : Context
	{
		readonly List<View> views = new List<View> ();

		public Window Window { get; } = new Window ();
		public Resources.Theme Theme => new Resources.Theme (Resources, ThemeResId);
		public bool IsFinishing { get; private set; }

		// The views of the content, in layout order, then those looked up that the layout hasn't (the phone shows them).
		public IReadOnlyList<View> Views => views;

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		// The lifecycle calls the system makes.
		public void PerformCreate (Bundle savedInstanceState) => OnCreate (savedInstanceState);
		public void PerformResume () => OnResume ();
		public void PerformPause () => OnPause ();
		public void PerformDestroy () => OnDestroy ();

		// Inflates the layout: a view of the element's widget type for each element with an id, with its visibility and input type.
		public void SetContentView (int layoutResID)
		{
			var layout = Resources.Open ("layout/" + Resources.GetResourceEntryName (layoutResID) + ".xml");
			foreach (var element in layout.Root.DescendantsAndSelf ())
			{
				var id = (string)element.Attribute (Resources.AndroidXml + "id");
				if (id == null)
					continue;
				var type = typeof (View).Assembly.GetType ("Android.Widget." + element.Name.LocalName) ?? typeof (View);
				var view = (View)Activator.CreateInstance (type, this);
				view.Id = Resources.GetIdentifier (id.Substring (id.IndexOf ('/') + 1), "id", null);
				if (Enum.TryParse<ViewStates> ((string)element.Attribute (Resources.AndroidXml + "visibility"), true, out var visibility))
					view.Visibility = visibility;
				if (view is Widget.TextView text && (string)element.Attribute (Resources.AndroidXml + "inputType") == "textPassword")
					text.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
				views.Add (view);
			}
		}

		public View FindViewById (int id)
		{
			var view = views.FirstOrDefault (v => v.Id == id);
			// An id that the layout lacks gets a new plain View here, added to Views, where
			// Android's FindViewById gives null.
			if (view == null)
				views.Add (view = new View (this) { Id = id });
			return view;
		}

		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);

		public void Finish ()
		{
			IsFinishing = true;
			SystemServer.Current.Finish (this, false);
		}

		public void FinishAffinity ()
		{
			IsFinishing = true;
			SystemServer.Current.Finish (this, true);
		}

		public virtual void OnBackPressed () => Finish ();
	}

	public enum StartCommandResult
	{
		Sticky = 1,
		NotSticky = 2
	}

	[Flags]
	public enum StartCommandFlags
	{
	}

	public abstract class Service : Context
	{
		// The id of the notification the service runs in the foreground with (0: none); it goes when the service does.
		public int ForegroundId { get; private set; }

		public virtual void OnCreate ()
		{
		}

		public abstract IBinder OnBind (Intent intent);

		public virtual StartCommandResult OnStartCommand (Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		public virtual void OnDestroy ()
		{
		}

		public void StartForeground (int id, Notification notification)
		{
			ForegroundId = id;
			((NotificationManager)GetSystemService (NotificationService)).Notify (id, notification);
		}
	}

	[Flags]
	public enum NotificationFlags
	{
		OngoingEvent = 2,
		AutoCancel = 16
	}

	public class Notification : Java.Lang.Object
	{
		public NotificationFlags Flags { get; set; }
		public string ChannelId { get; internal set; }
		public string Title { get; internal set; }
		public string Text { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }
		public int SmallIcon { get; internal set; }
	}

	public enum NotificationImportance
	{
		High = 4
	}

	public enum NotificationVisibility
	{
		Public = 1
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id;
			Name = name;
			Importance = importance;
		}

		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
		public int LightColor { get; set; }
		public NotificationVisibility LockscreenVisibility { get; set; }
		public string Description { get; set; }
	}

	public class NotificationManager : Java.Lang.Object
	{
		public Dictionary<string, NotificationChannel> Channels { get; } = new Dictionary<string, NotificationChannel> ();

		// The notifications posted and not cancelled, by id: the phone shows them.
		public SortedDictionary<int, Notification> Posted { get; } = new SortedDictionary<int, Notification> ();

		public void CreateNotificationChannel (NotificationChannel channel) => Channels [channel.Id] = channel;
		public void Notify (int id, Notification notification) => Posted [id] = notification;
		public void Cancel (int id) => Posted.Remove (id);
	}

	[Flags]
	public enum PendingIntentFlags
	{
		UpdateCurrent = 0x8000000
	}

	public class PendingIntent : Java.Lang.Object
	{
		PendingIntent (Intent intent)
		{
			Intent = intent;
		}

		public Intent Intent { get; }

		/// <summary>
		/// This always gives a new PendingIntent and ignores requestCode and flags. Android hands
		/// back the existing one for an equal intent and request code, and UpdateCurrent replaces
		/// its extras.
		/// </summary>
		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (intent);
		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (intent);
	}

	public enum AlarmType
	{
		RtcWakeup = 0,
		Rtc = 1
	}

	public class AlarmManager : Java.Lang.Object
	{
		// The alarms set: when (milliseconds since 1970) and what they send.
		public List<Tuple<long, PendingIntent>> Alarms { get; } = new List<Tuple<long, PendingIntent>> ();

		/// <summary>
		/// Both only append and ignore the type. Android first cancels an alarm already set for an
		/// equal PendingIntent.
		/// </summary>
		public void SetAndAllowWhileIdle (AlarmType type, long triggerAtMillis, PendingIntent operation) => Alarms.Add (Tuple.Create (triggerAtMillis, operation));
		public void SetExact (AlarmType type, long triggerAtMillis, PendingIntent operation) => Alarms.Add (Tuple.Create (triggerAtMillis, operation));
	}

	// A dialog, open until its button is tapped or the back key cancels it (the phone shows the open ones).
	public class AlertDialog : Java.Lang.Object
	{
		public static readonly List<AlertDialog> Open = new List<AlertDialog> ();

		EventHandler<DialogClickEventArgs> positiveHandler;

		public string Title { get; private set; }
		public string Message { get; private set; }
		public string PositiveButton { get; private set; }

		public event EventHandler DismissEvent;

		public void Dismiss ()
		{
			Open.Remove (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public void PerformPositiveClick ()
		{
			Dismiss ();
			positiveHandler?.Invoke (this, new DialogClickEventArgs ());
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog = new AlertDialog ();

			public Builder (Context context)
			{
			}

			public Builder SetTitle (string title)
			{
				dialog.Title = title;
				return this;
			}

			public Builder SetMessage (string message)
			{
				dialog.Message = message;
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.PositiveButton = text;
				dialog.positiveHandler = handler;
				return this;
			}

			public AlertDialog Show ()
			{
				Open.Add (dialog);
				return dialog;
			}
		}
	}
}
