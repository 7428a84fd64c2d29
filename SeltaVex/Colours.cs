/*
 * Keeps the active marathon palette in one static field and forwards each static colour property
 * to it, so callers read Colours members without knowing which palette is in use. Init or SwitchTo
 * must run before any property is read; until then the field is null and every getter throws
 * NullReferenceException. SwitchTo replaces the whole palette, so later reads return the new
 * marathon's colours.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public static class Colours
	{
		/// <summary>
		/// Read by every getter below and assigned only in SwitchTo.
		/// </summary>
		private static IColours Current;

		public static Color ActionBarColour { get { return Current.ActionBarColour; } }
		public static Color BodyBackgroundColor { get { return Current.BodyBackgroundColor; } }
		public static Color LandingBackgroundColour { get { return Current.LandingBackgroundColour; } }
		public static Color ModalBackgroundColour { get { return Current.ModalBackgroundColour; } }
		public static Color OverlayBackgroundColour { get { return Current.OverlayBackgroundColour; } }
		public static Color ListViewCellBackgroundColour { get { return Current.ListViewCellBackgroundColour; } }

		public static Color EntryUnderlineColor { get { return Current.EntryUnderlineColor; } }
		public static Color ErrorUnderlineColour { get { return Current.EntryErrorUnderlineColour; } }

		public static Color ButtonBackgroundColour { get { return Current.ButtonBackgroundColour; } }
		/// <summary>
		/// Reads the interface's highlight colour; for example (40, 120, 240) while the SeltaVex
		/// palette is active.
		/// </summary>
		public static Color SelectedButtonBackgroundColour { get { return Current.ButtonHighlightBackgroundColour; } }

		public static Color TextColourForPlaceholder { get { return Current.TextColourForPlaceholder; } }
		public static Color TextColourOnPrimaryBg { get { return Current.TextColourOnPrimaryBg; } }
		public static Color TextColourOnLightBg { get { return Current.TextColourOnLightBg; } }
		public static Color TextColourInactive { get { return Current.TextColourInactive; } }
		public static Color TextColourPrimary { get { return Current.TextColourPrimary; } }

		public static void Init()
		{
			// Chooses the palette from the value of Marathon.Current.
			SwitchTo(Marathon.Current);
		}

		public static void SwitchTo (MarathonType type)
		{
			switch (type)
			{
			case MarathonType.TartuCityMarathon:
					Current = new TartuCityMarathonColours ();
					break;
				case MarathonType.SeltaVex:
					Current = new SeltaVexColours();
					break;
				case MarathonType.CalreLin:
					Current = new CalreLinColours();
					break;
				case MarathonType.TartuRattaralli:
					Current = new TartuRattaralliColours();
					break;
				case MarathonType.LannoBex:
					Current = new LannoBexColours();
					break;
				case MarathonType.TartuRulluisumaraton:
					Current = new TartuRulluisumaratonColours ();
					break;
				// An unlisted type leaves Current unchanged, so it stays null if this is the first
				// call.
				default:
					return;
					
            }
		}
	}
}
