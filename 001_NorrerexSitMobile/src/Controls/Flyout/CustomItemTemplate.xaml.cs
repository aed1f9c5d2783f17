/*
 * Defines a reusable Grid for one flyout row, exposing an icon, a title, a right-side icon, a
 * command and its parameter as bindable properties that a page can set or bind. The constructor
 * builds the layout, and each wrapper property reads or writes its backing BindableProperty.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XamEffects;

namespace Norrerex.Sit.Mobile.Controls.Flyout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomItemTemplate : Grid
    {
        /// <summary>
        /// The three string properties default to an empty string rather than null, and use two-way
        /// binding so a bound source also receives values set on the control.
        /// </summary>
        public static readonly BindableProperty FlyoutIconProperty =
            BindableProperty.Create("FlyoutIcon", typeof(string), typeof(CustomItemTemplate), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create("Title", typeof(string), typeof(CustomItemTemplate), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty RightIconProperty =
            BindableProperty.Create("RightIcon", typeof(string), typeof(CustomItemTemplate), string.Empty, BindingMode.TwoWay);
        /// <summary>
        /// Command and its parameter default to null until a binding or setter supplies them.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create("Command", typeof(ICommand), typeof(CustomItemTemplate), null, BindingMode.TwoWay);
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create("CommandParameter", typeof(object), typeof(CustomItemTemplate), null, BindingMode.TwoWay);

        public CustomItemTemplate()
        {
            // Builds the child elements declared in the compiled XAML; without it the Grid stays
            // empty.
            InitializeComponent();
        }

        public string FlyoutIcon
        {
            get { return (string)GetValue(FlyoutIconProperty); }
            set { SetValue(FlyoutIconProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string RightIcon
        {
            get { return (string)GetValue(RightIconProperty); }
            set { SetValue(RightIconProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            // No cast is needed because the parameter may be any object, including null.
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
    }
}
