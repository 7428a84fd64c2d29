/*
 * Supplies the SeltaVex event's image names for the menu background, the logo and the English and
 * Estonian footers, each as a fixed dotted name under SeltaVex.Images.
 */
namespace SeltaVex
{
	public class SeltaVexImages : IImages
	{
		public string MenuBackgroundSource {
			get {
				return "SeltaVex.Images.seltavex_menu_bg.jpg";
			}
		}
		
		public string LogoSource {
			get {
				return "SeltaVex.Images.Events.seltavex_logo.png";
			}
		}
		
		public string FooterSourceEng {
			get {
				return "SeltaVex.Images.seltavex_footer_eng.png";
			}
		}
		
		public string FooterSourceEst {
			get {
				return "SeltaVex.Images.seltavex_footer_est.png";
			}
		}
	}
}
