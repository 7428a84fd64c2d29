/*
 * Builds a drawer row with a 24-unit icon and a bold label, and copies its two bindable values
 * into those views whenever they change. The cell owns one private Container that does the layout.
 * OnPropertyChanged is the only path by which the bound text and image reach that container.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class DrawerCell : ViewCell
	{
		/// <summary>
		/// Its PropertyName is "Title", not "LabelText", and "Title" is the name that
		/// OnPropertyChanged compares against.
		/// </summary>
		public static readonly BindableProperty LabelTextProperty = BindableProperty.Create("Title", typeof (string), typeof (DrawerCell), default(string), BindingMode.OneWay);
		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource", typeof(string), typeof(DrawerCell), default(string), BindingMode.OneWay); 

		readonly Container container;

		public DrawerCell()
		{
			container = new Container();
			View = container;
		}
			

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// Values are copied into the views only while a BindingContext is set; property
			// changes made before then are not applied to the label or image.
			if (BindingContext != null)
			{
				if (propertyName == LabelTextProperty.PropertyName)
				{
					container.Label.Text = (string)GetValue(LabelTextProperty);
				}
				else if (propertyName == ImageSourceProperty.PropertyName)
				{
					container.Image.SvgSource = (string) GetValue(ImageSourceProperty);
				}
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}


		sealed class Container : AbsoluteLayout
		{
			public readonly Label Label;
			public readonly SvgImage Image;

			public Container()
			{
				Label = new Label();
				Label.TextColor = Colours.TextColourOnPrimaryBg;
				Label.VerticalTextAlignment = TextAlignment.Center;
				Label.FontSize = 14;
				Label.FontAttributes |= FontAttributes.Bold;

				Image = new SvgImage();
				Image.TintColour = Colours.TextColourOnPrimaryBg;
				Image.Fill = true;

				this.Children.Add(Label);
				this.Children.Add(Image);
			}

			protected override void LayoutChildren(double x, double y, double width, double height)
			{
				base.LayoutChildren(x, y, width, height);

				SetLayoutBounds(Image, new Rectangle(16, 12, 24, 24));
				// The label starts right of the icon at x=72 and keeps a 16-unit right margin, so
				// at width 300 it gets 300-72-16 = 212 units.
				SetLayoutBounds(Label, new Rectangle(72, 0, width-72 - 16, height));
			}
		}
	}
}
