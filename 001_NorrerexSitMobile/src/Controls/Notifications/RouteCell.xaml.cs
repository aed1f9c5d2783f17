/*
 * A Xamarin.Forms list cell that exposes a route's id, type, toggle state and tap command as
 * bindable properties. When RouteId equals ConstantesMobile.LocalRoadsIdAll as a string,
 * RouteIdChanged clears IsRouteIdVisible and TypeChanged replaces any incoming Type with
 * Constantes.RouteNationale. Because TypeChanged reads RouteId, the override only applies if
 * RouteId is set before Type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Configs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Notifications
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteCell : ViewCell
    {
        /// <summary>
        /// Starts true and is only set to false by RouteIdChanged; nothing in this class sets it
        /// back to true.
        /// </summary>
        private bool _isLabelVisible = true;
        /// <summary>
        /// Two-way, so a toggle made in the cell is written back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create("IsToggled", typeof(bool), typeof(RouteCell), default(bool), defaultBindingMode: BindingMode.TwoWay);
        public RouteCell()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A plain property rather than a bindable one, so it raises PropertyChanged itself to let
        /// XAML bindings on it refresh.
        /// </summary>
        public bool IsRouteIdVisible {
            set
            {
                _isLabelVisible = value;
                OnPropertyChanged(nameof(IsRouteIdVisible));
            }
            get { return _isLabelVisible; }
        }
        public bool IsToggled
        {
            get { return (bool)GetValue(IsToggledProperty); }
            set { SetValue(IsToggledProperty, value); }
        }

        public static readonly BindableProperty RouteIdProperty = BindableProperty.Create("RouteId", typeof(string), typeof(RouteCell), string.Empty, defaultBindingMode: BindingMode.TwoWay, propertyChanged: RouteIdChanged);

        public string RouteId
        {
            get { return (string)GetValue(RouteIdProperty); }
            set { SetValue(RouteIdProperty, value); }
        }

        public static readonly BindableProperty TypeProperty = BindableProperty.Create("Type", typeof(string), typeof(RouteCell), string.Empty, defaultBindingMode: BindingMode.TwoWay, propertyChanged: TypeChanged);

        public string Type
        {
            get { return (string)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }

        private static void RouteIdChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var cell = (RouteCell)bindable;
            // Writes back the value the property already holds.
            cell.RouteId = (string)newValue;

            // The comparison is between strings, so the constant is converted with ToString before
            // matching.
            if (cell.RouteId == ConstantesMobile.LocalRoadsIdAll.ToString())
            {
                cell.IsRouteIdVisible = false;
            }
        }

        /// <summary>
        /// Assigning Type here re-enters this handler; in the matching branch it assigns the same
        /// constant again, and the chain stops once the value no longer changes.
        /// </summary>
        private static void TypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var cell = (RouteCell)bindable;

            if (cell.RouteId == ConstantesMobile.LocalRoadsIdAll.ToString())
            {
                cell.Type = Constantes.RouteNationale;
            }
            else
            {
                cell.Type = (string)newValue;
            }
        }


        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }
        /// <summary>
        /// One-way: the command flows from the bound source into the cell only.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(RouteCell), null, BindingMode.OneWay);

        public object TappedCommandParameter
        {
            get { return GetValue(TappedCommandParameterProperty); }
            set { SetValue(TappedCommandParameterProperty, value); }
        }
        public static readonly BindableProperty TappedCommandParameterProperty = BindableProperty.Create("TappedCommandParameter", typeof(object), typeof(RouteCell), null, BindingMode.OneWay);
    }
}
