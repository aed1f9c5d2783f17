/*
 * Shows a bound list of warning cards in a stack. Each time Views is replaced, the static change
 * handler calls AddViews, which queues a main-thread job that empties container and adds every
 * WarningView in the list. The queued job reads Views when it runs, not when the change fired, so
 * two quick assignments both render the latest list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Warnings
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WarningControl : StackLayout
    {
        /// <summary>
        /// Replacing the whole enumerable triggers a rebuild; changes made inside the same
        /// collection object do not.
        /// </summary>
        public static readonly BindableProperty ViewsProperty = BindableProperty.Create("Views", typeof(IEnumerable<WarningView>), typeof(WarningControl), null, propertyChanged: ViewsPropertyChanged);
        
        private IEnumerable<WarningView> _warningsList;

        public WarningControl()
        {
            InitializeComponent();
        }

        public IEnumerable<WarningView> Views
        {
            get
            {
                return (IEnumerable<WarningView>)GetValue(ViewsProperty);
            }
            set
            {
                SetValue(ViewsProperty, value);
            }
        }

        public static void ViewsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            WarningControl control = (WarningControl)bindable;
            control.AddViews();
        }

        private void AddViews()
        {
            // Children are replaced on the main thread after this call returns: the cards of the
            // list now set, none for a null Views.
            Device.BeginInvokeOnMainThread(() =>
            {
                container.Children.Clear();
                foreach (var warningView in Views ?? Enumerable.Empty<WarningView>())
                {
                    container.Children.Add(warningView);
                }
            });
        }
    }
}
