/*
 * Error kinds with fixed numeric values, three matching HTTP status codes.
 */
namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public enum ErrorTypes
    {
        FileNotFound = 404,
        InternalError = 500,
        ServerDown = 400,
        NoAds = 1,
        VersionError = 2,
        Information = 0
    }
}
