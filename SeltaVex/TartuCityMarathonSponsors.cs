namespace SeltaVex
{
	public partial class TartuCityMarathonSponsors : ISponsors
	{
	}
}
