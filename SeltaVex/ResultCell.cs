/*
 * Displays one race result as a card with two rows: the year and event name on top, and a trophy
 * icon with the placing plus a clock icon with the finishing time below. The outer cell watches
 * its bindable properties and turns each changed value into label text. It formats the time from
 * milliseconds with the ToTimeString extension defined alongside it. The inner layout insets a
 * coloured card inside a transparent cell and positions all six children inside it on every layout
 * pass.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class ResultCell : ViewCell
    {
        /// <summary>
        /// OnPropertyChanged compares against the registered names, such as "DistanceName" and
        /// "Date". Place and time default to zero, and the date defaults to DateTime's default
        /// value.
        /// </summary>
        public static readonly BindableProperty ResultEventProperty = BindableProperty.Create("DistanceName", typeof(string), typeof(ResultCell));
        public static readonly BindableProperty ResultPlaceProperty = BindableProperty.Create("Place", typeof(int), typeof(ResultCell), 0);
        public static readonly BindableProperty ResultTimeProperty = BindableProperty.Create("Time", typeof(long), typeof(ResultCell), (long)0);
        public static readonly BindableProperty ResultAgeGroupProperty = BindableProperty.Create("AgeGroup", typeof(string), typeof(ResultCell));
        public static readonly BindableProperty ResultGroupPlaceProperty = BindableProperty.Create("GroupPlace", typeof(int), typeof(ResultCell), 0);
        public static readonly BindableProperty ResultDateProperty = BindableProperty.Create("Date", typeof(System.DateTime), typeof(ResultCell), default(System.DateTime));
        private readonly Container contentContainer;

        public ResultCell()
        {
            View = contentContainer = new Container();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (BindingContext == null) return;

            if (propertyName == ResultEventProperty.PropertyName)
            {
                // The null-conditional call leaves the name label empty when no event name is set.
                contentContainer.NameLabel.Text = GetValue(ResultEventProperty)?.ToString();
            }
            else if (propertyName == ResultPlaceProperty.PropertyName)
            {
                contentContainer.PlaceLabel.Text = ParticipantNumberUtil.GetParticipantNumber(GetValue(ResultPlaceProperty));
            }
            else if (propertyName == ResultTimeProperty.PropertyName)
            {
                // The stored long is in milliseconds; ToTimeString turns 3,723,456 into
                // "01:02:03".
                contentContainer.TimeLabel.Text = ((long)GetValue(ResultTimeProperty)).ToTimeString();
            }
            else if (propertyName == ResultAgeGroupProperty.PropertyName || propertyName == ResultGroupPlaceProperty.PropertyName)
            {
            }
            else if (propertyName == ResultDateProperty.PropertyName)
            {
                // Only the year of the date is shown, so the default date displays year 1.
                contentContainer.YearLabel.Text = ((System.DateTime)GetValue(ResultDateProperty)).Year.ToString();
            }
        }

        private class Container : AbsoluteLayout
        {
            private readonly AbsoluteLayout contentContainer;
            public readonly Label PlaceLabel, TimeLabel;
            public readonly Label YearLabel;
            public readonly FitContentLabel NameLabel;

            public readonly SvgImage PlaceIcon, TimeIcon;

            public Container()
            {
                BackgroundColor = Color.Transparent;

                contentContainer = new AbsoluteLayout
                {
                    BackgroundColor = Colours.ListViewCellBackgroundColour
                };

                YearLabel = new Label
                {
                    TextColor = Colours.TextColourOnLightBg,
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };
                NameLabel = new FitContentLabel
                {
                    TextColor = Colours.TextColourOnLightBg,
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };
                PlaceIcon = new SvgImage { SvgSource = "ic_trophy_blue" };
                PlaceLabel = new Label
                {
                    TextColor = Colours.TextColourOnLightBg,
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center
                };
                TimeIcon = new SvgImage { SvgSource = "ic_time_blue" };
                TimeLabel = new Label
                {
                    TextColor = Colours.TextColourOnLightBg,
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                };

                contentContainer.Children.Add(YearLabel);
                contentContainer.Children.Add(NameLabel);
                contentContainer.Children.Add(PlaceIcon);
                contentContainer.Children.Add(PlaceLabel);
                contentContainer.Children.Add(TimeIcon);
                contentContainer.Children.Add(TimeLabel);

                Children.Add(contentContainer);
            }

            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren(x, y, width, height);
                // The card sits 10 units in from each side and 5 from top and bottom, leaving a
                // visible gap between neighbouring rows.
                SetLayoutBounds(contentContainer, new Rectangle(10, 5, width - 20, height - 10));
                // The year column takes two sevenths of the card width and the top half of its
                // height; the other children are placed relative to this label's bounds.
                SetLayoutBounds(YearLabel, new Rectangle(20, 0, contentContainer.Width / 7 * 2, contentContainer.Height / 2));
                SetLayoutBounds(NameLabel, new Rectangle(YearLabel.Bounds.Right, YearLabel.Y, contentContainer.Width - YearLabel.Width - YearLabel.X, YearLabel.Height));
                // The icon is centred in the bottom half. With a card 80 high, the half is 40, so
                // the icon starts (40 - 24) / 2 = 8 below the top row, at y 48.
                SetLayoutBounds(PlaceIcon, new Rectangle(YearLabel.X, YearLabel.Bounds.Bottom + (contentContainer.Height / 2 - 24) / 2, 24, 24));
                SetLayoutBounds(PlaceLabel, new Rectangle(PlaceIcon.Bounds.Right + 5, YearLabel.Bounds.Bottom, NameLabel.X - PlaceIcon.Bounds.Right - 5, contentContainer.Height / 2));
                // The time icon aligns with the name column, so the two groups of the bottom row
                // line up under the two columns of the top row.
                SetLayoutBounds(TimeIcon, new Rectangle(NameLabel.X, PlaceIcon.Y, 24, 24));
                SetLayoutBounds(TimeLabel, new Rectangle(TimeIcon.Bounds.Right + 5, TimeIcon.Y, contentContainer.Width - TimeIcon.Bounds.Right - 5, TimeIcon.Height));
            }
        }
    }

    public static class DateTimeUtils
    {
        /// <summary>
        /// Converts a millisecond duration into hours:minutes:seconds, padding each part to at
        /// least two digits. Integer division drops the leftover milliseconds. Hours are not
        /// wrapped, so 360,000,000 ms gives "100:00:00".
        /// </summary>
        public static string ToTimeString(this long timestamp)
        {
            // Convert milliseconds to seconds
            timestamp /= 1000;

            string hours = (timestamp / 3600).ToString().PadLeft(2, '0');
            string minutes = ((timestamp % 3600) / 60).ToString().PadLeft(2, '0');
            string seconds = (((timestamp % 3600) % 60)).ToString().PadLeft(2, '0');
            return hours + ":" + minutes + ":" + seconds;
        }
    }
}
