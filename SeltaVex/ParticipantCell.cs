/*
 * A list cell that shows one participant as a padded card: a flag image on the left, the name and
 * number stacked beside it, and a distance view on the right. Values arrive through four bindable
 * properties. OnPropertyChanged copies each changed value into the matching child of the private
 * TransparentContainer. That container's LayoutChildren then positions every child from the row
 * height.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class ParticipantCell : ViewCell
    {
        /// <summary>
        /// OnPropertyChanged compares against the name strings given to Create, so renaming one
        /// changes which branch handles that property.
        /// </summary>
        public static readonly BindableProperty ParticipantNameProperty = BindableProperty.Create("FormattedName", typeof(string), typeof(ParticipantCell));
        public static readonly BindableProperty ParticipantNumberProperty = BindableProperty.Create("Number", typeof(int), typeof(ParticipantCell), 0);
        public static readonly BindableProperty ParticipantCountryProperty = BindableProperty.Create("Country", typeof(string), typeof(ParticipantCell));
        public static readonly BindableProperty ParticipantDistanceProperty = BindableProperty.Create("Distance", typeof(string), typeof(ParticipantCell));

        readonly TransparentContainer transparentContainer;

        public ParticipantCell()
        {
            transparentContainer = new TransparentContainer();

            View = transparentContainer;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Property changes are ignored while the cell has no BindingContext, so nothing is
            // pushed into the child views then.
            if (BindingContext != null)
            {
                if (propertyName == ParticipantNameProperty.PropertyName)
                {
                    transparentContainer.NameLabel.Text = GetValue(ParticipantNameProperty).ToString();
                }
                else if (propertyName == ParticipantNumberProperty.PropertyName)
                {
                    // The raw bound value goes to ParticipantNumberUtil unconverted, and the
                    // string it returns becomes the number label text.
                    transparentContainer.NumberLabel.Text = ParticipantNumberUtil.GetParticipantNumber(GetValue(ParticipantNumberProperty));
                }
                else if (propertyName == ParticipantCountryProperty.PropertyName)
                {
                    // The country string is turned into an SVG source by ValueUtils.GetFlag and
                    // shown in the flag image.
                    transparentContainer.CountryImage.SvgSource = ValueUtils.GetFlag(GetValue(ParticipantCountryProperty).ToString());
                }
                else if (propertyName == ParticipantDistanceProperty.PropertyName)
                {
                    transparentContainer.DistanceView.Update(GetValue(ParticipantDistanceProperty).ToString());
                }
            }
        }

        /// <summary>
        /// The outer layout stays transparent and the inner Container carries the cell background,
        /// so the 1-unit inset above and below shows as a gap between rows.
        /// </summary>
        class TransparentContainer : AbsoluteLayout
        {
            public readonly Label NumberLabel;
            public readonly SvgImage CountryImage;
            public readonly DistanceView DistanceView;

            public readonly AbsoluteLayout Container;
            public readonly FitContentLabel NameLabel;

            public TransparentContainer()
            {
                BackgroundColor = Color.Transparent;

                Container = new AbsoluteLayout();
                Container.BackgroundColor = Colours.ListViewCellBackgroundColour;

                NumberLabel = new Label();
                NumberLabel.FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label));
                NumberLabel.TextColor = Colours.TextColourInactive;
                NumberLabel.HorizontalTextAlignment = TextAlignment.Start;
                NumberLabel.VerticalTextAlignment = TextAlignment.Center;

                NameLabel = new FitContentLabel();
                NameLabel.FontSize = 15;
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

                // Container is inset 1 unit top and bottom, and innerPadding is a sixth of its
                // height: for a 62-high row, containerHeight is 60 and innerPadding is 10.
                var verticalPadding = 1;
                double containerHeight = height - verticalPadding * 2;

                double innerPadding = containerHeight / 6;

                AbsoluteLayout.SetLayoutBounds(Container, new Rectangle(0, verticalPadding, width, containerHeight));

                double imageWidth = 60;

                // The 60-square flag is centred vertically in the full row height; at height 62 it
                // sits at (10, 1).
                AbsoluteLayout.SetLayoutBounds(CountryImage, new Rectangle(innerPadding, (height - imageWidth) * 0.5, imageWidth, imageWidth));

                // Reserves one image slot plus two paddings on each side, read from Container's
                // current Width: with Container 360 wide and padding 10, labelWidth is 360 - 2 ×
                // 80 = 200.
                var labelWidth = Container.Width - 2 * (imageWidth + 2 * innerPadding);

                // Mirrors the flag on the right edge: at width 360 the distance view starts at x =
                // 360 - 60 - 10 = 290.
                AbsoluteLayout.SetLayoutBounds(DistanceView, new Rectangle(width - imageWidth - innerPadding, (height - imageWidth) * 0.5, imageWidth, imageWidth));
                // The name starts at the flag's right edge plus its left offset, so the gap after
                // the flag equals the gap before it. It takes the top half of the padded height
                // (20 in the example), and NumberLabel fills the half below it.
                AbsoluteLayout.SetLayoutBounds(NameLabel, new Rectangle(CountryImage.Bounds.Right + CountryImage.X, innerPadding, labelWidth, (containerHeight - 2 * innerPadding) * 0.5));
                AbsoluteLayout.SetLayoutBounds(NumberLabel, new Rectangle(NameLabel.X, NameLabel.Bounds.Bottom, labelWidth, (containerHeight - 2 * innerPadding) * 0.5));
            }
        }
    }
}
