/*
 * Holds a map position and the icon source for one pin.
 */
using Xamarin.Forms.Maps;

namespace SeltaVex
{
	public class CustomPin
	{
		public Position Position;
		public string IconSource;
	}

}
