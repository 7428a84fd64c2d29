/*
 * Implements IImages, but each footer and menu background source getter throws
 * NotImplementedException rather than returning a path.
 */
using System;

namespace SeltaVex
{
    public partial class TartuCityMarathonImages : IImages
    {
        public string FooterSourceEng {
            get {
                throw new NotImplementedException ();
            }
        }

        public string FooterSourceEst {
            get {
                throw new NotImplementedException ();
            }
        }

        public string MenuBackgroundSource {
            get {
                throw new NotImplementedException ();
            }
        }
    }
}
