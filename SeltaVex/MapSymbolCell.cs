/*
 * A list cell showing a checkbox icon, a symbol icon and a title for one map symbol. Four bindable
 * properties, all typed string, feed OnPropertyChanged, which pushes each change into the private
 * layout and parses the two flags as bool. The layout places the checkbox, the icon and the text
 * from left to right.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class MapSymbolCell : ViewCell
	{
		/// <summary>
		/// The property names match MapSymbol's SvgSource, ShouldTint, Title and Selected, so a
		/// binding whose path is the property name reads the member with the same name.
		/// </summary>
		public static readonly BindableProperty IconProperty = BindableProperty.Create ("SvgSource", typeof(string), typeof(MapSymbolCell), default(string));
		public static readonly BindableProperty TintProperty = BindableProperty.Create ("ShouldTint", typeof(string), typeof(MapSymbolCell), default(string));
		public static readonly BindableProperty TextProperty = BindableProperty.Create ("Title", typeof(string), typeof(MapSymbolCell), default(string));
		public static readonly BindableProperty SelectedProperty = BindableProperty.Create ("Selected", typeof(string), typeof(MapSymbolCell), default(string));

		private readonly MapSymbolCellLayout layout;

		public MapSymbolCell ()
		{
			this.layout = new MapSymbolCellLayout ();

			this.View = this.layout;
		}

		protected override void OnPropertyChanged (string propertyName = null)
		{
			base.OnPropertyChanged (propertyName);

			// Property changes are ignored until a binding context is set.
			if (this.BindingContext != null) {
				if (propertyName == IconProperty.PropertyName)
					this.layout.SetImage ((string)this.GetValue (IconProperty));
				else if (propertyName == TextProperty.PropertyName)
					this.layout.SetText ((string)this.GetValue (TextProperty));
				else if (propertyName == SelectedProperty.PropertyName) {
					bool selected;

					// A value that does not parse, such as null, leaves the checkbox as it was.
					if (bool.TryParse ((string)this.GetValue (SelectedProperty), out selected))
						this.layout.SetSelected (selected);

				} else if (propertyName == TintProperty.PropertyName) {
					bool tint;

					// Unlike Selected, a value that does not parse falls back to tinting.
					if (bool.TryParse ((string)this.GetValue (TintProperty), out tint))
						this.layout.SetShouldTint (tint);
					else
						this.layout.SetShouldTint (true);
				}
			}
		}

		private class MapSymbolCellLayout : AbsoluteLayout
		{
			private readonly Label text;
			private readonly SvgImage image;
			private readonly SvgImage selectedBox;

			public MapSymbolCellLayout ()
			{
				this.BackgroundColor = Color.Transparent;

				this.image = new SvgImage ();
				this.image.Fill = true;

				this.text = new Label ();
				this.text.TextColor = Colours.TextColourOnLightBg;
				this.text.FontSize = 15;
				this.text.VerticalTextAlignment = TextAlignment.Center;
				this.text.HorizontalTextAlignment = TextAlignment.Start;

				this.selectedBox = new SvgImage ();

				this.selectedBox.SvgSource = "ic_check_box_white";
				this.selectedBox.TintColour = Colours.TextColourOnLightBg;

				this.Children.Add (this.selectedBox);
				this.Children.Add (this.image);
				this.Children.Add (this.text);
			}

			protected override void LayoutChildren (double x, double y, double width, double height)
			{
				base.LayoutChildren (x, y, width, height);

				// The icons are 24 units square and centered vertically; for example, a row 48
				// high gives childY 12.
				double childY = (height - 24) / 2;

				AbsoluteLayout.SetLayoutBounds (this.selectedBox, new Rectangle (16, childY, 24, 24));
				// The base pass ran first with the rectangles set on the previous call, so the
				// Bounds read here lag one pass behind. Settled, the checkbox ends at 40, the icon
				// spans 56 to 80, and the text starts at 96; a width of 300 gives the text width
				// 188, which leaves 16 on the right.
				AbsoluteLayout.SetLayoutBounds (this.image, new Rectangle (this.selectedBox.Bounds.Right + 16, childY, 24, 24));

				AbsoluteLayout.SetLayoutBounds (this.text, new Rectangle (this.image.Bounds.Right + 16, 0, width - 32 - this.image.Bounds.Right, height));
			}

			public void SetSelected (bool selected)
			{
				if (selected)
					this.selectedBox.SvgSource = "ic_check_box_white";
				else
					this.selectedBox.SvgSource = "ic_check_box_outline_blank_white";
			}

			public void SetImage (string imageSource)
			{
				// An empty string hides the icon by setting its opacity to zero instead of
				// changing the source.
				if (imageSource == string.Empty)
					this.image.Opacity = 0;
				else
					this.image.SvgSource = imageSource;
			}

			public void SetShouldTint (bool shouldTint)
			{
				if (shouldTint)
					this.image.TintColour = Colours.TextColourOnLightBg;
				else
					this.image.TintColour = Color.Default;
			}

			public void SetText (string value)
			{
				this.text.Text = value;
			}
		}
	}
}
