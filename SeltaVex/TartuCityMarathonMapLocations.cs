namespace SeltaVex
{
	public partial class TartuCityMarathonMapLocations : IMapLocations
	{
	}
}
