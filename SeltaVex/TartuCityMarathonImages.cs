namespace SeltaVex
{
	public partial class TartuCityMarathonImages : IImages
	{
		/// <summary>
		/// Gives the event logo as an embedded-resource identifier.
		/// </summary>
		public string LogoSource => @"SeltaVex.Images.Events.tartu_city_marathon_logo.png";
	}
}
