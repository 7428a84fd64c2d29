/*
 * Builds the drawer content. A user info block and the menu list sit in a scroll view over a
 * background image, and a footer image for the current language is pinned to the bottom. The user
 * info block's two buttons drive login or logout and location tracking. A TrackingChanged
 * subscription, held while the page is visible, keeps that block current. LayoutChildren sizes the
 * footer from the width and gives the remaining height to the scroll view and the background.
 */
using System;
using System.Collections.Generic;
using Plugin.Settings;
using Xamarin.Forms;

namespace SeltaVex {
	public class MasterPage : ContentPage
	{
		readonly Image backgroundImage;
		readonly Image footer;
		readonly ScrollView scroll;
		readonly StackLayout stack;
		readonly AbsoluteLayout container;
		readonly UserInfoContainer userInfo;

		/// <summary>
		/// Public so that MainPage can react to selections and clear the selected item.
		/// </summary>
		public readonly ListView ListView;

		public MasterPage ()
		{
			DataTemplate cellTemplate = new DataTemplate (typeof (DrawerCell));
			// Each drawer cell binds its label text and image source to item properties named like
			// the bindable properties.
			cellTemplate.SetBinding (DrawerCell.LabelTextProperty, DrawerCell.LabelTextProperty.PropertyName);
			cellTemplate.SetBinding (DrawerCell.ImageSourceProperty, DrawerCell.ImageSourceProperty.PropertyName);

			// A MasterDetailPage requires its master page to have a title. A single space meets
			// that without showing any text.
			Title = " ";
			BackgroundColor = Color.Transparent;

			if (Device.RuntimePlatform == Device.iOS) {
				Icon = "ic_menu.png";
			}

			backgroundImage = new Image {
				Source = ImageSource.FromResource (Images.MenuBackgroundSource),
				Aspect = Aspect.AspectFill
			};

			userInfo = new UserInfoContainer ();
			userInfo.LoginButton.Clicked += Login;
			userInfo.LocationButton.Clicked += Tracking;

			ListView = new ListView (ListViewCachingStrategy.RetainElement) {
				ItemTemplate = cellTemplate,
				ItemsSource = MasterPageItems.List,
				RowHeight = Sizes.Dp.ListCellHeight,
				BackgroundColor = Color.Transparent,
				SeparatorVisibility = SeparatorVisibility.None
			};

			// The height is item count times row height. For example, 7 items at 48 each give 336,
			// so the list reserves room for every row inside the outer scroll view.
			ListView.HeightRequest = MasterPageItems.List.Count * ListView.RowHeight;

			stack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness (0, Sizes.CalculatedRaw.StatusBarHeight, 0, 0),
				Spacing = 0
			};

			footer = new SvgImage {
				Aspect = Aspect.AspectFill
			};

			scroll = new ScrollView ();
			container = new AbsoluteLayout {
				BackgroundColor = Colours.BodyBackgroundColor
			};

			stack.Children.Add (userInfo);
			stack.Children.Add (ListView);

			container.Children.Add (backgroundImage);
			container.Children.Add (scroll);
			container.Children.Add (footer);

			scroll.Content = stack;
			Content = container;
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			userInfo.Update ();
			LocationUtils.TrackingChanged += OnTrackingChanged;
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();

			LocationUtils.TrackingChanged -= OnTrackingChanged;
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			base.LayoutChildren (x, y, width, height);
			// The footer keeps a 440:80 shape at full width, anchored to the bottom. For a
			// 320-wide drawer it is 320*80/440 ≈ 58.2 tall, placed at y = height − 58.2.
			AbsoluteLayout.SetLayoutBounds (footer, new Rectangle (0, height - width * 80 / 440, width, width * 80 / 440));
			stack.WidthRequest = width;
			scroll.WidthRequest = width;
			// The scroll view and the background take the height left above the footer's current
			// bounds.
			scroll.HeightRequest = height - footer.Bounds.Height;
			backgroundImage.WidthRequest = width;
			backgroundImage.HeightRequest = height - footer.Bounds.Height;
		}

		public void UpdateMenu ()
		{
			MasterPageItems.Update ();
			// The menu item count can change, so the list height is recomputed with the same
			// formula as in the constructor.
			ListView.HeightRequest = MasterPageItems.List.Count * ListView.RowHeight;
		}

		public void UpdateFooter ()
		{
			// Only Est and Eng have footer images. Any other language throws
			// MissingMemberException naming that language.
			switch (Language.SelectedLanguage) {
			case LanguageValue.Est:
				footer.Source = ImageSource.FromResource (Images.FooterSourceEst);
				break;
			case LanguageValue.Eng:
				footer.Source = ImageSource.FromResource (Images.FooterSourceEng);
				break;
			default:
				throw new MissingMemberException ("Missing footer for language " + Language.SelectedLanguage);
			}
		}

		void OnTrackingChanged (object sender, EventArgs e)
		{
			userInfo.Update ();
		}

		/// <summary>
		/// Tracking is stopped first. On Android, the logged-in flag decides between sending a
		/// logout or a login message; on other platforms the app switches to the landing page.
		/// Stored login info is cleared in every case, after the branch has read LoggedIn.
		/// </summary>
		void Login (object sender, EventArgs e)
		{
			MessagingCenter.Send (new LocationMessage (), LocationMessage.StopCommand);
			if (Device.RuntimePlatform == Device.Android) {
				if (SettingsManager.LoggedIn) {
					MessagingCenter.Send (new LoginMessage (), LoginMessage.Logout);
				} else {
					MessagingCenter.Send (new LoginMessage (), LoginMessage.Login);
				}
			} else {
				(Application.Current as App).SwitchToLandingPage ();
			}
			SettingsManager.ClearLoginInfo ();
		}

		/// <summary>
		/// Sets up the locator, then toggles tracking. If the user already enabled tracking, it
		/// stops. Otherwise tracking needs a participant id, and it either starts tracking or tells
		/// the user they are not participating.
		/// </summary>
		async void Tracking (object sender, EventArgs e)
		{
			await LocationUtils.SetupLocator (this);

			if (LocationUtils.EnabledByUser) {
				MessagingCenter.Send (new LocationMessage (), LocationMessage.StopCommand);
				userInfo.Update ();
			} else {
				// A ParticipantId of 0 means no participant is known. The id is checked again
				// after the fetch, because loading all participants may fill it in.
				if (SettingsManager.ParticipantId == 0) {
					userInfo.StartLoader ();
					await NetworkingUtils.GetAllParticipants (this);
					userInfo.StopLoader ();
				}
				if (SettingsManager.ParticipantId == 0) {
					await DisplayAlert (Strings.NotParticipatingTitle, Strings.NotParticipatingBody, "OK");
				} else {
					MessagingCenter.Send (new LocationMessage (), LocationMessage.StartCommand);
					userInfo.Update ();
				}
			}
		}
	}
}
