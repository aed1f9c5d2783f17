/*
 * Declares one async call that returns a bool result from opening the phone settings.
 */
using System.Threading.Tasks;

namespace Norrerex.Sit.Mobile.Services.Interfaces
{
    public interface IOpenSetting
    {
        Task<bool> OpenPhoneSetting();
    }
}
