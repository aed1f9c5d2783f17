/*
 * Code-behind for the flyout header. Its constructor only loads the XAML layout through
 * InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;


namespace Norrerex.Sit.Mobile.Controls.Flyout {
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlyoutHeader {
        public FlyoutHeader() {
            InitializeComponent();
        }
    }
}
