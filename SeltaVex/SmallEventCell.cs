/*
 * Renders one compact row for each MarathonType: a square logo on the left and the event's
 * localized name on the right, coloured with that event's action bar colour. EventsLayout uses it
 * as the item template. When BindingContext changes to a non-null value, the value is cast and
 * passed to the private container's Update. Update sets a small logo resource, an optional
 * inactive tint, label text from Strings, and a colour read from a new instance of the matching
 * colours class.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class SmallEventCell : ViewCell
    {
        readonly LayoutContainer container;

        public SmallEventCell ()
        {
            View = container = new LayoutContainer ();
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged (propertyName);

            // Only a change of BindingContext starts a refresh. A null context leaves the previous
            // logo and text in place.
            if (BindingContext != null && propertyName == "BindingContext")
            {
                // The BindingContext must hold a MarathonType value. EventsLayout supplies these
                // from Enum.GetValues.
                container.Update ((MarathonType)BindingContext);
            }
        }

        class LayoutContainer : AbsoluteLayout
        {
            readonly Label label;
            readonly SvgImage image;

            public LayoutContainer()
            {
                BackgroundColor = Color.Transparent;

                image = new SvgImage ();

                label = new Label {
                    VerticalTextAlignment = TextAlignment.Center,
                };
                // The Medium named size is resolved against this label, so each platform supplies
                // its own point value.
                label.FontSize = Device.GetNamedSize (NamedSize.Medium, label);

                // The font name format differs per platform. iOS takes the font's name, while
                // Android takes the file name followed by '#' and the family. Any other platform
                // keeps the default font.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    label.FontFamily = "RobotoCondensed-Bold";
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    label.FontFamily = "RobotoCondensed-Bold.ttf#RobotoCondensed-Bold";
                }

                Children.Add (image);
                Children.Add (label);
            }

            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren (x, y, width, height);

                // The image is a square sized from the row height, and the label fills the space
                // to its right. For example, a 400 by 100 row puts the image at (20, 20) sized 60
                // by 60 and the label at (100, 20) sized 300 by 60. That leaves a 20-unit gap
                // after the image.
                SetLayoutBounds (image, new Rectangle (20, 20, height - 40, height - 40));
                SetLayoutBounds (label, new Rectangle (height, 20, width - height, height - 40));
            }

            public void Update(MarathonType type)
            {
                // Each case creates a new colours instance only to read ActionBarColour. A type
                // with no case leaves the image and label unchanged.
                switch (type)
                {
                    case MarathonType.TartuCityMarathon:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_city_marathon_logo_small.png");
                        // Three types get Colours.TextColourInactive as the logo tint. The other
                        // types set only Source, text and colour.
                        image.TintColour = Colours.TextColourInactive;
                        label.Text = Strings.TartuCityMarathon;
                        // The label text is read from Strings at this moment, so it does not
                        // follow a later language change until Update runs again.
                        label.TextColor = new TartuCityMarathonColours().ActionBarColour;
                        break;

                    case MarathonType.SeltaVex:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.seltavex_logo_small.png");
                        label.Text = Strings.SeltaVex;
                        label.TextColor = new SeltaVexColours().ActionBarColour;
                        break;

                    case MarathonType.CalreLin:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_jooksumaraton_logo_small.png");
                        label.Text = Strings.CalreLin;
                        label.TextColor = new CalreLinColours().ActionBarColour;
                        break;

                    case MarathonType.TartuRattaralli:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_rattaralli_logo_small.png");
                        image.TintColour = Colours.TextColourInactive;
                        label.Text = Strings.TartuRattaralli;
                        label.TextColor = new TartuRattaralliColours().ActionBarColour;
                        break;

                    case MarathonType.LannoBex:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.lannobex_logo_small.png");
                        label.Text = Strings.LannoBex;
                        label.TextColor = new LannoBexColours().ActionBarColour;
                        break;

                    case MarathonType.TartuRulluisumaraton:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_rulluisumaraton_logo_small.png");
                        image.TintColour = Colours.TextColourInactive;
                        label.Text = Strings.TartuRulluisumaraton;
                        label.TextColor = new TartuRulluisumaratonColours().ActionBarColour;
                        break;
                }
            }
        }
    }
}
