/*
 * Android renderer for AccurateButton that turns raw touches on the native button into its
 * touch-down, touch-up-inside and touch-up-outside calls.
 */
using Android.Content;
using Android.Views;
using SeltaVex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(SeltaVex.AccurateButton), typeof(AccurateButtonRenderer))]

namespace SeltaVex.Droid.Renderers
{
    // Tells the button when the finger goes down on it and whether it is lifted on it or away from it
    public class AccurateButtonRenderer : ButtonRenderer
    {
        public AccurateButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            // The handler moves from the old element to the new one, so a reused renderer reports
            // to one button only.
            if (e.OldElement != null)
            {
                Control.Touch -= OnTouch;
            }
            if (e.NewElement != null)
            {
                Control.Touch += OnTouch;
            }
        }

        void OnTouch(object sender, Android.Views.View.TouchEventArgs e)
        {
            var button = (AccurateButton)Element;
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    button.InvokeTouchDown();
                    break;
                case MotionEventActions.Up:
                    if (IsOnButton(e.Event))
                    {
                        button.InvokeTouchUpInside();
                    }
                    else
                    {
                        button.InvokeTouchUpOutside();
                    }
                    break;
                // A cancelled gesture, such as one taken over by a scrolling parent, counts as a
                // lift outside.
                case MotionEventActions.Cancel:
                    button.InvokeTouchUpOutside();
                    break;
            }
            // Marking every touch as handled keeps the native button's own touch handling, and so
            // its click, from running.
            e.Handled = true;
        }

        bool IsOnButton(MotionEvent motion)
        {
            // Coordinates are relative to the button, so a lift at x = Width still counts as
            // inside, while a lift at x = -1 does not.
            return motion.GetX() >= 0 && motion.GetX() <= Control.Width && motion.GetY() >= 0 && motion.GetY() <= Control.Height;
        }
    }
}
