/*
 * Names the two external apps passed to ISocialMediaHelper.OpenExternalApp.
 */
namespace SeltaVex
{
    public enum ExternalAppType
    {
        Facebook, Instagram
    }
}
