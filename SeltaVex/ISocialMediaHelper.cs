/*
 * Platform hook that opens the external app named by ExternalAppType.
 */
namespace SeltaVex
{
    public interface ISocialMediaHelper
    {
        void OpenExternalApp(ExternalAppType type);
    }
}
