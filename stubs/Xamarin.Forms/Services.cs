// Stand-in for Xamarin.Forms (not served here): Device, MessagingCenter, DependencyService and Forms.Init.
// The host (the phone) plugs its main loop in through Device.PlatformServices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
	// What the platform does for Device: run code on its main loop, run timers there, open a link.
	public interface IPlatformServices
	{
		void BeginInvokeOnMainThread (Action action);
		void StartTimer (TimeSpan interval, Func<bool> callback);
		void OpenUriAction (Uri uri);
	}

	public static class Device
	{
		public const string iOS = "iOS";
		public const string Android = "Android";

		public static string RuntimePlatform { get; set; }
		public static IPlatformServices PlatformServices { get; set; }

		public static void BeginInvokeOnMainThread (Action action) => PlatformServices.BeginInvokeOnMainThread (action);

		public static void StartTimer (TimeSpan interval, Func<bool> callback) => PlatformServices.StartTimer (interval, callback);

		public static void OpenUri (Uri uri) => PlatformServices.OpenUriAction (uri);

		public static double GetNamedSize (NamedSize size, Type targetElementType)
		{
			// This stub uses fixed sizes that are the same on every platform and for every element
			// type, where Xamarin.Forms asks the platform for them.
			switch (size)
			{
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 12;
			case NamedSize.Medium: return 17;
			case NamedSize.Large: return 22;
			default: return 14;
			}
		}

		public static double GetNamedSize (NamedSize size, Element targetElement) => GetNamedSize (size, targetElement?.GetType ());
	}

	public static class MessagingCenter
	{
		class Subscription
		{
			public WeakReference Subscriber;
			public string Message;
			public Type SenderType;
			public Type ArgsType;
			public object Source;
			public Delegate Callback;
		}

		static readonly List<Subscription> subscriptions = new List<Subscription> ();

		public static void Send<TSender> (TSender sender, string message) where TSender : class
		{
			Deliver (sender, message, typeof (TSender), null, s => ((Action<TSender>)s.Callback) (sender));
		}

		public static void Send<TSender, TArgs> (TSender sender, string message, TArgs args) where TSender : class
		{
			Deliver (sender, message, typeof (TSender), typeof (TArgs), s => ((Action<TSender, TArgs>)s.Callback) (sender, args));
		}

		static void Deliver (object sender, string message, Type senderType, Type argsType, Action<Subscription> call)
		{
			subscriptions.RemoveAll (s => !s.Subscriber.IsAlive);
			foreach (var s in subscriptions.ToList ())
				if (s.Message == message && s.SenderType == senderType && s.ArgsType == argsType && (s.Source == null || s.Source == sender))
					call (s);
		}

		public static void Subscribe<TSender> (object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
		{
			// Neither Subscribe overload checks its arguments here, while Xamarin.Forms throws
			// ArgumentNullException for a null subscriber or callback.
			subscriptions.Add (new Subscription { Subscriber = new WeakReference (subscriber), Message = message, SenderType = typeof (TSender), Source = source, Callback = callback });
		}

		public static void Subscribe<TSender, TArgs> (object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
		{
			subscriptions.Add (new Subscription { Subscriber = new WeakReference (subscriber), Message = message, SenderType = typeof (TSender), ArgsType = typeof (TArgs), Source = source, Callback = callback });
		}

		public static void Unsubscribe<TSender> (object subscriber, string message) where TSender : class
		{
			subscriptions.RemoveAll (s => s.Subscriber.Target == subscriber && s.Message == message && s.SenderType == typeof (TSender) && s.ArgsType == null);
		}

		public static void Unsubscribe<TSender, TArgs> (object subscriber, string message) where TSender : class
		{
			subscriptions.RemoveAll (s => s.Subscriber.Target == subscriber && s.Message == message && s.SenderType == typeof (TSender) && s.ArgsType == typeof (TArgs));
		}
	}

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public class DependencyAttribute : Attribute
	{
		public Type Implementor { get; }

		public DependencyAttribute (Type implementor)
		{
			Implementor = implementor;
		}
	}

	public static class DependencyService
	{
		static readonly List<Type> implementors = new List<Type> ();
		static readonly Dictionary<Type, object> globals = new Dictionary<Type, object> ();

		public static void Register<TImpl> () where TImpl : class
		{
			if (!implementors.Contains (typeof (TImpl)))
				implementors.Add (typeof (TImpl));
		}

		public static T Get<T> (DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class
		{
			var type = implementors.LastOrDefault (t => typeof (T).IsAssignableFrom (t));
			if (type == null)
				return null;
			if (fetchTarget == DependencyFetchTarget.NewInstance)
				return (T)Activator.CreateInstance (type);
			if (!globals.TryGetValue (type, out var instance))
				globals [type] = instance = Activator.CreateInstance (type);
			return (T)instance;
		}

		// Registers every [assembly: Dependency] of the given assemblies, as Forms.Init does.
		internal static void RegisterFrom (IEnumerable<Assembly> assemblies)
		{
			foreach (var assembly in assemblies)
				foreach (var attribute in assembly.GetCustomAttributes<DependencyAttribute> ())
					if (!implementors.Contains (attribute.Implementor))
						implementors.Add (attribute.Implementor);
		}
	}

	public static class Forms
	{
		// Called by the platform head (with its activity and state on Android); finds the [assembly: Dependency] registrations.
		public static void Init (object context = null, object state = null)
		{
			// Both arguments are ignored in this stub, and only the dependency registrations are
			// made. The platform setup that Xamarin.Forms does with the activity and state is
			// skipped.
			DependencyService.RegisterFrom (AppDomain.CurrentDomain.GetAssemblies ());
		}
	}
}

namespace Xamarin.Forms.Xaml
{
	// The app names this namespace; no XAML is compiled here.
	public enum XamlCompilationOptions { Skip, Compile }
}
