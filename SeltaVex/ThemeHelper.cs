/*
 * A static entry point to the platform IThemeHelper, fetched once from DependencyService when the
 * class is first used.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public static class ThemeHelper
    {
        static readonly IThemeHelper helper;

        static ThemeHelper()
        {
            helper = DependencyService.Get<IThemeHelper>(DependencyFetchTarget.NewInstance);
        }

        public static void SwitchTo(MarathonType type)
        {
            // Does nothing when no IThemeHelper is registered, because DependencyService.Get then
            // returns null.
            helper?.SwitchTo (type);
        }
    }
}
