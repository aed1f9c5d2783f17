/*
 * Page that gets its view model from the container when constructed and saves it in the background
 * each time the page disappears.
 */
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.ViewModels.FilterTheme;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.FilterTheme
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterTheme : ContentPage
    {
        public FilterTheme()
        {
            InitializeComponent();

            BindingContext = Container.Resolve<FilterThemeViewModel>();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var viewModel = BindingContext as FilterThemeViewModel;
            // Save runs on a thread-pool thread, so the UI thread does not wait for it; the lambda
            // captures the view model read just above.
            ThreadPool.QueueUserWorkItem(o => viewModel.Save());
        }
    }
}
