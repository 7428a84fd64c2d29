/*
 * Draws the account header. When logged in it shows an avatar, name, e-mail and a
 * location-tracking row with a spinner; when logged out it shows only a log-in prompt. The
 * constructor creates every child once. LayoutChildren places them by hand according to
 * SettingsManager.LoggedIn, and it hides children by giving them zero-size bounds rather than
 * removing them. Update refreshes texts and icons from the settings and then forces a new layout.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class UserInfoContainer : AbsoluteLayout
	{
		private readonly Label userName;
		private readonly Label userEmail;
		private readonly Label locationLabel;
		private readonly Avatar avatar;
		private readonly BoxView separator1;
		private readonly BoxView separator2;
		private readonly SvgImage loginImage;
		private readonly SvgImage locationImage;
		private readonly ActivityIndicator loader;

		public readonly Button LoginButton;
		public readonly Button LocationButton;

		public UserInfoContainer()
		{
			avatar = new Avatar();

			userName = new Label
			{
				TextColor = Colours.TextColourOnPrimaryBg,
				FontAttributes = FontAttributes.Bold,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.End
			};

			userEmail = new Label
			{
				TextColor = Colours.TextColourOnPrimaryBg,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center
			};

			loginImage = new SvgImage();

			LoginButton = new Button
			{
				BackgroundColor = Color.Transparent
			};

			separator1 = new BoxView
			{
				BackgroundColor = Colours.TextColourOnPrimaryBg
			};

			locationLabel = new Label
			{
				TextColor = Colours.TextColourOnPrimaryBg,
				FontAttributes = FontAttributes.Bold,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 14
			};

			locationImage = new SvgImage
			{
				SvgSource = "ic_location_on_white",
				TintColour = Colours.TextColourOnPrimaryBg,
				Fill = true
			};

			loader = new ActivityIndicator
			{
				Color = Colours.TextColourOnPrimaryBg
			};

			LocationButton = new Button
			{
				BackgroundColor = Color.Transparent
			};

			separator2 = new BoxView
			{
				BackgroundColor = Colours.TextColourOnPrimaryBg
			};

			// Children are added in drawing order, and each transparent button comes after its
			// row's label and icon so that it lies on top of them.
			Children.Add(avatar);
			Children.Add(userName);
			Children.Add(userEmail);
			Children.Add(loginImage);
			Children.Add(LoginButton);
			Children.Add(separator1);
			Children.Add(locationLabel);
			Children.Add(locationImage);
			Children.Add(loader);
			Children.Add(LocationButton);
			Children.Add(separator2);
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);

			if (SettingsManager.LoggedIn)
			{
				// Logged in, the avatar is a 64 square at 16,16 and the name sits 8 below it, so
				// the name spans y 88 to 116 and the e-mail 116 to 144.
				AbsoluteLayout.SetLayoutBounds(avatar, new Rectangle(16, 16, 64, 64));
				AbsoluteLayout.SetLayoutBounds(userName, new Rectangle(16, avatar.Bounds.Bottom + 8, width - 16, 28));
				AbsoluteLayout.SetLayoutBounds(userEmail, new Rectangle(16, userName.Bounds.Bottom, width - 76, 28));
			}
			else
			{
				AbsoluteLayout.SetLayoutBounds(avatar, new Rectangle(0, 0, 0, 0));
				AbsoluteLayout.SetLayoutBounds(userName, new Rectangle(0, 0, 0, 0));
				// Logged out, the name collapses to zero size at the top, so the e-mail row spans
				// y 0 to 56 and holds the log-in prompt.
				AbsoluteLayout.SetLayoutBounds(userEmail, new Rectangle(16, userName.Bounds.Bottom, width - 76, 56));
			}

			AbsoluteLayout.SetLayoutBounds(loginImage, new Rectangle(width - 16 - 28, userEmail.Bounds.Top + (userEmail.Bounds.Height - 28) / 2.0, 28, 28));
			// Spans from the top of the name to the bottom of the e-mail, so it covers both rows
			// when logged in and only the prompt when logged out.
			AbsoluteLayout.SetLayoutBounds(LoginButton, new Rectangle(0, userName.Bounds.Top, width, userEmail.Bounds.Bottom - userName.Bounds.Top));

			AbsoluteLayout.SetLayoutBounds(separator1, new Rectangle(0, userEmail.Bounds.Bottom + 8, width, 1));

			if (SettingsManager.LoggedIn)
			{
				AbsoluteLayout.SetLayoutBounds(locationImage, new Rectangle(16, separator1.Bounds.Bottom + 12, 24, 24));
				AbsoluteLayout.SetLayoutBounds(locationLabel, new Rectangle(72, separator1.Bounds.Bottom, width - 72 - 16, 48));

				Rectangle boundsForLoader = new Rectangle();

				// On iOS the spinner keeps its own measured size, and on Android it is a fixed 28
				// square. On any other platform the bounds stay all zero.
				switch (Device.RuntimePlatform)
				{
					case Device.iOS:
						boundsForLoader.X = width - loader.Width - 16;
						boundsForLoader.Y = locationLabel.Y + (locationLabel.Height - loader.Height) / 2.0;
						boundsForLoader.Width = loader.Width;
						boundsForLoader.Height = loader.Height;
						break;

					case Device.Android:
						boundsForLoader.X = width - 28 - 16;
						boundsForLoader.Y = locationLabel.Y + (locationLabel.Height - 28) / 2.0;
						boundsForLoader.Width = 28;
						boundsForLoader.Height = 28;
						break;
				}

				AbsoluteLayout.SetLayoutBounds(loader, boundsForLoader);

				AbsoluteLayout.SetLayoutBounds(LocationButton, new Rectangle(0, separator1.Bounds.Bottom, width, 48));
			}
			else
			{
				AbsoluteLayout.SetLayoutBounds(locationImage, new Rectangle(16, separator1.Bounds.Bottom + 12, 0, 0));
				AbsoluteLayout.SetLayoutBounds(locationLabel, new Rectangle(72, separator1.Bounds.Bottom + 12, 0, 0));
				AbsoluteLayout.SetLayoutBounds(LocationButton, new Rectangle(0, separator1.Bounds.Bottom, 0, 0));
			}

			// Placed one unit above the location button's bottom. When the location row is hidden,
			// this lands on the first separator's line.
			AbsoluteLayout.SetLayoutBounds(separator2, new Rectangle(0, LocationButton.Bounds.Bottom - 1, width, 1));

			// Asks for a height ending 8 below the last separator: 209 when logged in (location
			// row from 153 to 201) and 73 when logged out.
			HeightRequest = separator2.Bounds.Bottom + 8;
		}

		public void Update()
		{
			if (SettingsManager.LoggedIn)
			{
				locationLabel.Text = LocationUtils.EnabledByUser ? Strings.DenyTracking : Strings.AllowTracking;
				userName.Text = SettingsManager.FullName;
				userEmail.Text = SettingsManager.Email;
				// A bitwise mask clears only the bold flag, so any other font attributes on the
				// label are kept.
				userEmail.FontAttributes &= ~FontAttributes.Bold;
				loginImage.SvgSource = @"ic_logout_white";
				avatar.Update();
			}
			else
			{
				userName.Text = string.Empty;
				userEmail.Text = Strings.LogIn;
				userEmail.FontAttributes |= FontAttributes.Bold;
				loginImage.SvgSource = "ic_login_white";
			}

			loginImage.TintColour = Colours.TextColourOnPrimaryBg;

			// Needed because LayoutChildren picks its layout from the login state, which this
			// method may have just changed.
			ForceLayout();
		}

		public void StartLoader()
		{
			loader.IsRunning = true;
		}

		public void StopLoader()
		{
			loader.IsRunning = false;
		}
	}
}
