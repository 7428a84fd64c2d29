/*
 * Implements IColours for the Tartu City Marathon, but every colour getter throws
 * NotImplementedException. Reading any colour through this type, whether for backgrounds, buttons,
 * entry underlines, list cells, modals, overlays or text, raises that exception instead of
 * returning a Color. None of these getters has a branch that returns a value, so the result does
 * not depend on when or how often a property is read.
 */
using System;
using Xamarin.Forms;

namespace SeltaVex
{
    public partial class TartuCityMarathonColours : IColours
    {
        public Color BodyBackgroundColor {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color ButtonBackgroundColour {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color ButtonHighlightBackgroundColour {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color EntryErrorUnderlineColour {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color EntryUnderlineColor {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color ListViewCellBackgroundColour {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color ModalBackgroundColour {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color OverlayBackgroundColour {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color TextColourForPlaceholder {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color TextColourInactive {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color TextColourOnDarkBg {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color TextColourOnLightBg {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color TextColourOnPrimaryBg {
            get {
                throw new NotImplementedException ();
            }
        }

        public Color TextColourPrimary {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
