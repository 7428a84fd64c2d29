/*
 * Vertical stack of tracked-participant rows plus an add button, rebuilt from
 * MapPage.TrackedParticipants by Update. Events from the rows and from the button are re-raised by
 * this layout, so listeners subscribe here once instead of on each row. Show and Hide call MoveTo
 * with the current X and a target Y of 0 or minus Height, and record the state in Visible.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace SeltaVex
{
	public class TrackedParticipantsLayout : AbsoluteLayout
	{
		public event EventHandler<ParticipantEventArgs> ParticipantSelected;
		public event EventHandler<ParticipantEventArgs> ParticipantRemoved;
		public event EventHandler AddParticipantClicked;

		public bool Visible { get; internal set; }

		public TrackedParticipantsLayout()
		{
			BackgroundColor = Colours.ButtonBackgroundColour;
			Update();
		}

		public void Update()
		{
			// Handlers are detached before the children are cleared, so the discarded rows keep no
			// subscriptions pointing back at this layout.
			foreach (View v in Children)
			{
				if (v is TrackedParticipantCell)
				{
					(v as TrackedParticipantCell).ParticipantSelected -= OnParticipantSelected;
					(v as TrackedParticipantCell).ParticipantRemoved  -= OnParticipantRemoved;
				}
				else if (v is TrackParticipantButton)
				{
					(v as TrackParticipantButton).Clicked -= OnAddParticipantClicked;
				}
			}
			Children.Clear();

			foreach (Participant tracked in MapPage.TrackedParticipants)
			{
				TrackedParticipantCell trackedCell = new TrackedParticipantCell(tracked);
				trackedCell.ParticipantSelected += OnParticipantSelected;
				trackedCell.ParticipantRemoved  += OnParticipantRemoved;
				Children.Add(trackedCell);
			}
			// At this point the child count equals the number of tracked rows, so the add button
			// is appended only while fewer than five participants are tracked.
			if (Children.Count < 5)
			{
				TrackParticipantButton trackButton = new TrackParticipantButton();
				trackButton.UpdateStrings();
				trackButton.Clicked += OnAddParticipantClicked;
				Children.Add(trackButton);
			}
		}

		public void UpdateStrings()
		{
			foreach (View v in Children)
			{
				if (v.GetType() == typeof(TrackParticipantButton))
				{
					(v as TrackParticipantButton).UpdateStrings();
				}
			}
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);
			if (Visible)
			{
				TranslationY = height;
			}

			int index = 0;
			foreach (View child in Children)
			{
				// Every row has padding above it, so row i starts at i * height + (i + 1) *
				// padding. For example, with height 56 and padding 4, the second row (i = 1)
				// starts at 56 + 8 = 64.
				AbsoluteLayout.SetLayoutBounds(child, new Rectangle(0, index * Sizes.Dp.TrackChildrenHeight + (index + 1) * Sizes.Dp.TrackChildrenPadding, width, Sizes.Dp.TrackChildrenHeight));
				index += 1;
			}
		}

		public void Show()
		{
			this.MoveTo(X, 0, 250);
			Visible = true;
		}

		public void Hide()
		{
			this.MoveTo(X, -Height, 250);
			Visible = false;
		}

		private void OnParticipantSelected(object sender, ParticipantEventArgs e)
		{
			ParticipantSelected?.Invoke(this, e);
		}

		private void OnParticipantRemoved(object sender, ParticipantEventArgs e)
		{
			ParticipantRemoved?.Invoke(this, e);
		}

		private void OnAddParticipantClicked(object sender, EventArgs e)
		{
			AddParticipantClicked?.Invoke(this, e);
		}
	}
}
