/*
 * Shows a login form, checks that both fields are filled in, posts the credentials and, on
 * success, stores the returned person details in SettingsManager before switching the app to its
 * main page. Event handlers are attached in OnAppearing and detached in OnDisappearing, so they
 * only fire while the page is on screen. Server error text is matched against two fixed messages
 * to put the error under the right field, and any other failure shows a single alert.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class LoginPage : ContentPage
	{
		/// <summary>
		/// Compared verbatim with response.Error; any other wording falls through to the generic
		/// networking alert.
		/// </summary>
		const string userError = "Person not found";
		const string passwordError = "Password incorrect";
		readonly LoginLayout contentView;
		/// <summary>
		/// Set while the failure alert is being awaited, so a second Login call, for example from
		/// the button and the password Completed event, does not stack another alert.
		/// </summary>
		volatile bool showingErrorDialog;

		public LoginPage ()
		{
			Title = Strings.LoginTitle;
			contentView = new LoginLayout ();
			Content = contentView;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing ();
			((App)Application.Current).ShowLandingNavBar ();
			contentView.UpdateLanguageValues ();
			contentView.LoginButton.Clicked += Login;
			contentView.Username.TextChanged += OnUsernameTextChanged;
			contentView.Username.Completed += OnUsernameCompleted;
			contentView.Password.TextChanged += OnPasswordTextChanged;
			contentView.Password.Completed += OnPasswordCompleted;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing ();
			((App)Application.Current).HideLandingNavBar ();
			contentView.LoginButton.Clicked -= Login;
			contentView.Username.TextChanged -= OnUsernameTextChanged;
			contentView.Username.Completed -= OnUsernameCompleted;
			contentView.Password.TextChanged -= OnPasswordTextChanged;
			contentView.Password.Completed -= OnPasswordCompleted;
			contentView.LoginButton.Focus ();
		}

		async void Login(object sender, EventArgs e)
		{
			contentView.ShowLoader ();
			// Both fields are checked before returning, so an empty username and an empty password
			// show their errors together.
			var shouldHide = false;
			if (string.IsNullOrWhiteSpace (contentView.Username.Text))
			{
				contentView.ShowUsernameError (Strings.UsernameFieldEmpty);
				shouldHide = true;
			}
			if (string.IsNullOrWhiteSpace (contentView.Password.Text))
			{
				contentView.ShowPasswordError (Strings.PasswordFieldEmpty);
				shouldHide = true;
			}
			if (shouldHide)
			{
				contentView.HideLoader ();
				return;
			}
			var response = await Networking.PostLogin (contentView.Username.Text, contentView.Password.Text);
			// Success needs both no error and an Id; a response with no error but no Id still goes
			// to the error branches.
			var isValid = !response.HasError && response.Id.HasValue;
			if (!isValid)
			{
				if(response.Error == userError)
				{
					contentView.ShowUsernameError (Strings.UserNotFoundError);
				}
				else if (response.Error == passwordError)
				{
					contentView.ShowPasswordError (Strings.PasswordIncorrectError);
				}
				else if (!showingErrorDialog)
				{
					showingErrorDialog = true;
					await DisplayAlert (Strings.NetworkingFailedTitle, Strings.NetworkingFailedBody, "OK");
					showingErrorDialog = false;
				}
				contentView.HideLoader ();
				return;
			}
			SettingsManager.LoggedIn = true;
			SettingsManager.PersonId = response.Id.Value;
			SettingsManager.Email = contentView.Username.Text;
			SettingsManager.Password = contentView.Password.Text;
			SettingsManager.FirstName = response.FirstName;
			SettingsManager.LastName = response.LastName;
			SettingsManager.Country = response.Country;

			// The participant list is fetched when it is empty or no ParticipantId is stored, and
			// awaiting it delays the page switch until the fetch has finished.
			if (Participants.List.Count == 0 || SettingsManager.ParticipantId == 0)
			{
				await NetworkingUtils.GetAllParticipants (null);
			}

			((App)Application.Current).SwitchToMainPage ();
			contentView.HideLoader ();
		}

		void OnUsernameTextChanged(object sender, EventArgs e)
		{
			contentView.HideUsernameError ();
		}

		void OnUsernameCompleted(object sender, EventArgs e)
		{
			contentView.Password.Focus ();
		}

		void OnPasswordTextChanged(object sender, EventArgs e)
		{
			contentView.HidePasswordError ();
		}

		void OnPasswordCompleted(object sender, EventArgs e)
		{
			// Pressing return in the password field submits the form the same way as the login
			// button.
			Login (sender, e);
		}
	}
}
