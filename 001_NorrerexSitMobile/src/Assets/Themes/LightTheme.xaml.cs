/*
 * Code-behind for a XAML-compiled resource dictionary; its constructor loads the resources
 * declared in the paired markup.
 */
using Xamarin.Forms.Xaml;
namespace Norrerex.Sit.Mobile.Assets.Themes {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class LightTheme : global::Xamarin.Forms.ResourceDictionary {
        public LightTheme () {
            InitializeComponent ();
        }
    }
}
