/*
 * Shows the participant list and opens a ParticipantPage for the tapped participant. The list is
 * filled from the shared Participants.List at construction and redrawn on each
 * Participants.Changed. Each appearance or language change refreshes the title and strings and
 * then calls FetchParticipants. That call reaches the network only while the list is empty, and it
 * shows the loader meanwhile.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex {
	public class ParticipantsPage : ContentPage
	{
		readonly ParticipantsLayout contentView;

		public ParticipantsPage ()
		{
			Title = Strings.ParticipantsTitle;
			contentView = new ParticipantsLayout ();
			Content = contentView;

			contentView.UpdateList (Participants.List);
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			UpdateUI ();

			contentView.ItemSelected += OnItemSelected;

			Language.LanguageChanged += OnLanguageChanged;

			Participants.Changed += ParticipantsChanged;
		}

		protected override void OnDisappearing ()
		{
			base.OnDisappearing ();

			contentView.ItemSelected -= OnItemSelected;

			Language.LanguageChanged -= OnLanguageChanged;
		}

		void OnLanguageChanged ()
		{
			UpdateUI ();
		}

		void UpdateUI ()
		{
			Title = Strings.ParticipantsTitle;
			contentView.UpdateStrings ();
			FetchParticipants ();
		}

		public async void FetchParticipants ()
		{
			// Skips the fetch when data is already loaded. This makes repeat calls from appearing,
			// language changes and MainPage cheap.
			if (Participants.List.Count == 0) {
				contentView.Loader.IsRunning = true;
				// As an async void method it cannot be awaited by callers. The loader stops only
				// after this fetch completes.
				await NetworkingUtils.GetAllParticipants (this);
				contentView.Loader.IsRunning = false;
			}
		}

		void ParticipantsChanged (object sender, EventArgs e)
		{
			contentView.UpdateList (Participants.List);
		}

		void OnItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			// The selection is cleared in every case so the same row can be tapped again. Clearing
			// raises another selection event with null, which this check ignores.
			if ((sender as ListView).SelectedItem != null) {
				var item = (sender as ListView).SelectedItem as Participant;
				if (item != null) {
					Navigation.PushAsync (new ParticipantPage (item));
				}
			}
			(sender as ListView).SelectedItem = null;
		}
	}
}
