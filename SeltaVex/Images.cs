/*
 * Gives static access to the current event's image names: SwitchTo picks the IImages
 * implementation for a marathon type, and the four properties forward to it. Current is null until
 * Init or SwitchTo runs, so reading a property before then throws a NullReferenceException.
 */
namespace SeltaVex
{
	public static class Images
	{
		private static IImages Current;
		
		public static string MenuBackgroundSource { get { return Current.MenuBackgroundSource; } }
		
		public static string LogoSource { get { return Current.LogoSource; } }
		
		public static string FooterSourceEng { get { return Current.FooterSourceEng; } }
		
		public static string FooterSourceEst { get { return Current.FooterSourceEst; } }
		
		//
		// Use this static method to initialize similarly as on iOS and Android.
		//
		public static void Init()
		{
			SwitchTo (Marathon.Current);
		}
		
		/// <summary>
		/// An unmatched type keeps the previous Current, which may still be null.
		/// </summary>
		public static void SwitchTo (MarathonType type)
		{
			switch (type) {
				case MarathonType.TartuCityMarathon:
					Current = new TartuCityMarathonImages ();
				return;
				case MarathonType.SeltaVex:
					Current = new SeltaVexImages ();
				return;
				case MarathonType.CalreLin:
					Current = new CalreLinImages ();
				return;
				case MarathonType.TartuRattaralli:
					Current = new TartuRattaralliImages ();
				return;
				case MarathonType.LannoBex:
					Current = new LannoBexImages ();
				return;
				case MarathonType.TartuRulluisumaraton:
					Current = new TartuRulluisumaratonImages ();
				return;
				default:
				return;
			}
		}
	}
}
