/*
 * A single shared localization source. Its indexer looks up app resource strings for the current
 * UI culture. SetCulture switches the thread and resource cultures and then raises a change
 * notification, so text bound to the indexer is read again.
 */
using Norrerex.Sit.Mobile.Assets;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Norrerex.Sit.Mobile.Resources
{
    public class ResourceManagerHelper : INotifyPropertyChanged
    {
        public static ResourceManagerHelper Instance { get; } = new ResourceManagerHelper();

        /// <summary>
        /// ResourceManager returns null for a key it does not know.
        /// </summary>
        public string this[string text] =>
            AppResources.ResourceManager.GetString(text);

        public void SetCulture(CultureInfo language)
        {
            Thread.CurrentThread.CurrentUICulture = language;
            Thread.CurrentThread.CurrentCulture = language;

            AppResources.Culture = language;

            Invalidate();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null property name tells bindings that every property changed, indexer paths included.
        /// </summary>
        public void Invalidate() =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
    }
}
