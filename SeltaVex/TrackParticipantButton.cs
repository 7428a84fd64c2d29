/*
 * A bar-coloured button with a square icon slot on the left and a label beside it; a transparent
 * full-size Button on top supplies Clicked. ParticipantEventArgs carries a Participant for event
 * handlers and is not used by TrackParticipantButton.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class ParticipantEventArgs : EventArgs
    {
        public Participant Participant { get; set; }
    }

    public class TrackParticipantButton : AbsoluteLayout
    {
        readonly Label label;
        readonly Button button;
        readonly Image image;

        public event EventHandler Clicked
        {
            add { button.Clicked += value; }
            remove { button.Clicked -= value; }
        }

        public TrackParticipantButton()
        {
            BackgroundColor = Colours.ActionBarColour;

            label = new Label();
            image = new Image();

            label.TextColor = Colours.TextColourOnPrimaryBg;
            label.VerticalTextAlignment = TextAlignment.Center;
            image.Source = ImageSource.FromFile("ic_person_add_white");

            button = new Button { BackgroundColor = Color.Transparent };

            Children.Add(label);
            Children.Add(image);
            Children.Add(button);
        }

        /// <summary>
        /// The label stays empty until UpdateStrings is called.
        /// </summary>
        public void UpdateStrings()
        {
            label.Text = Strings.AddTrack;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // The margin centres a roughly 24-unit icon: height 56 gives margin 16 and a 24×24
            // image, while height 57 truncates 16.5 to 16, so the image is 25×25.
            var imageMargin = (int)((height - 24) / 2.0);

            AbsoluteLayout.SetLayoutBounds(image, new Rectangle(imageMargin, imageMargin, height - 2 * imageMargin, height - 2 * imageMargin));
            // The label begins at x = height, after the square icon slot, and leaves 16 units free
            // at the right.
            AbsoluteLayout.SetLayoutBounds(label, new Rectangle(height, 0, width - height - 16, height));
            AbsoluteLayout.SetLayoutBounds(button, new Rectangle(0, 0, width, height));
        }
    }
}
