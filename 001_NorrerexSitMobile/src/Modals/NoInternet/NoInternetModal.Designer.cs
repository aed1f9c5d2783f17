namespace Norrerex.Sit.Mobile.Modals.NoInternet
{
    public partial class NoInternetModal : global::Rg.Plugins.Popup.Pages.PopupPage
    {
    }
}
