/*
 * Image resource names for Tartu Rattaralli.
 */
using System;

namespace SeltaVex
{
    public class TartuRattaralliImages : IImages
    {
        /// <summary>
        /// Names the same embedded logo that EventCell loads for MarathonType.TartuRattaralli. The
        /// name is the default namespace, folder path and file name joined by dots.
        /// </summary>
        public string LogoSource => "SeltaVex.Images.Events.tartu_rattaralli_logo.png";   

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
