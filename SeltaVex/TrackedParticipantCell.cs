/*
 * One row for a tracked participant, made of a coloured pin chosen by track order, the name and
 * number stacked in the middle, and a close button on the right. A transparent button covering
 * everything left of the close button raises ParticipantSelected. The close button raises
 * ParticipantRemoved. Both events carry this row's participant.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class TrackedParticipantCell : AbsoluteLayout
	{
		public event EventHandler<ParticipantEventArgs> ParticipantRemoved;
		public event EventHandler<ParticipantEventArgs> ParticipantSelected;

		private readonly Participant participant;
		private readonly Label nameLabel;
		private readonly Label numberLabel;
		private readonly Button selectButton;
		private readonly SvgImage colorIcon;
		private readonly TMButton removeButton;

		public TrackedParticipantCell(Participant participant)
		{
			this.participant = participant;
			BackgroundColor = Colours.ActionBarColour;

			colorIcon = new SvgImage();
			colorIcon.SvgSource = ValueUtils.GetParticipantColoredPin(participant.TrackOrder);
			nameLabel = new Label();
			nameLabel.Text = participant.FormattedName;
			nameLabel.TextColor = Colours.TextColourOnPrimaryBg;
			nameLabel.VerticalTextAlignment = TextAlignment.Center;
			numberLabel = new Label();
			numberLabel.Text = participant.FormattedNumber;
			numberLabel.TextColor = Colours.TextColourOnPrimaryBg;
			numberLabel.VerticalTextAlignment = TextAlignment.Center;
			removeButton = new TMButton();
			removeButton.UniformImageSize = 24;
			removeButton.SvgSource = "ic_close_white";
			removeButton.TouchUpInside += RemoveParticipant;
			selectButton = new Button();
			selectButton.BackgroundColor = Color.Transparent;
			selectButton.Clicked += SelectParticipant;

			Children.Add(colorIcon);
			Children.Add(nameLabel);
			Children.Add(numberLabel);
			Children.Add(removeButton);
			Children.Add(selectButton);
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);

			int addedMargin = 8;
			// The pin is a square inset 8 units from the left, top and bottom, so a 56-high row
			// gives a 40-unit square.
			AbsoluteLayout.SetLayoutBounds(colorIcon, new Rectangle(addedMargin, addedMargin, height - 2 * addedMargin, height - 2 * addedMargin));
			// Name and number start one row-height from the left and end one row-height from the
			// right, so they sit between the pin area and the square close button. Each takes half
			// the height.
			AbsoluteLayout.SetLayoutBounds(nameLabel, new Rectangle(height, 0, width - 2 * height, height / 2));
			AbsoluteLayout.SetLayoutBounds(numberLabel, new Rectangle(height, height / 2, width - 2 * height, height / 2));
			AbsoluteLayout.SetLayoutBounds(removeButton, new Rectangle(width - height, 0, height, height));
			// The select button's width is the close button's X, so it covers the row up to the
			// close button and taps there select the participant rather than remove it.
			AbsoluteLayout.SetLayoutBounds(selectButton, new Rectangle(0, 0, removeButton.X, height));
		}

		private void RemoveParticipant(object sender, EventArgs e)
		{
			ParticipantEventArgs eventData = new ParticipantEventArgs();
			eventData.Participant = participant;
			ParticipantRemoved?.Invoke(this, eventData);
		}

		private void SelectParticipant(object sender, EventArgs e)
		{
			ParticipantEventArgs eventData = new ParticipantEventArgs();
			eventData.Participant = participant;
			ParticipantSelected?.Invoke(this, eventData);
		}
	}
}
