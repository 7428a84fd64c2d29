/*
 * Returns fixed, dot-separated image resource names for a logo, a menu background and two footer
 * variants, each getter giving the same constant string on every call.
 */
namespace SeltaVex
{
	public class LannoBexImages : IImages
	{
		public string FooterSourceEng
		{
			get { return "SeltaVex.Images.tartu_jooksumaraton_footer_eng.png"; }
		}

		/// <summary>
		/// Only the logo name includes the Events segment.
		/// </summary>
		public string LogoSource
		{
			get { return "SeltaVex.Images.Events.lannobex_logo.png"; }
		}

		public string FooterSourceEst
		{
			get { return "SeltaVex.Images.tartu_jooksumaraton_footer_est.png"; }
		}

		public string MenuBackgroundSource
		{
			get { return "SeltaVex.Images.lannobex_menu_bg.png"; }
		}


	}
}
