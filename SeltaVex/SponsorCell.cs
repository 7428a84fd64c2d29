/*
 * Shows one sponsor as a list row. The cell exposes bindable ImageSource, Name, Description and
 * Url strings. OnPropertyChanged routes each change by property name and copies the first three
 * into a private layout, which draws an image, a name, a one-unit separator and a description on
 * an inset card. That layout places its children by hand on every pass, using fractions of the
 * cell height.
 */
using System.Reflection;
using Xamarin.Forms;

namespace SeltaVex
{
	public class SponsorCell : ViewCell
	{
		/// <summary>
		/// All four properties are one-way strings with a null default, and the cell reacts to them
		/// only through OnPropertyChanged.
		/// </summary>
		public static readonly BindableProperty ImageSourceProperty =
			BindableProperty.Create("ImageSource", typeof(string), typeof(SponsorCell), null, BindingMode.OneWay);

		public static readonly BindableProperty NameProperty =
			BindableProperty.Create("Name", typeof(string), typeof(SponsorCell), null, BindingMode.OneWay);

		public static readonly BindableProperty DescriptionProperty =
			BindableProperty.Create("Description", typeof(string), typeof(SponsorCell), null, BindingMode.OneWay);

		public static readonly BindableProperty UrlProperty =
			BindableProperty.Create("Url", typeof(string), typeof(SponsorCell), null, BindingMode.OneWay);

		private readonly TransparentContainer transparentContainer;

		public SponsorCell()
			: base()
		{
			transparentContainer = new TransparentContainer();

			View = transparentContainer;
		}

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Changes that arrive while no binding context is set are ignored, so values reach the
			// layout only once the cell is bound.
			if (BindingContext != null)
			{
				if (propertyName == ImageSourceProperty.PropertyName)
				{
					string sponsorImageFileName = GetValue(ImageSourceProperty) as string;

					if (!string.IsNullOrEmpty(sponsorImageFileName))
					{
						// The file name is appended to the embedded-resource prefix, so logo.svg
						// resolves to SeltaVex.Images.Sponsors.logo.svg.
						string sponsorImageResourceId = "SeltaVex.Images.Sponsors." + sponsorImageFileName;
						Assembly assembly = null;
						transparentContainer.Image.Source = ImageSource.FromResource(sponsorImageResourceId, assembly);
					}
				}
				else if (propertyName == NameProperty.PropertyName)
				{
					transparentContainer.NameLabel.Text = GetValue(NameProperty) as string;
				}
				else if (propertyName == DescriptionProperty.PropertyName)
				{
					transparentContainer.DescriptionLabel.Text = GetValue(DescriptionProperty) as string;
				}
			}
		}

		private class TransparentContainer : AbsoluteLayout
		{
			private readonly BoxView separator;
			public readonly Label NameLabel;
			public readonly Label DescriptionLabel;
			public readonly SvgImage Image;
			public readonly AbsoluteLayout Container;

			public TransparentContainer()
				: base()
			{
				// The outer layout stays transparent, so only the inset Container shows the cell
				// background colour and a margin shows around it.
				BackgroundColor = Color.Transparent;
				Container = new AbsoluteLayout
				{
					BackgroundColor = Colours.ListViewCellBackgroundColour
				};
				Image = new SvgImage();
				NameLabel = new Label();
				NameLabel.FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label));
				NameLabel.TextColor = Colours.TextColourOnLightBg;
				NameLabel.HorizontalTextAlignment = TextAlignment.Start;
				NameLabel.VerticalTextAlignment = TextAlignment.Center;
				separator = new BoxView
				{
					BackgroundColor = Colours.TextColourOnLightBg
				};
				DescriptionLabel = new Label();
				DescriptionLabel.FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
				DescriptionLabel.TextColor = Colours.TextColourOnLightBg;
				DescriptionLabel.HorizontalTextAlignment = TextAlignment.Start;
				DescriptionLabel.VerticalTextAlignment = TextAlignment.Start;

				Container.Children.Add(Image);
				Container.Children.Add(NameLabel);
				Container.Children.Add(separator);
				Container.Children.Add(DescriptionLabel);
				Children.Add(Container);
			}

			protected override void LayoutChildren(double x, double y, double width, double height)
			{
				base.LayoutChildren(x, y, width, height);

				int margin = 5;
				// Splits the height inside the top and bottom margins into sixths. For a height of
				// 80, spacing is (80 - 10) / 6, about 11.67.
				double spacing = (height - (2 * margin)) / 6.0;

				// Inset by the margin on the left, top and right, while the bottom reaches the
				// cell edge. A height of 80 gives a 75-high card starting at y 5.
				AbsoluteLayout.SetLayoutBounds(Container, new Rectangle(margin, margin, width - (margin * 2), height - margin));

				// The image is a fixed 150 wide and padded by spacing above and below, so a height
				// of 80 gives an image about 56.67 high.
				AbsoluteLayout.SetLayoutBounds(Image, new Rectangle(spacing, spacing, 150, height - 2 * spacing));

				AbsoluteLayout.SetLayoutBounds(NameLabel, new Rectangle(Image.Bounds.Right + spacing, 0, Container.Width - Image.Bounds.Right - spacing, height / 3.0));

				AbsoluteLayout.SetLayoutBounds(separator, new Rectangle(NameLabel.X, NameLabel.Bounds.Bottom, NameLabel.Width, 1));

				// Starts below the separator, pushed down by half the gap between the name label's
				// height and its font size, and fills the rest of the container.
				AbsoluteLayout.SetLayoutBounds(DescriptionLabel, new Rectangle(NameLabel.X, separator.Bounds.Bottom + (NameLabel.Height - NameLabel.FontSize) / 2.0, NameLabel.Width, Container.Height - NameLabel.Height - separator.Height - (NameLabel.Height - NameLabel.FontSize) / 2.0));
			}
		}
	}
}
