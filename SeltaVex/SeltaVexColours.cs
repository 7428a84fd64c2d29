/*
 * Provides the blue-toned IColours palette, with the same member set as the green palette so that
 * Colours can swap between them. Every getter returns a fixed colour built from 0–255 channel
 * values.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class SeltaVexColours : IColours
	{
		public Color ActionBarColour { get { return Color.FromRgb (27, 95, 196); } }
		public Color BodyBackgroundColor { get { return Color.FromRgb (39, 117, 248); } }
		public Color LandingBackgroundColour { get { return Color.FromRgb (210, 210, 210); } }
		public Color ModalBackgroundColour { get { return Color.FromRgb (255, 255, 255); } }
		public Color OverlayBackgroundColour { get { return Color.FromRgba (0, 0, 0, 100); } }
		public Color ListViewCellBackgroundColour { get { return Color.FromRgb (242, 242, 242); } }
		public Color EntryUnderlineColor { get { return Color.FromRgb (24, 168, 226); } }
		public Color EntryErrorUnderlineColour { get { return Color.FromRgb (255, 129, 0); } }
		/// <summary>
		/// Buttons use a darker blue (12, 61, 119) than the body, while the highlight (40, 120,
		/// 240) is close to the body colour (39, 117, 248).
		/// </summary>
		public Color ButtonBackgroundColour { get { return Color.FromRgb (12, 61, 119); } }
		public Color ButtonHighlightBackgroundColour { get { return Color.FromRgb (40, 120, 240); } }
		/// <summary>
		/// This palette uses white here, on a blue primary background; the green palette uses black
		/// for the same member.
		/// </summary>
		public Color TextColourOnPrimaryBg { get { return Color.FromRgb (255, 255, 255); } }
		public Color TextColourOnLightBg { get { return Color.FromRgb (75, 75, 75); } }
		public Color TextColourOnDarkBg { get { return Color.FromRgb (255, 255, 255); } }
		public Color TextColourInactive { get { return Color.FromRgb (160, 160, 160); } }
		public Color TextColourForPlaceholder { get { return Color.FromRgb (0, 0, 0); } }
		public Color TextColourPrimary { get { return Color.FromRgb (0, 129, 196); } }
	}
}
