/*
 * Has one void method, so callers get no result or completion signal.
 */
namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface ILocationSettings
    {
        void DisplayLocationSettingsRequest();
    }
}
