/*
 * A route whose notification switch raises PropertyChanged, so views bound to it update when it
 * changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class NotificationsRoute : INotifyPropertyChanged
    {
        private bool _isNotificationsEnabled;

        public NotificationsRoute(int id, string type)
        {
            Id = id;
            Type = type;
        }

        public int Id { get; set; }

        public bool IsNotificationsEnabled
        {
            get { return _isNotificationsEnabled; }
            // Raises the event on every set, even when the value does not change.
            set
            {
                _isNotificationsEnabled = value;
                NotifyPropertyChanged();
            }
        }

        public string Type { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, here "IsNotificationsEnabled";
        /// when no handler is attached, nothing is raised.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
