/*
 * Tracks location permission and GPS provider state and publishes both as BehaviorSubjects, which
 * start at Denied and false. GPS changes arrive as string messages through the messaging center
 * and go through bool.Parse, so any text other than true or false (in any case) throws.
 * CheckPermission only reads and publishes the status. RequestPermissionAsync prompts when needed
 * and opens a settings modal when access is still refused and no rationale is due.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;
using Norrerex.Sit.Mobile.Modals.NoGpsSetting;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class PermissionService : IPermissionService
    {
        private readonly IModalService _modalService;
        private readonly IPermissions _permissions;
        /// <summary>
        /// Holds the last status read or requested, and is returned as the fallback when a check or
        /// request throws.
        /// </summary>
        private PermissionStatus _permission;

        public BehaviorSubject<bool> GpsProviderChanged { get; }
        public BehaviorSubject<PermissionStatus> UserPermission { get; }

        public PermissionService(IPermissions permissions, IModalService modalService)
        {
            MessagingCenter.Subscribe<string>(this, Constantes.BroadcastReceiver, x =>
            {
                GpsProviderChanged.OnNext(bool.Parse(x));
            });

            UserPermission = new BehaviorSubject<PermissionStatus>(PermissionStatus.Denied);
            GpsProviderChanged = new BehaviorSubject<bool>(false);
            _permissions = permissions;
            _modalService = modalService;
        }

        public async Task CheckPermission()
        {
            _permission = await _permissions.CheckPermissionStatusAsync<LocationPermission>();

            UserPermission.OnNext(_permission);
        }

        public async Task<PermissionStatus> RequestPermissionAsync()
        {
            _permission = await _permissions.CheckPermissionStatusAsync<LocationPermission>();

            if (_permission != PermissionStatus.Granted)
            {
                // This call returns the prompt's result directly, so storing and publishing it is
                // left to this method.
                _permission = await RequestRuntimePermissionAsync();
            }

            // The rationale is false both before the first prompt and once the user has blocked
            // it, so it is read after asking: still refused without it, the settings modal shows.
            var shouldAsk = await _permissions.ShouldShowRequestPermissionRationaleAsync(Permission.Location);

            if (!shouldAsk && _permission != PermissionStatus.Granted)
            {
                await _modalService.PushModalAsync(new NoGpsSettingModal(), true);
            }

            UserPermission.OnNext(_permission);

            return _permission;
        }

        public async Task<PermissionStatus> RequestRuntimePermissionAsync()
        {
            try
            {
                _permission = await _permissions.CheckPermissionStatusAsync<LocationPermission>();

                if (_permission != PermissionStatus.Granted)
                {
                    // When a prompt is made, its result is returned without being stored in
                    // _permission or published; RequestPermissionAsync does both for its own call.
                    return await _permissions.RequestPermissionAsync<LocationPermission>();
                }
                
                UserPermission.OnNext(_permission);

                return _permission;
            }
            catch
            {
                // Any exception from the plugin falls back to the last known status, which is
                // published and returned.
                UserPermission.OnNext(_permission);

                return _permission;
            }
        }
    }
}
