/*
 * Gives the app its HTTP access to one configured server as deferred observables, with a URL-keyed
 * cache (IBarrel) for selected responses and images. Single-route Get returns raw text for bool or
 * string, and otherwise unwraps an ApiResponse envelope that may be cached for 90 days. The
 * path-list Get and GetPictures run their requests concurrently and gather the results. Failures
 * become empty or BadRequest responses, or, when retry is set, a delay and a fresh recursive call,
 * while image loads retry every time. CheckConnectivity rebuilds the shared _httpClient, and a
 * one-slot semaphore keeps slow-network snackbars from overlapping.
 */
using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Converters;
using Norrerex.Sit.Mobile.Exceptions;
using Norrerex.Sit.Mobile.Modals.NoInternet;
using Norrerex.Sit.Mobile.Modals.Snackbar;
using Norrerex.Sit.Mobile.Services.Interfaces;
using MonkeyCache;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Norrerex.Sit.Mobile.Services.Implementations
{
    public class ServerService : IServerService
    {
        /// <summary>
        /// Entries are keyed by the full request URL and written with a 90-day expiry.
        /// </summary>
        private readonly IBarrel _barrel;
        private readonly Configs.IConfig _config;
        private readonly IModalService _modalService;
        /// <summary>
        /// One permit: a CurrentCount of 1 means no snackbar sequence is running.
        /// </summary>
        private readonly SemaphoreSlim _slowNetworkAccessModal;
        /// <summary>
        /// Not readonly because CheckConnectivity replaces the client.
        /// </summary>
        private HttpClient _httpClient;

        public ServerService(Configs.IConfig config, IModalService modalService, IBarrel barrel, HttpMessageHandler httpMessageHandler = null)
        {
            _config = config;
            _barrel = barrel;
            // Stale entries are purged once, at construction, before any lookup.
            _barrel.EmptyExpired();
            _modalService = modalService;
            _slowNetworkAccessModal = new SemaphoreSlim(1);

            var httpClientHandler = new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate };

            // A supplied handler is used instead of the decompressing one; the base address is the
            // same either way.
            _httpClient = httpMessageHandler != null
                ? new HttpClient(httpMessageHandler) {BaseAddress = new Uri(_config.ServerUrl)}
                : new HttpClient(httpClientHandler) {BaseAddress = new Uri(_config.ServerUrl)};
            _httpClient.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue(Constantes.GZip));
        }

        /// <summary>
        /// Shows the no-internet modal only when access is None, then builds a new client with the
        /// default decompressing handler rather than any handler given to the constructor.
        /// </summary>
        public async Task CheckConnectivity()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.None)
                await _modalService.PushModalAsync(new NoInternetModal());

            var httpClientHandler = new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate };
            _httpClient = new HttpClient(httpClientHandler) { BaseAddress = new Uri(_config.ServerUrl) };
        }

        /// <summary>
        /// Returns void so it matches the ConnectivityChanged event signature.
        /// </summary>
        public async void ConnectivityChanged(object sender, ConnectivityChangedEventArgs connectivityChangedEventArgs) => await CheckConnectivity();

        /// <summary>
        /// FromAsync defers the work until subscription, so each subscriber triggers its own lookup
        /// or request.
        /// </summary>
        public IObservable<ApiResponse<T>> Get<T>(string route, bool retry = false, bool cacheStrategy = false)
            => Observable.FromAsync(async () =>
            {
                // This same string is the cache key, so a route cached once is served from the
                // barrel without a request.
                var url = $"{_httpClient.BaseAddress}/{route}";
                {
                    if (cacheStrategy)
                    {
                        if (_barrel.Exists(url))
                        {
                            // Only the stored Data is rewrapped; the envelope's messages are not
                            // cached.
                            return new ApiResponse<T>(_barrel.Get<T>(url));
                        }
                    }
                }
                try
                {
                    // The timeout is in seconds; cancellation throws, which lands in the general
                    // catch below.
                    var source = new CancellationTokenSource(TimeSpan.FromSeconds(Constantes.DownloadTimeout));
                    var result = await _httpClient.GetAsync(url, source.Token);
                    // Anything but 200, including other 2xx codes, becomes a ServerException with
                    // no messages.
                    if (result.StatusCode != HttpStatusCode.OK)
                        throw new ServerException();
                    // Without caching, a body such as "true" becomes bool true through
                    // Convert.ChangeType, with no JSON parsing. With caching, these types also go
                    // through the envelope path.
                    if (!cacheStrategy && (typeof(T) == typeof(bool) || typeof(T) == typeof(string)))
                        return new ApiResponse<T>((T)Convert.ChangeType(await result.Content.ReadAsStringAsync(), typeof(T)));
                    {
                        var response = await result.Content.ReadAsStringAsync();
                        var apiResponse = JsonConvert.DeserializeObject<ApiResponse<T>>(response);
                        // Envelope-level InternalError or ServerDown is turned into an exception
                        // so that the retry and snackbar handling applies.
                        if (apiResponse.ListApiMessages.Contain(ErrorTypes.InternalError) ||
                            apiResponse.ListApiMessages.Contain(ErrorTypes.ServerDown))
                            throw new ServerException(apiResponse.ListApiMessages);
                        if (cacheStrategy)
                            _barrel.Add(url, apiResponse.Data, TimeSpan.FromDays(90));
                        return apiResponse;
                    }
                }
                catch (ServerException se)
                {
                    // The snackbar call is not awaited. Each retry is a new Get after RetryTime,
                    // so the loop ends only when an attempt returns.
                    if (retry)
                    {
                        ShowToastSlowNetwork(se.ListApiMessages);
                        await Task.Delay(Constantes.RetryTime);
                        return await Get<T>(route, retry, cacheStrategy);
                    }
                    return new ApiResponse<T>();
                }
                catch (Exception)
                {
                    // Timeouts, transport errors and JSON failures retry without a snackbar;
                    // without retry they fall through to the empty response below.
                    if (retry)
                    {
                        await Task.Delay(Constantes.RetryTime);
                        return await Get<T>(route, retry, cacheStrategy);
                    }
                }
                return new ApiResponse<T>();
            });

        /// <summary>
        /// Each path goes through the single-route Get with the same flags. WhenAll runs them
        /// concurrently and keeps the input order, keeping only each Data.
        /// </summary>
        public IObservable<ApiResponse<IEnumerable<T>>> Get<T>(IEnumerable<string> paths, bool retry = false, bool cachingStrategy = false)
            => Observable.FromAsync(async () =>
            {
                return new ApiResponse<IEnumerable<T>>(await Task.WhenAll(
                    from url in paths
                    select GetTask(url)));
                async Task<T> GetTask(string url) => (await Get<T>(url, retry, cachingStrategy)).Data;
            });

        public IObservable<ApiResponse<IDictionary<string, BitmapDescriptor>>> GetPictures(IEnumerable<string> imagesNames) => Observable.FromAsync(async () =>
        {
            // A concurrent dictionary is needed because the per-image tasks complete
            // independently; TryAdd keeps the first entry for a duplicate name.
            var imagesDictionary = new ConcurrentDictionary<string, BitmapDescriptor>();
            await Task.WhenAll((from imageName in imagesNames select GetTask(imageName)));
            return new ApiResponse<IDictionary<string, BitmapDescriptor>>(imagesDictionary);
            async Task GetTask(string imageName)
            {
                // Awaiting the observable yields its last value, the single response of GetImages.
                var image = await GetImages(imageName).GetAwaiter();
                imagesDictionary.TryAdd(image.Data.Item1, image.Data.Item2);
            }
        });

        /// <summary>
        /// Serializes the body as UTF-8 JSON. The bare catch covers non-200 replies, timeouts and
        /// serialization errors alike.
        /// </summary>
        public IObservable<ApiResponse<HttpStatusCode>> Post<T>(T body, string path, bool retry = false) => Observable.FromAsync(async () =>
        {
            try
            {
                var source = new CancellationTokenSource(TimeSpan.FromSeconds(Constantes.DownloadTimeout));
                var url = $"{_httpClient.BaseAddress}/{path}";
                var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, Constantes.AppJson);
                var result = await _httpClient.PostAsync(url, content, source.Token);
                if (result.StatusCode != HttpStatusCode.OK)
                    throw new ServerException();

                return new ApiResponse<HttpStatusCode>(result.StatusCode);
            }
            catch
            {
                if (retry)
                {
                    await Task.Delay(Constantes.RetryTime);
                    return await Post(body, path, retry);
                }
                // Any failure is reported as BadRequest, so a 500 reply without retry also comes
                // back as BadRequest.
                return new ApiResponse<HttpStatusCode>(HttpStatusCode.BadRequest);
            }
        });

        /// <summary>
        /// Connectivity's event is static, so the handler must be removed with
        /// UnsubscribeConnectivityChanged on this same instance.
        /// </summary>
        public void SubscribeConnectivityChanged() => Connectivity.ConnectivityChanged += ConnectivityChanged;
        public void UnsubscribeConnectivityChanged() => Connectivity.ConnectivityChanged -= ConnectivityChanged;

        /// <summary>
        /// Images are always looked up in the cache first and always retried on failure, whatever
        /// the caller asks.
        /// </summary>
        private IObservable<ApiResponse<Tuple<string, BitmapDescriptor>>> GetImages(string imageName) => Observable.FromAsync(async () =>
        {
            try
            {
                var url = $"{_httpClient.BaseAddress}/{Constantes.ImageUrlStructurator(imageName)}";
                if (_barrel.Exists(url))
                {
                    var barrelResponse = _barrel.Get<string>(url);
                    return new ApiResponse<Tuple<string, BitmapDescriptor>>(
                        Tuple.Create(imageName,
                            MemoryStreamJsonConverter.ToBitmapDescriptor(imageName, barrelResponse)));
                }

                // Uses BitmapTimeout rather than DownloadTimeout.
                var source = new CancellationTokenSource(TimeSpan.FromSeconds(Constantes.BitmapTimeout));

                var result = await _httpClient.GetAsync(url, source.Token);
                if (result.StatusCode != HttpStatusCode.OK)
                    throw new ServerException();
                var stream = await result.Content.ReadAsStreamAsync();

                // The response stream is serialized through the custom converter so it can be
                // cached as a string; the same stream is then passed to FromStream.
                var json = JsonConvert.SerializeObject(stream, Formatting.Indented, new JsonConverter[] { new MemoryStreamJsonConverter() });

                _barrel.Add(url, json, TimeSpan.FromDays(90));

                return new ApiResponse<Tuple<string, BitmapDescriptor>>(
                    Tuple.Create(imageName,
                        BitmapDescriptorFactory.FromStream(stream, imageName)));
            }
            catch (ServerException se)
            {
                // Unlike Get, a server error here always shows the snackbar and retries.
                ShowToastSlowNetwork(se.ListApiMessages);

                await Task.Delay(Constantes.RetryTime);
                return await GetImages(imageName);
            }
            catch (Exception)
            {
                await Task.Delay(Constantes.RetryTime);
                return await GetImages(imageName);
            }
        });

        /// <summary>
        /// Does nothing unless the device reports internet access. ServerDown shows the red
        /// SlowServer snackbar, and InternalError or FileNotFound shows the gray ServiceUnavailable
        /// one. Other messages show nothing but still hold the slot for the full wait.
        /// </summary>
        private async Task ShowToastSlowNetwork(ListApiMessages listApiMessages)
        {
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                return;
            // When a sequence is already running, the call returns at once, so concurrent failures
            // do not stack snackbars.
            if (_slowNetworkAccessModal.CurrentCount == 1)
            {
                await _slowNetworkAccessModal.WaitAsync();

                await Task.Run(async () =>
                {
                    if (listApiMessages.Contain(ErrorTypes.ServerDown))
                        await _modalService.PushModalAsync(new SnackBarModal(AppResources.SlowServer,
                            Constantes.SnackBarDuration, Color.IndianRed, LayoutOptions.End));

                    else if (listApiMessages.Contain(ErrorTypes.InternalError) || listApiMessages.Contain(ErrorTypes.FileNotFound))
                        await _modalService.PushModalAsync(new SnackBarModal(AppResources.ServiceUnavailable,
                            Constantes.SnackBarDuration, Color.Gray, LayoutOptions.End));

                    // The blocking sleep runs on a pool thread and keeps the permit held for
                    // TimeBeforeMessage after the push, which spaces out consecutive messages.
                    Thread.Sleep(Constantes.TimeBeforeMessage);
                });

                // Frees the slot so the next failure can show a snackbar again.
                _slowNetworkAccessModal.Release();
            }
        }
    }
}
