/*
 * Opens an external app of the given ExternalAppType through a platform ISocialMediaHelper, which
 * is fetched once from the DependencyService on first use.
 */
using Xamarin.Forms;

namespace SeltaVex
{
    public static class SocialMediaHelper
    {
        private static readonly ISocialMediaHelper helper;

        static SocialMediaHelper()
        {
            helper = DependencyService.Get<ISocialMediaHelper>(DependencyFetchTarget.NewInstance);
        }

        public static void OpenMedia(ExternalAppType appType)
        {
            helper.OpenExternalApp(appType);
        }
    }
}
