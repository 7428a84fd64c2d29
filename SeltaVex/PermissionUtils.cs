/*
 * Checks for location permission and requests it only when it is not yet granted, first showing an
 * explanation alert if the platform asks for one. The result is true only when the final status is
 * Granted.
 */
using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace SeltaVex
{
	public static class PermissionUtils
	{
		public static async Task<bool> GetLocationPermission(ContentPage page)
		{
			// Starting at Granted means a permission that is already granted returns true without
			// any request.
			var status = PermissionStatus.Granted;

			if (!await IsLocationPermissionGranted()) {
				// Here you can explain why you need this permission
				if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync (Permission.Location)) {
					// The alert is awaited, so the permission request appears only after the alert
					// is dismissed.
					await page.DisplayAlert (Strings.LocationRationaleTitle, Strings.LocationRationaleBody, "OK");
				}

				// Finally request permission
				var results = await CrossPermissions.Current.RequestPermissionsAsync (Permission.Location);
				status = results [Permission.Location];
			}

			return status == PermissionStatus.Granted;
		}

		public static async Task<bool> IsLocationPermissionGranted ()
		{
			var status = await CrossPermissions.Current.CheckPermissionStatusAsync (Permission.Location);

			return status == PermissionStatus.Granted;
		}
	}
}
