// The phone's part on this machine: what a finger does. A tap on an element runs what the first
// element that takes touches, from it up to its page, runs (an input-transparent one passes the touch
// on): a button's click, a switch's toggle, a tap gesture (XamEffects' Commands.Tap is one), a cell's
// tap, a list row's selection, a flyout row.
// "set" changes what a picker, time picker, entry or switch holds, as the phone's own editor would.
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Norrerex.Sit.Mobile.Host
{
    internal static class Touch
    {
        /// <summary>What a tap on a row built from a template does when nothing inside it takes the tap.</summary>
        public static readonly ConditionalWeakTable<Element, Action> RowTaps = new ConditionalWeakTable<Element, Action>();

        /// <summary>The action of the element or of its nearest ancestor that takes touches, up to its page.</summary>
        public static Action Of(Element element) => Reach(element).action;

        /// <summary>
        /// What a touch on the element reaches: the element or its nearest ancestor that takes touches and is
        /// not input-transparent (the touch goes through it to what holds it); null when disabled or none.
        /// </summary>
        public static Element Taker(Element element) => Reach(element).taker;

        private static (Element taker, Action action) Reach(Element element)
        {
            for (var e = element; e != null && !(e is Page) && !(e is Shell); e = e.Parent)
            {
                if (e is VisualElement { IsEnabled: false }) return default;
                var action = Transparent(e) ? null : Own(e);
                if (action != null) return (e, action);
            }
            return default;
        }

        /// <summary>Whether touches go through the element: it is input-transparent, or inside a layout that is and cascades it.</summary>
        public static bool Transparent(Element element)
        {
            if (element is VisualElement { InputTransparent: true }) return true;
            for (var e = element.Parent; e != null && !(e is Page); e = e.Parent)
                if (e is Layout { InputTransparent: true, CascadeInputTransparent: true }) return true;
            return false;
        }

        /// <summary>The first action inside the element (for a control named by its ClassId, such as a map button).</summary>
        public static Action Within(Element element)
        {
            var own = element is VisualElement { IsEnabled: false } ? null : Own(element);
            return own ?? ((IElementController)element).LogicalChildren.Select(Within).FirstOrDefault(a => a != null);
        }

        private static Action Own(Element e)
        {
            switch (e)
            {
                case Button button: return button.SendClicked;
                case ImageButton imageButton: return imageButton.SendClicked;
                case Switch toggle: return () => toggle.IsToggled = !toggle.IsToggled;
                case CheckBox box: return () => box.IsChecked = !box.IsChecked;
                case SwitchCell cell: return () => cell.On = !cell.On;
                case Cell cell when cell.Parent is TableView table: return () => ((ITableViewController)table).Model.RowSelected(cell);
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    return () =>
                    {
                        foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                            tap.SendTapped(view);
                    };
                default: return RowTaps.TryGetValue(e, out var row) ? row : null;
            }
        }

        /// <summary>How "set" changes the element, or null when it holds nothing to set.</summary>
        public static Action<string> Setter(Element e)
        {
            switch (e)
            {
                case Picker picker:
                    return value =>
                    {
                        var items = picker.Items.ToList();
                        var index = items.FindIndex(item => string.Equals(item, value, StringComparison.OrdinalIgnoreCase));
                        if (index < 0) index = items.FindIndex(item => item.StartsWith(value, StringComparison.OrdinalIgnoreCase));
                        if (index < 0) throw new ArgumentException($"no choice \"{value}\" (choices: {string.Join(", ", picker.Items)})");
                        picker.SelectedIndex = index;
                    };
                case TimePicker time: return value => time.Time = TimeSpan.Parse(value, CultureInfo.InvariantCulture);
                case DatePicker date: return value => date.Date = DateTime.Parse(value, CultureInfo.InvariantCulture);
                case Entry entry: return value => { entry.Text = value; entry.SendCompleted(); };
                case SearchBar search: return value => { search.Text = value; search.OnSearchButtonPressed(); };
                case InputView input: return value => input.Text = value;
                case Switch toggle: return value => toggle.IsToggled = On(value);
                case SwitchCell cell: return value => cell.On = On(value);
                case EntryCell cell: return value => cell.Text = value;
                default: return null;
            }
        }

        private static bool On(string value) => value.Trim().ToLowerInvariant() switch
        {
            "on" or "true" or "yes" or "1" => true,
            "off" or "false" or "no" or "0" => false,
            _ => throw new ArgumentException("a switch takes on or off"),
        };
    }
}
