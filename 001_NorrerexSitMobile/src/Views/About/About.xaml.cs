/*
 * Code-behind for the About page. It builds the controls declared in XAML, then takes an
 * AboutViewModel from the container as the page's binding context.
 */
using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Controls.About;
using Norrerex.Sit.Mobile.ViewModels.About;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.About
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class About
    {
        public About()
        {
            InitializeComponent();

            BindingContext = Container.Resolve<AboutViewModel>();
        }
    }
}
