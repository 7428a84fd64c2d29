// Stand-in for Xamarin.Android's Mono.Android (not served here): Context, Intent, the package manager, Uri, BroadcastReceiver
// and the app's resources (ids from its Resource class, layout and values files from its assembly, as Android reads its package).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Locations;
using Android.Runtime;
using Android.Util;
using Android.Views.InputMethods;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string InputMethodService = "input_method";
		public const string LocationService = "location";
		public const string NotificationService = "notification";

		// One of each system service for the whole phone.
		static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object> {
			[AlarmService] = new AlarmManager (),
			[InputMethodService] = new InputMethodManager (),
			[LocationService] = new LocationManager (),
			[NotificationService] = new NotificationManager ()
		};

		Resources resources;

		/// <summary>
		/// Gives this same context back, where Android gives the application's own context object.
		/// </summary>
		public Context ApplicationContext => this;
		public Resources Resources => resources ?? (resources = new Resources (GetType ().Assembly));
		public string PackageName => GetType ().Assembly.GetName ().Name;
		public PackageManager PackageManager { get; } = new PackageManager ();
		public int ThemeResId { get; private set; }

		public Java.Lang.Object GetSystemService (string name) => systemServices.TryGetValue (name, out var service) ? service : null;

		/// <summary>
		/// Only records the id; Android also applies the theme's style to the views made after the
		/// call.
		/// </summary>
		public virtual void SetTheme (int resid)
		{
			ThemeResId = resid;
		}

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));
		public void StartActivity (Intent intent) => StartActivities (new [] { intent });
		public void StartActivities (Intent [] intents) => SystemServer.Current.StartActivities (intents);
		public void StartService (Intent service) => SystemServer.Current.StartService (service);
		public void StartForegroundService (Intent service) => SystemServer.Current.StartService (service);
		public bool StopService (Intent service) => SystemServer.Current.StopService (service);
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTask = 0x8000,
		ClearTop = 0x4000000,
		NewTask = 0x10000000,
		SingleTop = 0x20000000
	}

	// An app's activity by its type, or an action on data for another app to do.
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";

		public Intent (Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Type Component { get; }
		public string Action { get; }
		public Android.Net.Uri Data { get; }
		public ActivityFlags Flags { get; private set; }

		// For a chooser: the intent the user picks an app for, and the chooser's title.
		public Intent Target { get; private set; }
		public string Title { get; private set; }

		public static Intent CreateChooser (Intent target, string title) => new Intent (ActionChooser, null) { Target = target, Title = title };

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public class DialogClickEventArgs : EventArgs
	{
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	// The phone has no other apps installed.
	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// Gives null for every package name, the app's own included, where Android gives a launch
		/// intent for any installed package that has a launcher activity.
		/// </summary>
		public Intent GetLaunchIntentForPackage (string packageName) => null;
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		public static Uri Parse (string uriString) => new Uri (uriString);

		public override string ToString () => text;
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal static readonly XNamespace AndroidXml = "http://schemas.android.com/apk/res/android";

		readonly Assembly app;
		readonly Dictionary<int, string> names = new Dictionary<int, string> ();

		public Resources (Assembly app)
		{
			this.app = app;
			var designer = app.GetCustomAttribute<ResourceDesignerAttribute> ();
			var resource = designer == null ? null : app.GetType (designer.FullName);
			foreach (var type in resource?.GetNestedTypes () ?? Type.EmptyTypes)
				foreach (var field in type.GetFields ().Where (f => f.IsLiteral))
					names [(int)field.GetRawConstantValue ()] = type.Name.ToLowerInvariant () + "/" + field.Name;
		}

		// The phone's screen: 360 dp wide at 3 pixels a dp.
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, Density = 3 };

		// The name of an app resource; null for one the app doesn't have.
		public string GetResourceEntryName (int resid) => names.TryGetValue (resid, out var name) ? name.Substring (name.IndexOf ('/') + 1) : null;

		public int GetIdentifier (string name, string defType, string defPackage) => names.FirstOrDefault (n => n.Value == defType + "/" + name).Key;

		internal XDocument Open (string path) => XDocument.Load (app.GetManifestResourceStream ("Resources/" + path));

		IEnumerable<XElement> Values () => app.GetManifestResourceNames ().Where (n => n.StartsWith ("Resources/values/"))
			.SelectMany (n => Open (n.Substring ("Resources/".Length)).Root.Elements ());

		public class Theme : Java.Lang.Object
		{
			readonly Resources resources;
			readonly int style;

			internal Theme (Resources resources, int style)
			{
				this.resources = resources;
				this.style = style;
			}

			// The attribute's item in the theme's style, a @color/ reference followed to its value.
			public bool ResolveAttribute (int resid, TypedValue outValue, bool resolveRefs)
			{
				// Only colorPrimaryDark in the theme's own style is found, and a @color/ reference
				// is followed even when resolveRefs is false; Android resolves any attribute, also
				// through parent styles, and follows references only when asked.
				var values = resources.Values ().ToList ();
				var name = resources.GetResourceEntryName (style);
				var item = (string)values.FirstOrDefault (e => e.Name == "style" && (string)e.Attribute ("name") == name)?
					.Elements ("item").FirstOrDefault (i => resid == Android.Resource.Attribute.ColorPrimaryDark && (string)i.Attribute ("name") == "android:colorPrimaryDark");
				if (item == null)
					return false;
				if (item.StartsWith ("@color/"))
					item = (string)values.First (e => e.Name == "color" && (string)e.Attribute ("name") == item.Substring ("@color/".Length));
				outValue.Data = Android.Graphics.Color.ParseColor (item);
				return true;
			}
		}
	}
}
