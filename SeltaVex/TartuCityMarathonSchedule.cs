namespace SeltaVex
{
	public partial class TartuCityMarathonSchedule : ISchedule
	{
	}
}
