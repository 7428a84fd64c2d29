/*
 * Supplies one fixed colour palette through IColours. Each property is expression-bodied, so every
 * read builds a new Color from 0–255 RGB components rather than returning a stored value.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class LannoBexColours : IColours
	{
		public Color ActionBarColour => Color.FromRgb(0, 125, 78);

		public Color BodyBackgroundColor => Color.FromRgb(0, 125, 78);

		public Color LandingBackgroundColour => Color.FromRgb(210, 210, 210);

		public Color ModalBackgroundColour => Color.FromRgb(255, 255, 255);

		/// <summary>
		/// With integer arguments the alpha is also on the 0–255 scale, so 100 gives a black
		/// overlay at about 100/255, roughly 39% opacity.
		/// </summary>
		public Color OverlayBackgroundColour => Color.FromRgba(0, 0, 0, 100);

		public Color ListViewCellBackgroundColour => Color.FromRgb(242, 242, 242);

		public Color EntryUnderlineColor => Color.FromRgb(0, 79, 37);

		public Color EntryErrorUnderlineColour => Color.FromRgb(255, 129, 0);

		public Color ButtonBackgroundColour => Color.FromRgb(0, 79, 37);

		public Color ButtonHighlightBackgroundColour => Color.FromRgb(72, 173, 122);

		public Color TextColourOnPrimaryBg => Color.FromRgb(255, 255, 255);

		public Color TextColourOnLightBg => Color.FromRgb(75, 75, 75);

		public Color TextColourOnDarkBg => Color.FromRgb(255, 255, 255);

		public Color TextColourInactive => Color.FromRgb(160, 160, 160);

		public Color TextColourForPlaceholder => Color.FromRgb(0, 0, 0);

		public Color TextColourPrimary => Color.FromRgb(0, 79, 37);
	}
}
