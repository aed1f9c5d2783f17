/*
 * A region with its notification routes, linked both ways to an accordion view model.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class NotificationsRegion
    {
        public NotificationsRegion(int id, string nom, IList<NotificationsRoute> routes)
        {
            Id = id;
            Nom = nom;
            // Sorts routes by Type and then by Id and copies them into an array, so the stored
            // IList is fixed-size and Add or Remove on it throws NotSupportedException.
            Routes = routes.OrderBy(route => route.Type).ThenBy(route => route.Id).ToArray();
        }

        public int Id { get; set; }

        public string Nom { get; set; }

        public IList<NotificationsRoute> Routes { get; set; }

        public IRegionsAccordionViewModel ViewModel { get; set; }

        /// <summary>
        /// Stores the view model and hands it this region and the sorted routes; viewModel must not
        /// be null, or setting Region throws.
        /// </summary>
        public void AddViewModel(IRegionsAccordionViewModel viewModel)
        {
            ViewModel = viewModel;
            ViewModel.Region = this;
            ViewModel.Routes = Routes;
        }
    }
}
