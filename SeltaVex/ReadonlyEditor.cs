/*
 * Subclasses Editor with an empty constructor and adds no members.
 */
using Xamarin.Forms;

namespace SeltaVex
{
	public class ReadonlyEditor : Editor
	{
		public ReadonlyEditor ()
		{
		}
	}
}
