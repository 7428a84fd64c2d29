/*
 * Platform hook with a single method that hides the keyboard.
 */
namespace SeltaVex
{
    public interface IKeyboardHelper
    {
        void HideKeyboard();
    }
}
