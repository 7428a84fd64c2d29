/*
 * Hides the on-screen keyboard by forwarding to a platform IKeyboardHelper, which is fetched from
 * the DependencyService once, on first use.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public static class KeyboardHelper
    {
        private static readonly IKeyboardHelper helper;

        static KeyboardHelper()
        {
            // NewInstance makes the DependencyService create a new object instead of returning its
            // shared one.
            helper = DependencyService.Get<IKeyboardHelper>(DependencyFetchTarget.NewInstance);
        }

        public static void HideKeyboard()
        {
            helper.HideKeyboard();
        }
    }
}
