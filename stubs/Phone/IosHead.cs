// Stand-in for the non-Android platform head (with --platform iOS): the services that head gives the shared code,
// each showing on the phone's screen what it was asked.
using SeltaVex;

namespace Phone
{
	public class IosKeyboardHelper : IKeyboardHelper
	{
		public void HideKeyboard () => Notices.Add ("keyboard hidden");
	}

	public class IosSocialMediaHelper : ISocialMediaHelper
	{
		public void OpenExternalApp (ExternalAppType type) => Notices.Add ("opened the " + type + " app");
	}

	public class IosNavigationHelper : INavigationHelper
	{
		public void Navigate (double lat, double lon) => Notices.Add ($"navigation app asked for {lat},{lon}");
	}

	public class IosThemeHelper : IThemeHelper
	{
		public void SwitchTo (MarathonType type) => Notices.Add ("theme of " + type);
	}
}

namespace Phone
{
	// The head's renderer of AccurateButton: a touch on it is a touch down, then a touch up inside.
	public static class IosAccurateButtonRenderer
	{
		public static System.Action Tap (Xamarin.Forms.Button button)
		{
			if (button is AccurateButton accurate)
				return () => {
					accurate.InvokeTouchDown ();
					accurate.InvokeTouchUpInside ();
				};
			return button.SendClicked;
		}
	}
}
