/*
 * Permission contract that exposes the current PermissionStatus and a GPS-provider flag as
 * BehaviorSubjects, with one check and two request variants.
 */
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface IPermissionService
    {
        #region Properties

        BehaviorSubject<bool> GpsProviderChanged { get; }
        /// <summary>
        /// As a BehaviorSubject, it replays the last status to late subscribers.
        /// </summary>
        BehaviorSubject<PermissionStatus> UserPermission { get; }
        #endregion

        #region Methods

        Task CheckPermission();
        Task<PermissionStatus> RequestPermissionAsync();
        Task<PermissionStatus> RequestRuntimePermissionAsync();


        #endregion
    }
}
