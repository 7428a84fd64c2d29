using Xamarin.Forms;

namespace SeltaVex
{
    /// <summary>
    /// Platform independant interface for marathon colours.
    /// </summary>
    public interface IColours
    {
        /// <summary>
        /// Action bar color
        /// </summary>
        Color ActionBarColour { get; }

        /// <summary>
        /// Side menu and body background color when using dark theme 
        /// </summary>
        Color BodyBackgroundColor { get; }

        /// <summary>
        /// Landing page background color
        /// </summary>
        Color LandingBackgroundColour { get; }

        /// <summary>
        /// Modal page background color
        /// </summary>
        Color ModalBackgroundColour { get; }

        /// <summary>
        /// Overlay background color
        /// </summary>
        Color OverlayBackgroundColour { get; }

        /// <summary>
        /// List view cell background color
        /// </summary>
        Color ListViewCellBackgroundColour { get; }

        /// <summary>
        /// Entry cell Underline color
        /// </summary>
        Color EntryUnderlineColor { get; }

        /// <summary>
        /// Entry error underline color
        /// </summary>
        Color EntryErrorUnderlineColour { get; }

        /// <summary>
        /// Button color
        /// </summary>
        Color ButtonBackgroundColour { get; }

        /// <summary>
        /// Pressed button color
        /// </summary>
        Color ButtonHighlightBackgroundColour { get; }

        /// <summary>
        /// Text color on primary coloured backgrounds
        /// </summary>
        Color TextColourOnPrimaryBg { get; }

        /// <summary>
        /// Text color on light coloured backgrounds
        /// </summary>
        Color TextColourOnLightBg { get; }

        /// <summary>
        /// Text color on dark coloured backgrounds
        /// </summary>
        Color TextColourOnDarkBg { get; }

        /// <summary>
        /// Inactive text color
        /// </summary>
        Color TextColourInactive { get; }

        /// <summary>
        /// Placeholder text color
        /// </summary>
        Color TextColourForPlaceholder { get; }

        /// <summary>
        /// Primary text color
        /// </summary>
        Color TextColourPrimary { get; }
    }
}
