/*
 * Tests the rules of ServerService by handing it an HttpMessageHandler that answers with fixed
 * JSON envelopes or failures instead of the network. The checks cover how an envelope's messages
 * decide whether its data comes through, and that thrown requests and failed posts turn into empty
 * or BadRequest results. They also check that the cache option answers a repeat call from the
 * barrel. Most tests power on the phone host and build the service from the container's config,
 * modal service and barrel. One test registers such a service in a child lifetime scope, so the
 * map, destinations, filters and about view models all load against answers with null data.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MonkeyCache;
using Norrerex.Sit.Mobile.Autofac;
using Autofac;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Entities.Map;
using Norrerex.Sit.Mobile.Host;
using Norrerex.Sit.Mobile.Services.Implementations;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Norrerex.Sit.Mobile.ViewModels.About;
using Norrerex.Sit.Mobile.ViewModels.Destinations;
using Norrerex.Sit.Mobile.ViewModels.FilterTheme;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    /// <summary>The rules of ServerService that every page rests on, through an HttpMessageHandler.</summary>
    [Collection("App")]
    public class ServerServiceTests
    {
        /// <summary>
        /// Answers every request through the given function and counts how many requests reached
        /// it.
        /// </summary>
        private sealed class Answer : HttpMessageHandler
        {
            private readonly Func<HttpRequestMessage, HttpResponseMessage> _answer;
            public int Requests;

            public Answer(Func<HttpRequestMessage, HttpResponseMessage> answer) => _answer = answer;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
            {
                // Interlocked keeps the count exact even if requests arrive from several threads
                // at once.
                Interlocked.Increment(ref Requests);
                return Task.FromResult(_answer(request));
            }
        }

        /// <summary>
        /// A new response is built for each request, so every call gets content that has not been
        /// read yet.
        /// </summary>
        private static Answer Envelope(string json) =>
            new Answer(_ => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(json, Encoding.UTF8, "application/json") });

        /// <summary>
        /// Powers on the phone host first, then resolves the service's dependencies from the
        /// container.
        /// </summary>
        private static ServerService Create(HttpMessageHandler handler)
        {
            Phone.PowerOn();
            return new ServerService(Container.Resolve<IConfig>(), Container.Resolve<IModalService>(), Container.Resolve<IBarrel>(), handler);
        }

        [Theory]
        [InlineData(500)]
        [InlineData(400)]
        public async Task An_envelope_whose_messages_carry_a_server_error_counts_as_failed(int error)
        {
            // The envelope carries data, yet a message with error 500 or 400 makes the response's
            // Data null.
            var server = Create(Envelope("{\"data\":[\"a\"],\"messages\":[{\"error\":" + error + ",\"message\":\"\"}]}"));

            var response = await server.Get<List<string>>("route");

            Assert.Null(response.Data);
        }

        [Fact]
        public async Task An_envelope_with_other_messages_gives_its_data()
        {
            // Error code 1 is no server error: the data comes through, and the messages map it to
            // NoAds, not InternalError.
            var server = Create(Envelope("{\"data\":[\"a\"],\"messages\":[{\"error\":1,\"message\":\"\"}]}"));

            var response = await server.Get<List<string>>("route");

            Assert.Equal(new[] { "a" }, response.Data);
            Assert.True(response.ListApiMessages.Contain(ErrorTypes.NoAds));
            Assert.False(response.ListApiMessages.Contain(ErrorTypes.InternalError));
        }

        [Fact]
        public async Task A_failed_request_without_retry_gives_an_empty_response()
        {
            // The handler throws, and Get returns a response with null Data instead of passing the
            // exception on.
            var server = Create(new Answer(_ => throw new HttpRequestException("down")));

            var response = await server.Get<List<string>>("route");

            Assert.Null(response.Data);
        }

        [Fact]
        public async Task The_cache_strategy_answers_a_second_call_from_the_barrel()
        {
            var handler = Envelope("{\"data\":[\"a\"],\"messages\":[]}");
            var server = Create(handler);
            // A fresh route keeps entries that other tests left in the barrel from answering the
            // first call.
            var route = "cached/" + Guid.NewGuid();

            await server.Get<List<string>>(route, false, true);
            var second = await server.Get<List<string>>(route, false, true);

            // One request for two calls shows that the second call was answered from the barrel.
            Assert.Equal(1, handler.Requests);
            Assert.Equal(new[] { "a" }, second.Data);
        }

        [Fact]
        public void Answers_without_data_leave_the_destinations_filters_links_and_map_empty()
        {
            Phone.PowerOn();
            Phone.Launch();
            var config = Container.Resolve<IConfig>();
            Container.Resolve<IBarrel>().EmptyAll();   // every answer below comes from the server
            // The child scope replaces IServerService, so the view models resolved from it receive
            // a service whose data is always null.
            using var scope = Container.IContainer.BeginLifetimeScope(b =>
            {
                b.Register(c => new ServerService(config, c.Resolve<IModalService>(), c.Resolve<IBarrel>(),
                    Envelope("{\"data\":null,\"messages\":[]}"))).As<IServerService>();
                b.RegisterType<DestinationsViewModel>();
                b.RegisterType<FilterThemeViewModel>();
                b.RegisterType<AboutViewModel>();
            });
            MapData map = null;

            // Captures what the app prints while the map data loads, so a swallowed exception
            // still shows up in the check below.
            var printed = LifeCycleTests.Printed(() =>
            {
                // MapData is built on the UI loop, and Settle lets the loads it starts run to
                // their end.
                UiLoop.Run(() => map = new MapData(scope.Resolve<IServerService>(), config));
                UiLoop.Settle();
            });
            var (destinations, filters, about) = UiLoop.Run(() =>
                (scope.Resolve<DestinationsViewModel>(), scope.Resolve<FilterThemeViewModel>(), scope.Resolve<AboutViewModel>()));
            UiLoop.Settle();

            Assert.DoesNotContain("the app threw", printed);
            Assert.False(map.DataLoaded.Value);
            // Destinations still holds two groups, but each of them is empty.
            Assert.Equal(2, destinations.Destinations.Count);
            Assert.All(destinations.Destinations, Assert.Empty);
            // HasFilters is expected to stay true even though no theme buttons were built.
            Assert.True(filters.HasFilters);
            Assert.Empty(filters.ThemesButtons);
            Assert.Null(about.TermsUrl);
        }

        [Fact]
        public async Task A_failed_post_gives_bad_request()
        {
            // A 500 status from the server is expected to come back as BadRequest in the
            // response's Data.
            var server = Create(new Answer(_ => new HttpResponseMessage(HttpStatusCode.InternalServerError)));

            var response = await server.Post(new { Id = 1 }, "RegisterDeviceNotification.ashx");

            Assert.Equal(HttpStatusCode.BadRequest, response.Data);
        }
    }
}
