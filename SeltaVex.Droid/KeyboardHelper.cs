using Android.Content;
using Android.Views.InputMethods;
using Xamarin.Forms;

[assembly: Dependency(typeof(SeltaVex.Droid.KeyboardHelper))]

namespace SeltaVex.Droid
{
    // Hides the soft keyboard of the activity that shows the Forms pages
    public class KeyboardHelper : IKeyboardHelper
    {
        public void HideKeyboard()
        {
            // Current is set only in MainActivity.OnResume, so this throws if no MainActivity has
            // resumed yet.
            var activity = MainActivity.Current;
            var manager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
            // The decor view's token hides the keyboard whichever view in the window has focus.
            manager.HideSoftInputFromWindow(activity.Window.DecorView.WindowToken, HideSoftInputFlags.None);
        }
    }
}
