/*
 * The two floating action button effects: scale and rotate.
 */
namespace SeltaVex
{
    public enum FloatingActionButtonEffect
    {
        Scale,
        Rotate
    }
}
