/*
 * Compiled-XAML page that builds its elements, then binds them to a DestinationsViewModel obtained
 * from Container.
 */
using Norrerex.Sit.Mobile.Autofac;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Destinations
{
    /// <summary>
    /// Interaction logic for Destinations.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Destinations : ContentPage
    {
        public Destinations()
        {
            InitializeComponent();

            // Assigned after InitializeComponent so the created child elements inherit this view
            // model as their binding source.
            BindingContext = Container.Resolve<ViewModels.Destinations.DestinationsViewModel>();
        }
    }
}
