/*
 * A Shell flyout item with its own bindable Command, CommandParameter and RightIcon. The
 * constructor installs a default command. It navigates to this item's Route unless that route is
 * already current, then closes the flyout and logs an AppCenter Analytics click event tagged with
 * ClassId. Assigning or binding Command replaces this default behaviour.
 */
using System;
using System.Collections.Generic;

using Norrerex.Sit.Mobile.Configs;

using Microsoft.AppCenter.Analytics;
using System.Windows.Input;
using System.Windows;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;


namespace Norrerex.Sit.Mobile.Controls.Flyout {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class CustomShellItem : ShellItem {
        #region PROPERTIES
        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create("CommandParameter", typeof(object), typeof(CustomShellItem), null, BindingMode.TwoWay);
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create("Command", typeof(ICommand), typeof(CustomShellItem), default(ICommand), BindingMode.TwoWay);
        public static readonly BindableProperty RightIconProperty =
            BindableProperty.Create("RightIcon", typeof(string), typeof(CustomShellItem), string.Empty, BindingMode.TwoWay);

        #endregion

        #region CONSTRUCTEURS
        public CustomShellItem() {
            Command = new Command(async () => {
                // Skips navigation when the user taps the item that is already shown. The flyout
                // still closes and the click is still logged.
                if ( !Shell.Current.CurrentItem.Route.Equals(Route) ) {
                    // The "//" prefix makes the route absolute, so the item's root page is shown
                    // instead of a page being pushed onto the current stack.
                    await Shell.Current.GoToAsync($"//{Route}");
                }
                Shell.Current.FlyoutIsPresented = false;

                // ClassId tells which flyout entry was clicked in the analytics data.
                Analytics.TrackEvent(EventsConstantes.KeyFlyoutClicked, new Dictionary<string, string>
                {
                    { EventsConstantes.Id, ClassId }
                });
            });
        }
        #endregion

        #region GETTER & SETTER Properties
        public ICommand Command {
            get => (ICommand) GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public string RightIcon {
            get => (string) GetValue(RightIconProperty);
            set => SetValue(RightIconProperty, value);
        }
        #endregion
    }
}
