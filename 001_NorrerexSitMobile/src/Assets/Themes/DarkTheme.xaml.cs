/*
 * Code-behind for a XAML resource dictionary compiled ahead of time; constructing it loads the
 * XAML-declared resources.
 */
using Xamarin.Forms.Xaml;
namespace Norrerex.Sit.Mobile.Assets.Themes {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class DarkTheme : global::Xamarin.Forms.ResourceDictionary {
        public DarkTheme () {
            InitializeComponent ();
        }
    }
}
