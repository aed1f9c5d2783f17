/*
 * Frame card that shows a given ContentView; contentView exists only after InitializeComponent, so
 * the content is assigned after that call.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Warnings
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WarningView : Frame
    {
        public WarningView(ContentView warningFromXaml)
        {
            InitializeComponent();
            contentView.Content = warningFromXaml;
        }
    }
}
