// Stand-in for Xamarin.Essentials (its netstandard build throws for device APIs): the phone's
// network. The host sets Connectivity.NetworkAccess; a change raises ConnectivityChanged, as the
// phone does when the network comes or goes.
using System;

namespace Xamarin.Essentials
{
    public static class Connectivity
    {
        private static NetworkAccess _networkAccess = NetworkAccess.Internet;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        /// <summary>Internet at first; setting a different value raises ConnectivityChanged.</summary>
        public static NetworkAccess NetworkAccess
        {
            get => _networkAccess;
            set
            {
                if (_networkAccess == value)
                    return;
                _networkAccess = value;
                ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(value));
            }
        }
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access)
        {
            NetworkAccess = access;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }
}
