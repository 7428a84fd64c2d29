/*
 * Hosts a ParticipantLayout and fills it with results each time the page appears. It fetches the
 * results over the network only when the participant has none yet. A failed fetch shows a dialog,
 * and choosing Retry runs Update again. The page listens for language changes only while it is on
 * screen, and uses them to refresh the layout's texts.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;

namespace SeltaVex
{
	public class ParticipantPage : ContentPage
	{
		private readonly Participant participant;
		private readonly ParticipantLayout contentView;

		public ParticipantPage(Participant participant)
		{
			this.participant = participant;
			Content = contentView = new ParticipantLayout(participant);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Language.LanguageChanged += OnLanguageChanged;
			Update();
		}

		private async void Update()
		{
			if (participant.Results.Count == 0)
			{
				if (await Networking.GetParticipantResults(participant))
				{
					contentView.UpdateResults();
				}
				else
				{
					if (await DisplayAlert(Strings.NetworkingFailedTitle, Strings.NetworkingFailedBody, Strings.Retry, Strings.Cancel))
					{
						Update();
					}
				}
			}
			else
			{
				contentView.UpdateResults();
			}
			contentView.UpdateStrings();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			Language.LanguageChanged -= OnLanguageChanged;
		}

		private void OnLanguageChanged()
		{
			contentView.UpdateStrings();
		}
	}
}
