namespace SeltaVex
{
	public partial class TartuCityMarathonMapRoutes : IMapRoutes
	{
	}
}
