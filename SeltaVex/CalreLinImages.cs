/*
 * Supplies the CalreLin event's image names for the menu background, the logo and the English and
 * Estonian footers. Each getter returns a fixed dotted name under SeltaVex.Images.
 */
namespace SeltaVex
{
	public class CalreLinImages : IImages
	{
		public string MenuBackgroundSource {
			get {
				return "SeltaVex.Images.tartu_jooksumaraton_menu_bg.png";
			}
		}
		
		public string LogoSource {
			get {
				return "SeltaVex.Images.Events.tartu_jooksumaraton_logo.png";
			}
		}
		
		public string FooterSourceEng {
			get {
				return "SeltaVex.Images.tartu_jooksumaraton_footer_eng.png";
			}
		}
		
		public string FooterSourceEst {
			get {
				return "SeltaVex.Images.tartu_jooksumaraton_footer_est.png";
			}
		}
	}
}
