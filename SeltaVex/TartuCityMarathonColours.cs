using Xamarin.Forms;

namespace SeltaVex
{
	public partial class TartuCityMarathonColours : IColours
	{
		/// <summary>
		/// Sets a grey action bar and a light grey landing background.
		/// </summary>
		public Color ActionBarColour => Color.Gray;

		public Color LandingBackgroundColour => Color.FromRgb(200, 200, 200);
	}
}
