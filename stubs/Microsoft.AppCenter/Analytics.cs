// Stand-in for the Microsoft.AppCenter.Analytics package (not served by NuGet here): a plain
// analytics service; events are accepted and sent nowhere.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }

        public static Task SetEnabledAsync(bool enabled) => Task.CompletedTask;
    }
}
