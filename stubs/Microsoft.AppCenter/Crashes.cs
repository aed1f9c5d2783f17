// Stand-in for the Microsoft.AppCenter.Crashes package (not served by NuGet here): a plain
// crash reporter; errors are accepted and sent nowhere.
using System;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception)
        {
        }
    }
}
