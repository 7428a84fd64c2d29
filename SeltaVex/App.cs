using Xamarin.Forms;

namespace SeltaVex
{
	public class App : Application
	{
		MainPage mainPage;
		NavigationPage landingPage;

		public App (IGeolocator locator)
		{
			LocationUtils.Locator = locator;

			// On Android the main page is shown at once, and none of the Init calls or the
			// PersonId check below run.
			if (Device.RuntimePlatform == Device.Android)
			{
				SwitchToMainPage ();
				return;
			}
			Language.TestStrings ();
			Language.Init ();
			Colours.Init ();
			Directions.Init ();
			Images.Init ();
			MapLocations.Init ();
			MapRoutes.Init ();
			Sponsors.Init ();
			if (SettingsManager.PersonId != 0)
			{
				// We're already logged into the service
				SwitchToMainPage ();
			}
			else
			{
				SwitchToLandingPage ();
			}
		}

		protected override void OnStart ()
		{
		}

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}

		public void HideLandingNavBar()
		{
			if (Device.RuntimePlatform == Device.Android)
			{
				// Android doesn't have a method on the NavigationPage to remove the navbar
				landingPage.BarBackgroundColor = Colours.LandingBackgroundColour;
				// Text matches the bar background, so the title is hidden too.
				landingPage.BarTextColor = Colours.LandingBackgroundColour;
			}
		}

		public void ShowLandingNavBar()
		{
			if (Device.RuntimePlatform == Device.Android)
			{
				// Android doesn't have a method on the NavigationPage to remove the navbar
				landingPage.BarBackgroundColor = Colours.ActionBarColour;
				landingPage.BarTextColor = Colours.TextColourOnPrimaryBg;
			}
		}

		public void SwitchToLandingPage ()
		{
			if (landingPage == null)
			{
				landingPage = new NavigationPage (new LandingPage ());
				if (Device.RuntimePlatform == Device.Android)
				{
					landingPage.BackgroundColor = Colours.BodyBackgroundColor;
					// Android doesn't have a method on the NavigationPage to remove the navbar
					landingPage.BarBackgroundColor = Colours.LandingBackgroundColour;
					landingPage.BarTextColor = Colours.LandingBackgroundColour;
				}
			}
			MainPage = landingPage;
		}

		public void SwitchToMainPage ()
		{
			if (mainPage == null)
			{
				mainPage = new MainPage ();
			}
			mainPage.SwitchToMapPage ();
			mainPage.IsPresented = true;
			MainPage = mainPage;
		}

		/// <summary>
		/// Needs SwitchToMainPage to have run at least once, or mainPage is null here.
		/// </summary>
		public void UpdateEvent (MarathonType type)
		{
			// Clearing the cached landing page makes the next SwitchToLandingPage rebuild it, so
			// it picks up the new event's colours.
			landingPage = null;
			mainPage.UpdateEventColours (type);
			mainPage.ResetPages ();
		}
	}
}
