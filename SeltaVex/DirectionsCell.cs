/*
 * Renders one list row with three parts: a fixed directions icon on the left, a wrapping location
 * label in the middle and a right-aligned strip of service icons. The outer cell reacts to changes
 * of its two bindable properties. The location value is copied into the label. The services value,
 * a semicolon-separated list of SVG sources, is rebuilt into icon children of the strip. On each
 * layout pass the inner layout positions everything, sizing the strip from its current child count
 * so the label takes the remaining width.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class DirectionsCell : ViewCell
    {
        private readonly LayoutContainer container;

        /// <summary>
        /// OnPropertyChanged recognizes these by their registered names "Description" and
        /// "ServicesSvgs", which are the names change notifications carry.
        /// </summary>
        public static readonly BindableProperty LocationProperty = BindableProperty.Create("Description", typeof(string), typeof(DirectionsCell));
        public static readonly BindableProperty SvgsProperty = BindableProperty.Create("ServicesSvgs", typeof(string), typeof(DirectionsCell));

        public DirectionsCell()
        {
            container = new LayoutContainer();
            View = container;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Changes that arrive while the cell has no binding context are ignored rather than
            // applied.
            if (BindingContext == null) return;

            if (propertyName == LocationProperty.PropertyName)
            {
                container.Location.Text = GetValue(LocationProperty).ToString();
            }
            else if (propertyName == SvgsProperty.PropertyName)
            {
                // Clears the previous icons first, so a new value replaces the strip instead of
                // appending to it.
                container.ServicesContainer.Children.Clear();
                string[] svgSources = GetValue(SvgsProperty).ToString().Split(';');
                foreach (string svgSource in svgSources)
                {
                    // Empty segments from doubled or trailing separators are skipped, so "a;;b;"
                    // yields two icons.
                    if (string.IsNullOrEmpty(svgSource)) continue;
                    SvgImage svg = new SvgImage
                    {
                        Fill = true,
                        SvgSource = svgSource
                    };
                    container.ServicesContainer.Children.Add(svg);
                }
            }
        }

        private class LayoutContainer : AbsoluteLayout
        {
            private readonly SvgImage directions;
            public readonly Label Location;
            public AbsoluteLayout ServicesContainer;

            public LayoutContainer()
            {
                BackgroundColor = Color.Transparent;

                ServicesContainer = new AbsoluteLayout();
                directions = new SvgImage
                {
                    SvgSource = "ic_directions_white",
                    TintColour = Colours.TextColourOnLightBg,
                    Fill = true
                };
                Location = new Label
                {
                    TextColor = Colours.TextColourOnLightBg,
                    VerticalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.WordWrap,
                };

                Children.Add(Location);
                Children.Add(directions);
                Children.Add(ServicesContainer);
            }

            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren(x, y, width, height);

                SetLayoutBounds(directions, new Rectangle(16, (height - 24) / 2, 24, 24));
                
                // Each service icon gets a 40-unit slot, so with three icons the strip is 120 wide
                // and sits against the right edge.
                double servicesContainerWidth = ServicesContainer.Children.Count * 40;
                SetLayoutBounds(ServicesContainer, new Rectangle(Width - servicesContainerWidth, 0, servicesContainerWidth, height));

                int i = 0;
                foreach (View child in ServicesContainer.Children)
                {
                    // Icons are 24 square, placed at the start of their slot and centred
                    // vertically, which leaves a 16-unit gap between neighbours.
                    SetLayoutBounds(child, new Rectangle(40 * i, (height - 24) / 2, 24, 24));
                    i++;
                }
                
                // The label width is what remains after the left icon area, the strip and a 16
                // margin; at width 360 with three icons that is 360 - 72 - 120 - 16 = 152.
                SetLayoutBounds(Location, new Rectangle(74, 0, width - 72 - servicesContainerWidth - 16, height));
            }
        }
    }
}
