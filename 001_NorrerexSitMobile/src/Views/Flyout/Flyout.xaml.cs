using System;
using System.Diagnostics.CodeAnalysis;
using Norrerex.Sit.Mobile.Autofac;
using Norrerex.Sit.Mobile.Event;
using Norrerex.Sit.Mobile.ViewModels.Flyout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Views.Flyout
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Flyout : Shell
    {
        public static event EventHandler<BackButtonPressedEventArgs> BackButtonPressedEvent;

        private MenuHeight _beforeHeight;
        
        private double _width;
        private double _height;

        public Flyout()
        {
            InitializeComponent();

            _beforeHeight = MenuHeight.Closed;
            BindingContext = Container.Resolve<FlyoutViewModel>();

            Controls.Maps.DetailPage.SlideUpHeightChangedEvent += SlideUpHeightChangedEvent;
        }

        protected override bool OnBackButtonPressed()
        {
            if (Shell.Current.Navigation.NavigationStack.Count == 1)
            {
                // Fires on every root-page back press, before deciding whether the press is
                // swallowed.
                BackButtonPressedEvent?.Invoke(this, new BackButtonPressedEventArgs());
            }

            if (Shell.Current.Navigation.NavigationStack.Count != 1)
            {
                return base.OnBackButtonPressed();
            }

            // On the root page, returning false lets the platform handle back when the slide-up
            // panel's previous height was Closed; any other height swallows the press.
            if (_beforeHeight == MenuHeight.Closed)
            {
                return false;
            }

            return true;
        }
        
        private void SlideUpHeightChangedEvent(object sender, SlideUpHeightChangedArg slideUpHeightChangedArg)
        {
            _beforeHeight = slideUpHeightChangedArg.BeforeHeight;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Sizes start at zero, so the first real allocation always applies the header
            // behavior.
            if (_width.Equals(width) && _height.Equals(height))
            {
                return;
            }

            _width = width;
            _height = height;

            // Reset to Default first so rotating to portrait restores the fixed header.
            Shell.Current.FlyoutHeaderBehavior = FlyoutHeaderBehavior.Default;

            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape &&
                DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                Shell.Current.FlyoutHeaderBehavior = FlyoutHeaderBehavior.Scroll;
            }
        }
    }
}
