/*
 * Shows one large logo for each MarathonType row in a list. The cell's View is a private
 * AbsoluteLayout holding a single SvgImage. When the cell's BindingContext changes to a non-null
 * value, the value is cast to MarathonType and passed to the container's Update. Update picks an
 * embedded logo resource and, for three of the types, an inactive tint colour. LayoutChildren
 * keeps the image inset from every edge.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class EventCell : ViewCell
    {
        /// <summary>
        /// The same object is assigned to View; it is kept here so that OnPropertyChanged can reach
        /// Update.
        /// </summary>
        readonly LayoutContainer container;

        public EventCell ()
        {
            View = container = new LayoutContainer ();
        }

        /// <summary>
        /// Only a change of BindingContext starts a refresh. A null context leaves the last logo in
        /// place.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged (propertyName);

            if (BindingContext != null && propertyName == "BindingContext")
            {
                // The BindingContext must hold a MarathonType value for this cast to succeed.
                container.Update ((MarathonType)BindingContext);
            }
        }

        class LayoutContainer : AbsoluteLayout
        {
            readonly SvgImage image;

            public LayoutContainer()
            {
                BackgroundColor = Color.Transparent;

                image = new SvgImage ();

                Children.Add (image);
            }

            protected override void LayoutChildren(double x, double y, double width, double height)
            {
                base.LayoutChildren (x, y, width, height);

                // The image is inset 20 units on each side. For example, a 300 by 120 cell places
                // the image at (20, 20) with a size of 260 by 80.
                SetLayoutBounds (image, new Rectangle (20, 20, width - 40, height - 40));
            }

            public void Update(MarathonType type)
            {
                // A type with no case here leaves the image unchanged. TintColour is assigned only
                // for TartuCityMarathon, TartuRattaralli and TartuRulluisumaraton.
                switch (type)
                {
                    case MarathonType.TartuCityMarathon:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_city_marathon_logo.png");
                        image.TintColour = Colours.TextColourInactive;
                        break;

                    case MarathonType.SeltaVex:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.seltavex_logo.png");
                        break;

                    case MarathonType.CalreLin:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_jooksumaraton_logo.png");
                        break;

                    case MarathonType.TartuRattaralli:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_rattaralli_logo.png");
                        image.TintColour = Colours.TextColourInactive;
                        break;

                    case MarathonType.LannoBex:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.lannobex_logo.png");
                        break;

                    case MarathonType.TartuRulluisumaraton:
                        image.Source = ImageSource.FromResource ("SeltaVex.Images.Events.tartu_rulluisumaraton_logo.png");
                        image.TintColour = Colours.TextColourInactive;
                        break;
                }
            }
        }
    }
}
