// Stand-in for the Plugin.Permissions package (not served by NuGet here): CrossPermissions.Current
// is the phone's permission prompt. The phone holds one answer for every permission; the host or
// a test sets it through PermissionsImplementation:
//   var phone = (PermissionsImplementation)CrossPermissions.Current;
//   phone.Status = PermissionStatus.Denied;      // what a check returns now
//   phone.RequestAnswer = PermissionStatus.Granted; // what the user answers when prompted
//   phone.ShowRationale = false;                 // false: not asked yet, or the user chose "don't ask again"
using System;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
    }

    public class LocationPermission : BasePermission
    {
    }

    public static class CrossPermissions
    {
        private static readonly IPermissions Permissions = new PermissionsImplementation();

        public static IPermissions Current => Permissions;
    }

    public class PermissionsImplementation : IPermissions
    {
        /// <summary>What a check returns; a prompt sets it to the user's answer. Granted at first.</summary>
        public PermissionStatus Status { get; set; } = PermissionStatus.Granted;

        /// <summary>What the user answers when the app prompts. Granted at first.</summary>
        public PermissionStatus RequestAnswer { get; set; } = PermissionStatus.Granted;

        /// <summary>Whether the phone lets the app prompt again (Android's rationale). True at first.</summary>
        public bool ShowRationale { get; set; } = true;

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new()
            => Task.FromResult(Status);

        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new()
        {
            if (Status != PermissionStatus.Granted)
            {
                Status = RequestAnswer;
                Console.WriteLine($"[phone] permission prompt for {typeof(T).Name}: {Status}");
            }
            return Task.FromResult(Status);
        }

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
            => Task.FromResult(ShowRationale);
    }
}
