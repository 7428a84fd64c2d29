/*
 * Declares a Label subclass that adds no members of its own.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public class FitContentLabel : Label
    {
    }
}
