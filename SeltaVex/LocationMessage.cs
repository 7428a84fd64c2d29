/*
 * Defines the two command strings, Start and Stop, as public constants.
 */
namespace SeltaVex
{
	public class LocationMessage
	{
		public const string StopCommand = "Stop";
		public const string StartCommand = "Start";

		public LocationMessage()
		{
		}
	}
}
