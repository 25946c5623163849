// Stand-in for Plugin.Permissions: the app's runtime permissions. A request for a permission not yet granted
// shows the system question through Plugins.DialogConsole and takes the answer from its queue (OK = allow).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Plugins;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>
    /// Only Camera and Storage exist besides Unknown. The plugin's enum lists many more
    /// permissions, such as Location and Microphone.
    /// </summary>
    public enum Permission
    {
        Unknown,
        Camera,
        Storage
    }

    /// <summary>
    /// Only Denied, Granted and Unknown exist here. The plugin's enum also has Disabled and
    /// Restricted, and this stub never reports those.
    /// </summary>
    public enum PermissionStatus
    {
        Denied,
        Granted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();

        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);

        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
    }
}

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
        protected BasePermission(Permission permission)
        {
            Permission = permission;
        }

        public Permission Permission { get; }
    }

    public class CameraPermission : BasePermission
    {
        public CameraPermission() : base(Permission.Camera)
        {
        }
    }

    public class StoragePermission : BasePermission
    {
        public StoragePermission() : base(Permission.Storage)
        {
        }
    }

    public static class CrossPermissions
    {
        public static IPermissions Current => PermissionsImplementation.Current;
    }

    public class PermissionsImplementation : IPermissions
    {
        private readonly Dictionary<Permission, PermissionStatus> mStatus = new Dictionary<Permission, PermissionStatus>();

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>Android hands the system's answers here; the answers are taken from the dialog queue instead.</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Array grantResults)
        {
        }

        /// <summary>Unknown until the permission has been requested, then Granted or Denied.</summary>
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            // The platform is never queried. The status is whatever an earlier request here
            // stored, whereas the plugin reads the platform's current status.
            lock (mStatus) return Task.FromResult(mStatus.TryGetValue(permission, out var status) ? status : PermissionStatus.Unknown);
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new()
            => CheckPermissionStatusAsync(new T().Permission);

        public async Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new()
        {
            var permission = new T().Permission;
            return (await RequestPermissionsAsync(permission))[permission];
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            lock (mStatus)
            {
                foreach (var permission in permissions)
                {
                    if (!mStatus.TryGetValue(permission, out var status) || status != PermissionStatus.Granted)
                    {
                        DialogConsole.Print("permission", "Allow access to " + permission + "? [Allow | Deny]");
                        status = DialogConsole.NextAnswerIsOk("Allow") ? PermissionStatus.Granted : PermissionStatus.Denied;
                        mStatus[permission] = status;
                    }
                    results[permission] = status;
                }
            }
            return Task.FromResult(results);
        }

        /// <summary>True once the user has denied the permission (Android shows a reason before asking again).</summary>
        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            lock (mStatus) return Task.FromResult(mStatus.TryGetValue(permission, out var status) && status == PermissionStatus.Denied);
        }
    }
}
