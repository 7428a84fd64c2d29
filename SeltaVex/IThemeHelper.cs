/*
 * Platform hook that applies the theme for a MarathonType. ThemeHelper calls it.
 */
namespace SeltaVex
{
    public interface IThemeHelper
    {
        void SwitchTo(MarathonType type);
    }
}
