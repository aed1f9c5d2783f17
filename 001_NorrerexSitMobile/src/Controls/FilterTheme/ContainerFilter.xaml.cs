/*
 * Lays out a bound collection of BoutonTheme items as FilterMutableButton controls in a
 * three-column grid named container, with a Loading placeholder while the collection is empty.
 * Setting ItemsSource unsubscribes from the previous collection, resets the row and column cursor,
 * subscribes to the new collection and draws the items it already holds. Each later change to the
 * collection places the item at NewStartingIndex on the main thread. _row and _column are a shared
 * cursor that every placement moves forward, so items appear in the order they are placed.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

using Norrerex.Sit.Mobile.Assets;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Controls.ApiState;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Norrerex.Sit.Mobile.Controls.FilterTheme {
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContainerFilter {
        #region PROPERTIES
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(ObservableCollection<BoutonTheme>),
                typeof(ContainerFilter), new ObservableCollection<BoutonTheme>(), BindingMode.TwoWay,
                propertyChanged: ItemsSourcePropertyChanged);

        /// <summary>
        /// Grid width. AddInContainer moves to the next row each time _column reaches a multiple of
        /// this value.
        /// </summary>
        private static readonly int _columns = 3;
        #endregion

        #region CHAMPS private
        /// <summary>
        /// _row and _column point at the next free cell and are reset to zero only by Init.
        /// </summary>
        private int _row;
        private int _column;
        #endregion

        #region CONSTRUCTEURS
        public ContainerFilter() {
            InitializeComponent();
        }
        #endregion

        #region GETTER & SETTER Properties
        public ObservableCollection<BoutonTheme> ItemsSource {
            get => (ObservableCollection<BoutonTheme>) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        /// <summary>
        /// Every new ItemsSource resets the grid counters and subscribes to that collection in place
        /// of the previous one.
        /// </summary>
        public static void ItemsSourcePropertyChanged(BindableObject bindable, object oldValue, object newValue) {
            if ( oldValue is ObservableCollection<BoutonTheme> oldSource ) {
                oldSource.CollectionChanged -= ((ContainerFilter) bindable).ButtonAdded;
            }
            ((ContainerFilter) bindable).Init();
        }
        #endregion

        #region METHODES private
        private void AddInContainer(BoutonTheme boutonTheme) {
            var item = new FilterMutableButton {
                BoutonTheme = boutonTheme
            };
            // Grid.Children.Add takes column then row. With three columns, items 0, 1, 2 fill row 0
            // and item 3 starts row 1 at column 0.
            container.Children.Add(item, _column, _row);

            // Example: after an item is placed in column 2, _column becomes 3, and 3 % 3 == 0, so
            // the cursor moves to column 0 of the next row.
            _column++;
            if ( _column % _columns == 0 ) {
                _column = 0;
                _row++;
            }
        }

        private void ButtonAdded(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // Grid children are changed on the UI thread, because the collection may raise this
            // event from another thread.
            Device.BeginInvokeOnMainThread(() => {
                //Test si premier bouton
                if ( e.NewStartingIndex == 0 ) {
                    //Enleve message chargement
                    container.Children.Clear();
                }

                // sender is the collection that raised the event, so NewStartingIndex indexes the
                // item that was just inserted.
                var list = (ObservableCollection<BoutonTheme>) sender;
                AddInContainer(list[e.NewStartingIndex]);
            });
        }

        private void Init() {
            _row = 0;
            _column = 0;

            // Subscribing before the initial draw means items added later are placed after the
            // ones drawn below.
            ItemsSource.CollectionChanged += ButtonAdded;

            ItemsSourceChanged();
        }

        private void ItemsSourceChanged() {
            // The placeholder sits in cell (0,0) without moving the cursor, so the first real
            // button also goes to (0,0), after ButtonAdded has cleared the placeholder.
            if ( ItemsSource.Count == 0 ) {
                container.Children.Add(new Loading(AppResources.LoadingTheme), 0, 0);
            }
            else {
                foreach ( var boutonTheme in ItemsSource ) {
                    AddInContainer(boutonTheme);
                }
            }
        }
        #endregion
    }
}
