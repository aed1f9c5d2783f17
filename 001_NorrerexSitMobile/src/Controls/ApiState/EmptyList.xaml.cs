/*
 * A view for the empty-list state: a StackLayout whose content comes from its compiled XAML
 * counterpart.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.ApiState
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmptyList : StackLayout
    {
        public EmptyList()
        {
            // Builds the children declared in the XAML.
            InitializeComponent();
        }
    }
}
