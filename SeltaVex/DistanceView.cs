/*
 * Shows a distance name as a large blue label and, only when the text parses as an integer, a
 * small grey unit label beneath it. Update switches the unit label on or off and forces a new
 * layout whenever that visibility flips. LayoutChildren then gives the number the top 57% of the
 * height and the unit the remaining 43%, or gives the whole area to the label when the unit is
 * hidden.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class DistanceView : AbsoluteLayout
	{
		private readonly Label distance;
		private readonly Label km;

		public DistanceView()
		{
			distance = new Label();

			distance.TextColor = Color.FromRgb(46, 81, 149);
			distance.HorizontalTextAlignment = TextAlignment.Center;
			distance.FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));

			km = new Label();
			km.Text = Strings.Km;
			km.TextColor = Color.FromRgb(187, 187, 187);
			km.VerticalTextAlignment = TextAlignment.Start;
			km.HorizontalTextAlignment = TextAlignment.Center;
			km.FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));


			Children.Add(distance);
			Children.Add(km);
		}

		public void Update(string distanceName)
		{
			// The previous visibility is saved so that a relayout is forced only when it actually
			// changes.
			bool kmVisible = km.IsVisible;
			int distanceValue;
			if (int.TryParse(distanceName, out distanceValue))
			{
				distance.VerticalTextAlignment = TextAlignment.End;
				km.IsVisible = true;
			}
			else
			{
				distance.VerticalTextAlignment = TextAlignment.Center;
				km.IsVisible = false;
			}

			if (distanceName == "kepikõnd")
			{
				// This one name is split over two lines with a hyphen and gets a fixed small font
				// size, so it fits the square.
				distanceName = "kepi-\nkõnd";
				distance.FontSize = 10;
			}

			distance.Text = distanceName;

			if (kmVisible != km.IsVisible)
			{
				ForceLayout();
			}
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			base.LayoutChildren(x, y, width, height);
			if (km.IsVisible)
			{
				AbsoluteLayout.SetLayoutBounds(distance, new Rectangle(0, 0, width, height * 0.57));
				AbsoluteLayout.SetLayoutBounds(km, new Rectangle(0, distance.Bounds.Bottom, width, height * 0.43));
			}
			else
			{
				AbsoluteLayout.SetLayoutBounds(distance, new Rectangle(0, 0, width, height));
			}
		}
	}
}
