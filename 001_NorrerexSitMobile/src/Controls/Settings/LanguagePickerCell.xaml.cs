/*
 * Wraps a picker in a settings list cell and keeps the cell's SelectedItem and the picker's
 * selection in step in both directions. When SelectedItem changes, from code or a two-way binding,
 * the property-changed callback pushes the value into the picker. When the user picks something,
 * the selection handler writes it back into SelectedItem, and the binding carries it out.
 * TappedCommand is built once in the constructor and lets a tap on the cell open the picker by
 * focusing it.
 */
using System;
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrerex.Sit.Mobile.Controls.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguagePickerCell : ViewCell
    {
        /// <summary>
        /// The binding is two-way by default, so a picker choice copied into SelectedItem also
        /// updates the bound source. The default value is an empty string.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem),
                                                                                               typeof(string),
                                                                                               typeof(LanguagePickerCell),
                                                                                               string.Empty, BindingMode.TwoWay,
                                                                                               propertyChanged: OnSelectedItemPropertyChanged);

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
                                                                                               typeof(ICollection),
                                                                                               typeof(LanguagePickerCell),
                                                                                               new System.Collections.Generic.List<string>()
                                                                                               );

        private static readonly BindableProperty _tappedCommandProperty =
            BindableProperty.Create(nameof(TappedCommand),
                                    typeof(ICommand),
                                    typeof(LanguagePickerCell));

        /// <summary>
        /// Runs after SelectedItem takes a new value. A null value clears the picker's selection
        /// rather than throwing.
        /// </summary>
        private static void OnSelectedItemPropertyChanged(BindableObject p_bindable, object p_oldvalue, object p_newvalue)
        {
            ((LanguagePickerCell) p_bindable).picker.SelectedItem = p_newvalue?.ToString();
        }

        public LanguagePickerCell()
        {
            InitializeComponent();
            // The setter is private, so outside code can execute this command but cannot replace
            // it.
            TappedCommand = new Command(() =>
                                        {
                                            // Focus is posted to the main thread, so the picker is
                                            // focused on the UI thread wherever the command is
                                            // executed from.
                                            Device.BeginInvokeOnMainThread(() =>
                                                                           {
                                                                               picker.Focus();
                                                                           });
                                        });
        }

        public string SelectedItem
        {
            get => (string) GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ICollection ItemsSource
        {
            get => (ICollection) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public ICommand TappedCommand { get => (ICommand) GetValue(_tappedCommandProperty);
                                        private set => SetValue(_tappedCommandProperty, value); }

        private void Picker_OnSelectedIndexChanged(object p_sender, EventArgs p_e)
        {
            // The sender must be a CustomPicker; any other sender throws InvalidCastException.
            Mobile.Renderers.CustomPicker custompicker = (Mobile.Renderers.CustomPicker) p_sender;
            // When no item is selected, SelectedItem becomes null rather than an empty string.
            SelectedItem = custompicker.SelectedItem?.ToString();
        }
    }
}
