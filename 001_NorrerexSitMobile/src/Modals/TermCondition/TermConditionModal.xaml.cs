/*
 * Terms-and-conditions popup: a web view shows the pages, and the binding context comes from the
 * container's TermConditionModalViewModel. Each navigation is checked against the first address
 * loaded, so the back button appears only after the user has followed a link away from that
 * starting page.
 */
using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Autofac;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Modals.TermCondition
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class TermConditionModal : PopupPage
    {
        /// <summary>
        /// Stays null until the first Navigated event, then keeps that address as the home page for
        /// the rest of the popup's life.
        /// </summary>
        private string _initialSource;
        public TermConditionModal()
        {
            InitializeComponent();
            BindingContext = Container.Resolve<TermConditionModalViewModel>();
            webView.Navigated += WebView_Navigated;
        }

        protected override bool OnBackButtonPressed()
        {
            return false;
        }
        
        protected override bool OnBackgroundClicked()
        {
            return false;
        }

        /// <summary>
        /// Goes back one step in the web view's own history; the popup stays open.
        /// </summary>
        private void GoBack(object sender, System.EventArgs e)
        {
            webView.GoBack();
        }

        private void WebView_Navigated(object sender, WebNavigatedEventArgs webNavigatedEventArgs)
        {
            // The first navigation fixes the reference address, so the first page shown never
            // displays the button.
            if (_initialSource == null)
            {
                _initialSource = webNavigatedEventArgs.Url;
            }

            // For example, the first terms page hides the button, a linked page shows it, and
            // going back to the first address hides it again.
            if (_initialSource == webNavigatedEventArgs.Url)
            {
                backButton.IsVisible = false;
            } 
            else
            {
                backButton.IsVisible = true;
            }
        }
    }
}
