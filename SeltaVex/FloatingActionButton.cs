/*
 * A round action button that grows while pressed and springs back on release. When Effect is
 * Rotate, it also turns 45 degrees to mark an open state. The constructor wires three touch events
 * of the base button, and the handlers share the Open flag, which flips on each release inside the
 * button.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class FloatingActionButton : TMButton
    {
        /// <summary>
        /// Flipped on every TouchUpInside, whether or not Effect is Rotate; the rotation reads it
        /// before the flip.
        /// </summary>
        public bool Open;
        public FloatingActionButtonEffect Effect;

        public int Tag = -1;

        public FloatingActionButton()
        {
            BackgroundColor = Colours.ActionBarColour;
            TextColor = Colours.TextColourOnPrimaryBg;
            TintColour = Colours.TextColourOnPrimaryBg;
            UniformImageSize = 24;

            TouchDown += OnTouchDown;
            TouchUpInside += OnTouchUpInside;
            TouchUpOutside += OnTouchUpOutside;
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // Half the width gives a circle when the button is square, e.g. width 56 gives radius
            // 28; the cast drops any fraction.
            BorderRadius = (int)(width / 2);
        }

        void OnTouchDown(object sender, EventArgs e)
        {
            new Animation(v => Scale = v, 1, 1.3)
                .Commit(this, "ExpandAnimation", easing: Easing.SpringIn);
        }

        void OnTouchUpInside(object sender, EventArgs e)
        {
            new Animation(v => Scale = v, 1.3, 1)
                .Commit(this, "NormalAnimation", easing: Easing.SpringIn);

            if (Effect == FloatingActionButtonEffect.Rotate)
            {
                if (!Open)
                {
                    this.RotateTo(45, easing: Easing.SpringIn);
                }
                else
                {
                    this.RotateTo(0, easing: Easing.SpringIn);
                }
            }

            Open = !Open;
        }

        /// <summary>
        /// A release outside only shrinks the button back from 1.3 to 1; Open and the rotation stay
        /// as they are.
        /// </summary>
        void OnTouchUpOutside(object sender, EventArgs e)
        {
            new Animation(v => Scale = v, 1.3, 1)
                .Commit(this, "NormalAnimation", easing: Easing.SpringIn);
        }

        public void Select()
        {
            BackgroundColor = Colours.SelectedButtonBackgroundColour;
        }

        public void UnSelect()
        {
            BackgroundColor = Colours.ActionBarColour;
        }
    }

}
