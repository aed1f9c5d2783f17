// Stand-in for the Rg.Plugins.Popup package (not served by NuGet here): a page shown over the app
// through PopupNavigation. A headless host raises a touch outside the popup's content through
// SendBackgroundClick, and the back key through SendBackButtonPressed (the host removes the popup
// unless it answers true).
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty BackgroundInputTransparentProperty =
            BindableProperty.Create(nameof(BackgroundInputTransparent), typeof(bool), typeof(PopupPage), false);

        public static readonly BindableProperty IsAnimationEnabledProperty =
            BindableProperty.Create(nameof(IsAnimationEnabled), typeof(bool), typeof(PopupPage), true);

        public PopupPage()
        {
            // What lies behind is dimmed unless the page sets its own background.
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);
        }

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        /// <summary>Whether touches outside the content go through to the page beneath.</summary>
        public bool BackgroundInputTransparent
        {
            get => (bool)GetValue(BackgroundInputTransparentProperty);
            set => SetValue(BackgroundInputTransparentProperty, value);
        }

        public bool IsAnimationEnabled
        {
            get => (bool)GetValue(IsAnimationEnabledProperty);
            set => SetValue(IsAnimationEnabledProperty, value);
        }

        /// <summary>
        /// What a renderer calls when the background is touched: the popup is removed if
        /// OnBackgroundClicked returns true. Returns whether it was removed.
        /// </summary>
        public async Task<bool> SendBackgroundClick()
        {
            if (!OnBackgroundClicked() || !PopupNavigation.Instance.PopupStack.Contains(this))
            {
                return false;
            }

            await PopupNavigation.Instance.RemovePageAsync(this);
            return true;
        }

        /// <summary>
        /// Whether the popup keeps the back key: false (the default) lets the back key remove it. A plain
        /// Page would try a modal pop, as it is parented to the Application, and keep the key.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        /// <summary>Whether a touch on the background closes the popup; by default CloseWhenBackgroundIsClicked.</summary>
        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }
    }
}
