// Stand-in for the Microsoft.AppCenter package (not served by NuGet here): a plain analytics
// service that accepts the start and hands out one install id for the life of the process.
using System;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly Guid InstallId = Guid.NewGuid();

        public static void Start(string appSecret, params Type[] services)
        {
        }

        public static Task<Guid?> GetInstallIdAsync() => Task.FromResult<Guid?>(InstallId);
    }
}
