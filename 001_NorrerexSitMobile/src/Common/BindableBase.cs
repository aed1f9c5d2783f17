/*
 * Raises PropertyChanged for data binding; when called with no argument, the compiler fills in the
 * calling member's name, so a property setter can call it bare.
 */
using Norrerex.Sit.Mobile.Services.Interfaces;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Norrerex.Sit.Mobile.Common
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected INavigationService NavigationService { get; }

        public void OnPropertyChanged([CallerMemberName] string pPropertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(pPropertyName));
    }
}
