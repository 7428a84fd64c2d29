/*
 * Adds MoveTo, which animates a view to an absolute position. It translates the view by the gap
 * between the target and the view's laid-out X and Y, over 250 ms by default.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SeltaVex {
	public static class ViewExtensions {

		public static Task<bool> MoveTo (this VisualElement view, double x, double y, uint length = 250, Easing easing = null)
		{
			return view.TranslateTo (x - view.X, y - view.Y, length, easing);
		}
	}
}
