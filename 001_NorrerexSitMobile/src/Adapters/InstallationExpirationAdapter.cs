/*
 * Stamps every installation it enriches to expire one hundred years after the current local time.
 */
using System;
using Hubs.Client;

namespace Norrerex.Sit.Mobile.Adapters
{
    public class InstallationExpirationAdapter : IInstallationEnrichmentAdapter
    {
        public void EnrichInstallation(Installation installation)
        {
            installation.ExpirationTime = DateTime.Now.AddYears(100);
        }
    }
}
