/*
 * Extends Button with three touch-phase events that are raised only when something calls the
 * matching Invoke method; nothing in this class detects touches itself.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public class AccurateButton : Button
    {
        public event EventHandler TouchDown;
        public event EventHandler TouchUpInside;
        public event EventHandler TouchUpOutside;

        public AccurateButton()
        {
            BackgroundColor = Color.Transparent;
        }

        public void InvokeTouchDown()
        {
            // Each Invoke method passes this button as sender with EventArgs.Empty, and does
            // nothing when there are no subscribers.
            TouchDown?.Invoke(this, EventArgs.Empty);
        }

        public void InvokeTouchUpInside()
        {
            TouchUpInside?.Invoke(this, EventArgs.Empty);
        }

        public void InvokeTouchUpOutside()
        {
            TouchUpOutside?.Invoke(this, EventArgs.Empty);
        }
    }
}
