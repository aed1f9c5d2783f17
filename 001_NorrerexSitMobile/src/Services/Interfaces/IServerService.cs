/*
 * Server access contract whose results come as Rx observables of ApiResponse. It offers typed GETs
 * for one path or many, picture lookups by image name that yield map BitmapDescriptors, and POSTs
 * that report the HTTP status. Connectivity can be checked on demand, or tracked through an event
 * handler that callers attach and detach with the subscribe pair.
 */
using MonkeyCache.FileStore;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms.GoogleMaps;
using System.Reactive;
using System.Reactive.Linq;
using Norrerex.Sit.Mobile.Extensions;
using Norrerex.Sit.Mobile.Configs;
using Plugin.Settings;
using Xamarin.Forms;
using Norrerex.Sit.Mobile.Helpers;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    #region Public Interfaces

    public interface IServerService
    {
        #region Methods

        Task CheckConnectivity();
        void ConnectivityChanged(object sender, ConnectivityChangedEventArgs connectivityChangedEventArgs);
        /// <summary>
        /// retry and cachingStrategy both default to false, so callers must opt in to either.
        /// </summary>
        IObservable<ApiResponse<T>> Get<T>(string path, bool retry = false, bool cachingStrategy = false);
        /// <summary>
        /// The result type wraps the whole IEnumerable of T in a single ApiResponse rather than one
        /// response per path.
        /// </summary>
        IObservable<ApiResponse<IEnumerable<T>>> Get<T>(IEnumerable<string> paths, bool retry = false, bool cachingStrategy = false);
        IObservable<ApiResponse<IDictionary<string, BitmapDescriptor>>> GetPictures(IEnumerable<string> imagesNames);
        /// <summary>
        /// Has no caching option; its response carries only an HttpStatusCode.
        /// </summary>
        IObservable<ApiResponse<HttpStatusCode>> Post<T>(T body, string path, bool retry = false);
        void SubscribeConnectivityChanged();
        void UnsubscribeConnectivityChanged();

        #endregion
    }
    #endregion

}
