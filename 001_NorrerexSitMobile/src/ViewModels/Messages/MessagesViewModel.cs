using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Common;
using Norrerex.Sit.Mobile.Configs;
using Norrerex.Sit.Mobile.Services.Interfaces;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.ViewModels.Messages
{
    /// <summary>
    /// Lists the general messages; those dated after the last one read are flagged unread.
    /// </summary>
    public class MessagesViewModel : BaseViewModel
    {
        private readonly IServerService _serverService;
        private readonly ISettingService _settingService;
        private bool _isRefreshing;
        private List<Message> _messages;

        public MessagesViewModel(INavigationService navigationService, IServerService serverService, ISettingService settingService) : base(navigationService)
        {
            _serverService = serverService;
            _settingService = settingService;

            Messages = new List<Message>();

            // Run by the RefreshView, both on a pull and when the page sets IsRefreshing on
            // appearing.
            RefreshCommand = new Command(async () =>
            {
                var response = await _serverService.Get<List<Message>>(Constantes.ApiRouteMessages);

                // A failed request leaves Data null; the list shown before is kept.
                if (response.Data != null)
                {
                    var lastMessageRead = _settingService.LastMessageRead;
                    response.Data.ForEach(message => message.Unread = message.Date > lastMessageRead);
                    Messages = response.Data;
                }

                IsRefreshing = false;
            });
        }

        /// <summary>
        /// Bound two-way to the RefreshView, which sets it while refreshing.
        /// </summary>
        public bool IsRefreshing { get => _isRefreshing; set { _isRefreshing = value; OnPropertyChanged(nameof(IsRefreshing)); } }

        public List<Message> Messages { get => _messages; set { _messages = value; OnPropertyChanged(nameof(Messages)); } }

        public ICommand RefreshCommand { get; set; }

        /// <summary>
        /// Marks every listed message as read by saving the newest date shown, compared in the
        /// server's own dates. Nothing is saved when the list is empty or holds nothing newer.
        /// </summary>
        public void SetLastMessageRead()
        {
            if (!Messages.Any())
            {
                return;
            }

            var newestDate = Messages.Max(message => message.Date);
            if (newestDate > _settingService.LastMessageRead)
            {
                _settingService.LastMessageRead = newestDate;
            }
        }
    }
}
