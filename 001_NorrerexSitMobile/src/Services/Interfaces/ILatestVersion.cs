/*
 * Declares one async operation, OpenAppInStore, returning a Task to await.
 */
using System.Threading.Tasks;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface ILatestVersion
    {
        Task OpenAppInStore();
    }
}
