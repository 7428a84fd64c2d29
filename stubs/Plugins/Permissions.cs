// Stand-in for Plugin.Permissions (not served here): the device's permission dialog. Before a request the status is
// unknown; a request is answered "granted", as a user tapping Allow, and remembered for the rest of the run.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
	public enum Permission { Unknown, Location, LocationAlways, LocationWhenInUse }
	public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }

	public interface IPermissions
	{
		Task<PermissionStatus> CheckPermissionStatusAsync (Permission permission);
		Task<bool> ShouldShowRequestPermissionRationaleAsync (Permission permission);
		Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync (params Permission [] permissions);
	}
}

namespace Plugin.Permissions
{
	public static class CrossPermissions
	{
		public static IPermissions Current { get; } = new DevicePermissions ();

		class DevicePermissions : IPermissions
		{
			readonly Dictionary<Permission, PermissionStatus> answered = new Dictionary<Permission, PermissionStatus> ();

			public Task<PermissionStatus> CheckPermissionStatusAsync (Permission permission)
			{
				return Task.FromResult (answered.TryGetValue (permission, out var status) ? status : PermissionStatus.Unknown);
			}

			public Task<bool> ShouldShowRequestPermissionRationaleAsync (Permission permission)
			{
				return Task.FromResult (answered.TryGetValue (permission, out var status) && status == PermissionStatus.Denied);
			}

			public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync (params Permission [] permissions)
			{
				var result = new Dictionary<Permission, PermissionStatus> ();
				foreach (var permission in permissions)
					result [permission] = answered [permission] = PermissionStatus.Granted;
				return Task.FromResult (result);
			}
		}
	}
}
