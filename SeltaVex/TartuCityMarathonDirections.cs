namespace SeltaVex
{
	public partial class TartuCityMarathonDirections : IDirections
	{
	}
}
