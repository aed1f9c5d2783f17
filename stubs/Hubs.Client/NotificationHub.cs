// Stand-in for the push-notification hub client (Hubs.Client, not served by NuGet here): a plain
// push service. Start saves an installation with a new id, enriched by the adapter, and raises
// InstallationSaved; a push arrives when the host calls NotificationHub.Receive, which raises
// NotificationMessageReceived.
using System;
using System.Collections.Generic;

namespace Hubs.Client
{
    public static class NotificationHub
    {
        private static IInstallationEnrichmentAdapter _adapter;

        public static event EventHandler<InstallationSavedEventArgs> InstallationSaved;

        public static event EventHandler<NotificationMessageReceivedEventArgs> NotificationMessageReceived;

        public static void SetInstallationEnrichmentAdapter(IInstallationEnrichmentAdapter adapter)
        {
            _adapter = adapter;
        }

        public static void Start(string endpoint, string hubName)
        {
            var installation = new Installation { InstallationId = Guid.NewGuid().ToString() };
            _adapter?.EnrichInstallation(installation);
            InstallationSaved?.Invoke(null, new InstallationSavedEventArgs(installation));
        }

        /// <summary>A push notification arriving on the phone (called by the host, not by the app).</summary>
        public static void Receive(NotificationMessageReceivedEventArgs message)
        {
            NotificationMessageReceived?.Invoke(null, message);
        }
    }

    public interface IInstallationEnrichmentAdapter
    {
        void EnrichInstallation(Installation installation);
    }

    public class Installation
    {
        public string InstallationId { get; set; }

        public DateTime? ExpirationTime { get; set; }
    }

    public class InstallationSavedEventArgs : EventArgs
    {
        public InstallationSavedEventArgs(Installation installation)
        {
            Installation = installation;
        }

        public Installation Installation { get; }
    }

    public class NotificationMessageReceivedEventArgs : EventArgs
    {
        public string Title { get; set; }

        public string Body { get; set; }

        public IDictionary<string, string> Data { get; set; } = new Dictionary<string, string>();
    }
}
