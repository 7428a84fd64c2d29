// Stand-in for Xamarin.Android's Mono.Android (not served here): the Java base types, the runtime's attributes,
// Android.OS, Android.Util and the framework's resource ids the app names.
using System;

namespace Java.Lang
{
	public class Object
	{
	}

	public interface ICharSequence
	{
	}
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	// Names the app's Resource class (its Resource.designer.cs), where Resources finds the app's resource ids.
	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public interface IBinder
	{
	}

	public enum BuildVersionCodes
	{
		P = 28
	}

	public static class Build
	{
		public static class VERSION
		{
			// The phone runs Android 9.
			public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
		}
	}
}

namespace Android.Util
{
	public class TypedValue : Java.Lang.Object
	{
		public int Data { get; set; }
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; }
		public float Density { get; set; }
	}
}

namespace Android
{
	public sealed class Resource
	{
		public sealed class Attribute
		{
			public const int ColorPrimaryDark = 16843827;
		}

		public sealed class Id
		{
			public const int Content = 16908290;
		}
	}
}
