/*
 * A composite button: an AccurateButton fills the whole area and supplies the touch events, while
 * an optional label and an optional SVG image are layered over it. Setting Text or SvgSource adds
 * or removes that child as its value becomes non-empty or empty. LayoutChildren sizes all three
 * children on each pass. Colour, radius and touch events are forwarded to the inner views.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class TMButton : AbsoluteLayout
    {
        readonly Label label;
        readonly SvgImage image;
        readonly AccurateButton button;

        double uniformImageSize;

        public string SvgSource
        {
            get { return image.SvgSource; }
            set
            {
                image.SvgSource = value;

                // The image stays in the tree only while it has a source; re-adding it places it
                // after the button in Children, so it draws above the button.
                if (Children.Contains(image) && string.IsNullOrEmpty(value))
                {
                    Children.Remove(image);
                }

                else if (!Children.Contains(image) && !string.IsNullOrEmpty(value))
                {
                    Children.Add(image);
                }
            }
        }

        public string Text
        {
            get { return label.Text; }
            set
            {
                label.Text = value;

                // Applies the same add/remove rule as SvgSource, to the label.
                if (Children.Contains(label) && string.IsNullOrEmpty(value))
                {
                    Children.Remove(label);
                }

                else if (!Children.Contains(label) && !string.IsNullOrEmpty(value))
                {
                    Children.Add(label);
                }
            }
        }

        public double UniformImageSize
        {
            get { return uniformImageSize; }
            set
            {
                // ForceLayout reruns LayoutChildren so the new image size takes effect at once.
                uniformImageSize = value;

                ForceLayout();
            }
        }

        public int BorderRadius
        {
            get { return button.BorderRadius; }
            set { button.BorderRadius = value; }
        }

        /// <summary>
        /// Hides the layout's own BackgroundColor and colours the inner button instead; the
        /// layout's background is not changed through this property.
        /// </summary>
        public new Color BackgroundColor
        {
            get { return button.BackgroundColor; }
            set { button.BackgroundColor = value; }
        }

        public Color TextColor
        {
            get { return label.TextColor; }
            set { label.TextColor = value; }
        }

        public Color TintColour
        {
            // The tint is stored as a TintEffect attached value on the image.
            get { return TintEffect.GetTintColour(image); }
            set { TintEffect.SetTintColour(image, value); }
        }

        /// <summary>
        /// Handlers are attached to the inner AccurateButton, so the sender they receive is that
        /// button, not this TMButton.
        /// </summary>
        public event EventHandler TouchDown
        {
            add { button.TouchDown += value; }
            remove { button.TouchDown -= value; }
        }

        public event EventHandler TouchUpInside
        {
            add { button.TouchUpInside += value; }
            remove { button.TouchUpInside -= value; }
        }

        public event EventHandler TouchUpOutside
        {
            add { button.TouchUpOutside += value; }
            remove { button.TouchUpOutside -= value; }
        }

        public TMButton()
        {
            button = new AccurateButton();

            label = new Label();
            label.FontSize = Device.GetNamedSize(NamedSize.Default, typeof (Label));
            label.VerticalTextAlignment = TextAlignment.Center;
            label.HorizontalTextAlignment = TextAlignment.Center;
            // The label and image are created disabled; the button is the only child that raises
            // touch events.
            label.IsEnabled = false;

            image = new SvgImage { IsEnabled = false };

            // Only the button is a child at first; the label and image join when they are given
            // content.
            Children.Add(button);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // A positive UniformImageSize gives a centred square: 24 in a 100×50 button yields
            // (38, 13, 24, 24). Zero or a negative value stretches the image over the whole area.
            if (uniformImageSize > 0)
            {
                AbsoluteLayout.SetLayoutBounds(image, new Rectangle((width - uniformImageSize) / 2, (height - uniformImageSize) / 2, uniformImageSize, uniformImageSize));
            }
            else
            {
                AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0, 0, width, height));
            }

            AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0, 0, width, height));
            AbsoluteLayout.SetLayoutBounds(button, new Rectangle(0, 0, width, height));
        }

        /// <summary>
        /// Raises the inner button's events directly, again with the inner button as sender.
        /// </summary>
        public void InvokeTouchDown()
        {
            button.InvokeTouchDown();
        }

        public void InvokeTouchUpInside()
        {
            button.InvokeTouchUpInside();
        }

        public void InvokeTouchUpOutside()
        {
            button.InvokeTouchUpOutside();
        }
    }
}
