/*
 * Contract for a view model holding one region, its routes, an image, and commands to select a
 * route or toggle all.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public interface IRegionsAccordionViewModel
    {
        bool IsAllToggled { get; set; }
        NotificationsRegion Region { get; set; }
        string RightImage { get; set; }
        IList<NotificationsRoute> Routes { get; set; }
        ICommand RouteSelectedCommand { get; }
        ICommand ToggleAllCommand { get; }
    }
}
