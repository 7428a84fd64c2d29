/*
 * List cell that shows a participant's flag, name, number and distance on a white card inset from
 * a transparent row. Four bindable properties receive the bound values. Each change is routed to
 * the matching child of the nested container, which formats or converts the value: number text,
 * flag source or distance display. The container's layout puts equal-sized squares for flag and
 * distance at the two ends, with name and number stacked between them.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class SmallParticipantCell : ViewCell
	{
		/// <summary>
		/// OnPropertyChanged compares incoming change names against these property names to decide
		/// which child to update.
		/// </summary>
		public static readonly BindableProperty ParticipantNameProperty = BindableProperty.Create("FormattedName", typeof(string), typeof(SmallParticipantCell));
		public static readonly BindableProperty ParticipantNumberProperty = BindableProperty.Create("Number", typeof(int), typeof(SmallParticipantCell), 0);
		public static readonly BindableProperty ParticipantCountryProperty = BindableProperty.Create("Country", typeof(string), typeof(SmallParticipantCell));
		public static readonly BindableProperty ParticipantDistanceProperty = BindableProperty.Create("Distance", typeof(string), typeof(SmallParticipantCell));

		private readonly TransparentContainer transparentContainer;

		public SmallParticipantCell()
		{
			transparentContainer = new TransparentContainer();
			this.View = transparentContainer;
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			// Changes raised before a binding context exists are ignored, so unset values are
			// never pushed into the children.
			if (BindingContext != null)
			{
				if (propertyName == ParticipantNameProperty.PropertyName)
				{
					transparentContainer.NameLabel.Text = GetValue(ParticipantNameProperty).ToString();
				}
				else if (propertyName == ParticipantNumberProperty.PropertyName)
				{
					transparentContainer.NumberLabel.Text = ParticipantNumberUtil.GetParticipantNumber(GetValue(ParticipantNumberProperty));
				}
				else if (propertyName == ParticipantCountryProperty.PropertyName)
				{
					transparentContainer.CountryImage.SvgSource = ValueUtils.GetFlag(GetValue(ParticipantCountryProperty).ToString());
				}
				else if (propertyName == ParticipantDistanceProperty.PropertyName)
				{
					transparentContainer.DistanceView.Update(GetValue(ParticipantDistanceProperty).ToString());
				}

			}
		}

		private class TransparentContainer : AbsoluteLayout
		{
			public readonly Label NumberLabel;
			public readonly SvgImage CountryImage;
			public readonly AbsoluteLayout Container;
			public readonly FitContentLabel NameLabel;
			public readonly DistanceView DistanceView;

			public TransparentContainer()
			{
				BackgroundColor = Color.Transparent;

				Container = new AbsoluteLayout();
				Container.BackgroundColor = Color.White;

				NumberLabel = new Label();
				NumberLabel.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
				NumberLabel.TextColor = Colours.TextColourInactive;
				NumberLabel.BackgroundColor = Color.White;
				NumberLabel.HorizontalTextAlignment = TextAlignment.Start;
				NumberLabel.VerticalTextAlignment = TextAlignment.Center;

				NameLabel = new FitContentLabel();
				NameLabel.TextColor = Colours.TextColourOnLightBg;
				NameLabel.HorizontalTextAlignment = TextAlignment.Start;
				NameLabel.VerticalTextAlignment = TextAlignment.Center;

				CountryImage = new SvgImage();
				DistanceView = new DistanceView();

				Container.Children.Add(NameLabel);
				Container.Children.Add(NumberLabel);
				Container.Children.Add(CountryImage);
				Container.Children.Add(DistanceView);
				Children.Add(Container);
			}

			protected override void LayoutChildren(double x, double y, double width, double height)
			{
				base.LayoutChildren(x, y, width, height);

				int marginsForDevice = 1;
				// The white card is inset one unit at the top and bottom, which leaves a thin
				// transparent gap between neighbouring rows.
				AbsoluteLayout.SetLayoutBounds(Container, new Rectangle(0, marginsForDevice, width, height - marginsForDevice * 2));

				// A sixth of the card height is used as the margin. For example, a 60-high card
				// gives a margin of 10 and image squares of 60 - 20 = 40.
				double margin = Container.Height / 6;
				double containerImageSize = Container.Height - 2 * margin;

				AbsoluteLayout.SetLayoutBounds(CountryImage, new Rectangle(margin, margin, containerImageSize, containerImageSize));
				// Name and number share the width left after the two squares and their margins.
				// With the numbers above and width 300 this is 300 - 2 * (40 + 20) = 180, so the
				// distance square starts at 180 + 40 + 20 = 240.
				double labelsWidth = Container.Width - 2 * (containerImageSize + 2 * margin);
				AbsoluteLayout.SetLayoutBounds(DistanceView, new Rectangle(labelsWidth + containerImageSize + 2 * margin, margin, containerImageSize, containerImageSize));
				// The name starts one margin after the flag (50 + 10 = 60 in the example) and
				// takes the upper half of the square's height. The number fills the lower half
				// directly below it.
				AbsoluteLayout.SetLayoutBounds(NameLabel, new Rectangle(CountryImage.Bounds.Right + CountryImage.X, margin, labelsWidth, containerImageSize * 0.5));
				AbsoluteLayout.SetLayoutBounds(NumberLabel, new Rectangle(NameLabel.X, NameLabel.Bounds.Bottom, labelsWidth, containerImageSize * 0.5));
			}
		}
	}
}
