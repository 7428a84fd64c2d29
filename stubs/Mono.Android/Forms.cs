// Stand-in for Xamarin.Forms.Platform.Android and Android.Support.V4 (not served here): the activity that hosts a Forms
// application, Color.ToAndroid(), the renderers a head exports, and the notification builder.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Xamarin.Forms
{
	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : Attribute
	{
		public ExportRendererAttribute (Type handler, Type target)
		{
			Handler = handler;
			Target = target;
		}

		public Type Handler { get; }
		public Type Target { get; }
	}
}

namespace Xamarin.Forms.Platform.Android
{
	// LoadApplication hands the application to the phone, which shows its pages while the activity is on top; the
	// application starts, sleeps and resumes with the activity, and the back key goes to its main page first.
	public class FormsAppCompatActivity : Activity
	{
		bool started;

		public Application FormsApplication { get; private set; }

		protected void LoadApplication (Application application)
		{
			FormsApplication = application;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (FormsApplication == null)
				return;
			if (started)
				FormsApplication.SendResume ();
			else
				FormsApplication.SendStart ();
			started = true;
		}

		protected override void OnPause ()
		{
			FormsApplication?.SendSleep ();
			base.OnPause ();
		}

		public override void OnBackPressed ()
		{
			if (FormsApplication?.MainPage?.SendBackButtonPressed () != true)
				base.OnBackPressed ();
		}
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid (this Color self) => global::Android.Graphics.Color.Argb (
			(int)Math.Round (self.A * 255), (int)Math.Round (self.R * 255), (int)Math.Round (self.G * 255), (int)Math.Round (self.B * 255));
	}

	// The renderers the loaded assemblies export with [assembly: ExportRenderer], for the phone to find the one of an element.
	public static class Renderers
	{
		// The renderer type for the element type or its nearest base type that has one; null when none.
		public static Type For (Type elementType)
		{
			var exported = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetCustomAttributes<ExportRendererAttribute> ()).ToList ();
			for (var type = elementType; type != null; type = type.BaseType)
			{
				var renderer = exported.FirstOrDefault (e => e.Handler == type);
				if (renderer != null)
					return renderer.Target;
			}
			return null;
		}
	}
}

namespace Android.Support.V4.App
{
	public class NotificationCompat
	{
		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context, string channelId)
			{
				notification.ChannelId = channelId;
			}

			public Builder SetContentTitle (string title)
			{
				notification.Title = title;
				return this;
			}

			public Builder SetContentText (string text)
			{
				notification.Text = text;
				return this;
			}

			public Builder SetContentIntent (PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Builder SetSmallIcon (int icon)
			{
				notification.SmallIcon = icon;
				return this;
			}

			public Notification Build () => notification;
		}
	}
}
