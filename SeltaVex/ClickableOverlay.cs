/*
 * Lays an empty, transparent button over the whole area, so a tap anywhere raises Clicked.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
	public class ClickableOverlay : AbsoluteLayout
	{
		private Button button;

		public event EventHandler Clicked
		{
			add {
				this.button.Clicked += value;
			}
			remove {
				this.button.Clicked -= value;
			}
		}

		public ClickableOverlay ()
		{
			this.button = new Button ();
			this.button.BackgroundColor = Color.Transparent;

			this.Children.Add (this.button);
		}

		protected override void LayoutChildren (double x, double y, double width, double height)
		{
			// The button's bounds are set before the base pass so that the pass arranges it at the
			// current size.
			AbsoluteLayout.SetLayoutBounds (this.button, new Rectangle (0, 0, width, height));

			base.LayoutChildren (x, y, width, height);	
		}
	}
}
