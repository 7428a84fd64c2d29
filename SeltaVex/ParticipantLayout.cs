/*
 * Builds a participant's profile screen from a header strip, a titled list of past results, and an
 * empty-state message and spinner that sit over the list's area. The list uses ResultCell rows
 * whose six result properties are bound by name to each item. The spinner runs from construction
 * until UpdateResults is called. UpdateResults then either gives the participant's Results to the
 * list or reveals the empty-state message. UpdateStrings re-reads the two localized texts that
 * depend on the current language.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class ParticipantLayout : AbsoluteLayout
	{
		private readonly Participant participant;
        private Label nameLabel;
		private Label resultsListHeader;
		private Label noResultsLabel;
		private Avatar avatar;
		private ListView resultsList;
		private AbsoluteLayout profileContainer;
		private ActivityIndicator loader;

		public ParticipantLayout(Participant participant)
		{
			this.participant = participant;

			DataTemplate resultsDataTemplate = new DataTemplate(typeof(ResultCell));
			// Each cell property is bound to an item member with the same name as the bindable
			// property, so result items must expose those names.
			resultsDataTemplate.SetBinding(ResultCell.ResultEventProperty, ResultCell.ResultEventProperty.PropertyName);
			resultsDataTemplate.SetBinding(ResultCell.ResultPlaceProperty, ResultCell.ResultPlaceProperty.PropertyName);
			resultsDataTemplate.SetBinding(ResultCell.ResultTimeProperty, ResultCell.ResultTimeProperty.PropertyName);
			resultsDataTemplate.SetBinding(ResultCell.ResultAgeGroupProperty, ResultCell.ResultAgeGroupProperty.PropertyName);
			resultsDataTemplate.SetBinding(ResultCell.ResultGroupPlaceProperty, ResultCell.ResultGroupPlaceProperty.PropertyName);
			resultsDataTemplate.SetBinding(ResultCell.ResultDateProperty, ResultCell.ResultDateProperty.PropertyName);

			profileContainer = new AbsoluteLayout();
			profileContainer.BackgroundColor = Colours.ModalBackgroundColour;

			nameLabel = new Label();
			nameLabel.Text = participant.FormattedName;
			nameLabel.TextColor = Colours.TextColourPrimary;
			nameLabel.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
			avatar = new Avatar(participant);

			resultsListHeader = new Label();
			resultsListHeader.Text = Strings.CompetitionHistory;
			resultsListHeader.FontSize = 14;
			resultsListHeader.TextColor = Colours.TextColourOnPrimaryBg;
			resultsListHeader.HorizontalTextAlignment = TextAlignment.Center;
			resultsListHeader.VerticalTextAlignment = TextAlignment.Center;
			resultsListHeader.BackgroundColor = Colours.ActionBarColour;

			resultsList = new ListView();
			resultsList.RowHeight = 70;
			resultsList.Margin = new Thickness(0, 5, 0, 5);
			resultsList.ItemTemplate = resultsDataTemplate;
			resultsList.ItemSelected += OnItemSelected;
			resultsList.SeparatorVisibility = SeparatorVisibility.None;

			noResultsLabel = new Label();
			noResultsLabel.Text = String.Format(Strings.NoResults, participant.FirstName);
			noResultsLabel.HorizontalTextAlignment = TextAlignment.Center;
			noResultsLabel.VerticalTextAlignment = TextAlignment.Center;
			noResultsLabel.IsVisible = false;

			loader = new ActivityIndicator();
			loader.Color = Colours.ActionBarColour;
			loader.IsRunning = true;
			loader.IsEnabled = false;

			profileContainer.Children.Add(nameLabel);
			profileContainer.Children.Add(avatar);
			Children.Add(profileContainer);
			Children.Add(resultsListHeader);
			Children.Add(resultsList);
			Children.Add(noResultsLabel);
			Children.Add(loader);
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);

			double margin = 20;
			double pMargin = 10;
			AbsoluteLayout.SetLayoutBounds(profileContainer, new Rectangle(0, 0, width, 75));
			// With the 75-high header and width W, the avatar is 75 - 20 = 55 square at X = W - 75
			// + 20 - 20 = W - 75, so its right edge stops 20 units (one margin) short of the
			// layout's edge.
			AbsoluteLayout.SetLayoutBounds(avatar, new Rectangle(profileContainer.Width - profileContainer.Height + pMargin * 2 - margin, pMargin, profileContainer.Height - pMargin * 2, profileContainer.Height - pMargin * 2));
			// The name starts one margin in and is three margins narrower than what the avatar
			// leaves. With a 55-wide avatar it ends at W - 95, a 20-unit gap before the avatar at
			// W - 75.
			AbsoluteLayout.SetLayoutBounds(nameLabel, new Rectangle(margin, pMargin, width - avatar.Width - margin * 3, profileContainer.Height));
			AbsoluteLayout.SetLayoutBounds(resultsListHeader, new Rectangle(0, profileContainer.Bounds.Bottom, width, 20));
			// The list fills everything below the 20-high header strip.
			AbsoluteLayout.SetLayoutBounds(resultsList, new Rectangle(0, resultsListHeader.Bounds.Bottom, width, height - resultsListHeader.Bounds.Bottom));

			double noResultsMargin = width / 10;
			// The empty-state label is inset from the list by a tenth of the width on every side,
			// so a 400-wide layout insets it by 40 units all round.
			AbsoluteLayout.SetLayoutBounds(noResultsLabel, new Rectangle(resultsList.Bounds.X + noResultsMargin, resultsList.Bounds.Y + noResultsMargin, resultsList.Bounds.Width - 2 * noResultsMargin, resultsList.Bounds.Height - 2 * noResultsMargin));

			double loaderMargin = width / 10;
			// The spinner is a square one tenth of the width, centred in the list. In a 400-wide
			// layout it is 40 square, offset (400 - 40) / 2 = 180 from the list's left edge.
			AbsoluteLayout.SetLayoutBounds(loader, new Rectangle(resultsList.Bounds.X + (resultsList.Bounds.Width - loaderMargin)/ 2, resultsList.Bounds.Y + (resultsList.Bounds.Height - loaderMargin) / 2, loaderMargin, loaderMargin));

		}

		public void UpdateResults()
		{
			// With no results the list gets no source and the message is shown instead. In either
			// case the spinner stops afterwards.
			if (participant.Results.Count > 0)
			{
				resultsList.ItemsSource = participant.Results;
			}
			else
			{
				noResultsLabel.IsVisible = true;
			}
			loader.IsRunning = false;
		}

		public void UpdateStrings()
		{
			noResultsLabel.Text = String.Format(Strings.NoResults, participant.FirstName);
			resultsListHeader.Text = Strings.CompetitionHistory;
		}

		/// <summary>
		/// The selection is cleared at once, so tapping a row leaves nothing selected and the list
		/// acts as display only.
		/// </summary>
		private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			(sender as ListView).SelectedItem = null;
		}
	}
}
