/*
 * Applies a marathon's theme to an activity and colours the status bar with that theme's dark
 * primary colour. SwitchTo applies it to the current main activity, while the static SetTheme can
 * take any activity.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Util;
using Android.Views;

[assembly: Xamarin.Forms.Dependency(typeof(SeltaVex.Droid.ThemeHelper))]

namespace SeltaVex.Droid
{
    // Puts the activity that shows the Forms pages in the chosen marathon's theme
    public class ThemeHelper : IThemeHelper
    {
        public void SwitchTo(MarathonType type)
        {
            SetTheme(MainActivity.Current, type);
        }

        // The marathon's theme, and its dark primary colour on the status bar
        public static void SetTheme(Activity activity, MarathonType type)
        {
            switch (type)
            {
                case MarathonType.SeltaVex:
                    activity.SetTheme(Resource.Style.SeltaVexTheme);
                    break;
                case MarathonType.CalreLin:
                    activity.SetTheme(Resource.Style.CalreLinTheme);
                    break;
                case MarathonType.LannoBex:
                    activity.SetTheme(Resource.Style.LannoBexTheme);
                    break;
                default:
                    // Any other marathon type throws before the status bar is touched.
                    throw new NotImplementedException("Missing theme for " + Marathon.Current);
            }

            TypedValue typedValue = new TypedValue();
            // Resolved after SetTheme, so the colour comes from the theme just applied.
            activity.Theme.ResolveAttribute(Android.Resource.Attribute.ColorPrimaryDark, typedValue, true);

            // For a colour attribute, Data holds the packed ARGB value.
            Color color = new Color(typedValue.Data);
            try
            {
                activity.Window.SetStatusBarColor(color);
                // Android paints the status bar colour only with the translucent flag cleared and
                // system bar drawing turned on.
                activity.Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                activity.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

            } catch (NullReferenceException)
            {
                // null reference on some devices, ignore
            }
        }
    }
}
