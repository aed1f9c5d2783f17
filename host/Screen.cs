// The phone's part on this machine: the screen, read as a renderer would draw it and written as
// lines of text. The Shell's current page (or its flyout when open), then each popup on top. Each
// line keeps its element, what a tap on it runs and what "set" changes. Views a renderer builds
// from templates (list rows, flyout rows, cards) are built here too, and kept, as a renderer keeps them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Clustering;

namespace Norrerex.Sit.Mobile.Host
{
    /// <summary>
    /// One printed row of a read screen. Add fills every field, and Tap and Set stay null when the
    /// row has no element.
    /// </summary>
    public sealed class Line
    {
        public string Text;          // what the screen shows
        public string Bullet;        // "- " or "[card 1/2] " on a row's first line, "  " on its other lines
        /// <summary>
        /// Add stores one less than the walk's nesting and never goes below zero. A row's own
        /// content sits at 0 and a row inside a row sits at 1.
        /// </summary>
        public int Depth;
        public int Layer;            // 0 the page or flyout, 1.. the popups from the bottom
        public Element Element;
        public Action Tap;
        public Action<string> Set;

        /// <summary>
        /// Two spaces for each level, then the bullet. Depth 1, bullet "- " and text "Save" print
        /// as "  - Save".
        /// </summary>
        public override string ToString() => new string(' ', 2 * Depth) + Bullet + Text;
    }

    /// <summary>
    /// Each Read makes fresh instances, because the walk keeps its nesting, popup layer and pending
    /// bullet in fields that are never reset.
    /// </summary>
    public sealed class Screen
    {
        /// <summary>
        /// Views built from templates, held per owner (items view or shell) under the item, or
        /// under the template when there is no item. Later reads reuse the same view objects and
        /// their state, and entries go when the owner is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<BindableObject, Dictionary<object, View>> Built =
            new ConditionalWeakTable<BindableObject, Dictionary<object, View>>();

        /// <summary>
        /// In walk order: the Shell's header line, the page or the flyout, then each popup from the
        /// bottom up.
        /// </summary>
        public readonly List<Line> Lines = new List<Line>();
        private int _depth, _layer;
        /// <summary>
        /// The bullet waiting for the next Add. Add clears it, so only a row's first line gets it.
        /// </summary>
        private string _bullet;

        /// <summary>Reads the screen (on the UI loop), after laying out the page and popups at the phone's size.</summary>
        public static Screen Read()
        {
            // This pass sets IsPlatformEnabled and builds the templated views, so the layout below
            // includes them. Its lines are thrown away.
            new Screen().Walk();                    // a first pass makes every element a rendered one
            // Each page is laid out at the full screen size, so after Rotate a 400x800 phone lays
            // out at 800x400.
            foreach (var page in Pages()) page.Layout(new Rectangle(Point.Zero, Phone.ScreenSize));
            var screen = new Screen();
            screen.Walk();
            return screen;
        }

        /// <summary>
        /// The Shell comes before its current page, so the page's layout follows the Shell's.
        /// Popups come last, bottom first.
        /// </summary>
        private static IEnumerable<Page> Pages()
        {
            if (Shell.Current is Shell shell)
            {
                yield return shell;
                if (shell.CurrentPage != null) yield return shell.CurrentPage;
            }
            foreach (var popup in PopupNavigation.Instance.PopupStack) yield return popup;
        }

        private void Walk()
        {
            if (Shell.Current is Shell shell)
            {
                // What the Shell renderer does for the current item: the page is made from its template.
                if (shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content && content.Page == null)
                    content.GetOrCreateContent();
                var page = shell.CurrentPage;
                // The header is added even when there is no page, for example "=== Home ===
                // //main/home | portrait | online | gps on". A page without a Title shows its type
                // name.
                Add($"=== {page?.Title ?? page?.GetType().Name} === {shell.CurrentState?.Location} | {(Phone.Landscape ? "landscape" : "portrait")}"
                    + $" | {(Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.None ? "offline" : "online")}"
                    + $" | gps {(Xamarin.Essentials.Geolocation.GpsEnabled ? "on" : "off")}", page);
                // An open flyout replaces the page's content, and the popups are still listed
                // after it.
                if (shell.FlyoutIsPresented) Flyout(shell);
                else if (page != null) Visit(page);
            }
            foreach (var popup in PopupNavigation.Instance.PopupStack)
            {
                // The layer is raised before the popup's header, so the first popup and all of its
                // rows are layer 1.
                _layer++;
                Add($"--- popup {popup.GetType().Name} ---", popup);
                Visit(popup);
            }
        }

        private void Flyout(Shell shell)
        {
            var controller = (IShellController)shell;
            // Added with no element, so this line has neither a tap nor a setter.
            Add("menu:", null);
            if (controller.FlyoutHeader != null) Visit(controller.FlyoutHeader);
            foreach (var element in controller.GenerateFlyoutGrouping().SelectMany(group => group))
            {
                // The row is built from the item's flyout template, keyed by the item under the
                // Shell, so later reads reuse it.
                var row = Build(shell, element, controller.GetFlyoutItemDataTemplate(element), element, shell);
                Touch.RowTaps.AddOrUpdate(row, () => controller.OnFlyoutItemSelected(element));
                Item(row, "- ");
            }
        }

        /// <summary>
        /// Hidden or fully transparent elements are skipped with all their children. Controls
        /// return after their own line, while pages and layouts go on to their logical children.
        /// </summary>
        private void Visit(Element e)
        {
            if (e is VisualElement visual)
            {
                // This is set before the visibility check, so hidden elements are marked too.
                visual.IsPlatformEnabled = true;
                if (!visual.IsVisible || visual.Opacity <= 0) return;
            }
            // A view with a ClassId gets an extra "[id]" line before its own content, with a tap
            // that Touch.Within gives.
            if (e is View view && !string.IsNullOrEmpty(view.ClassId))
                Add($"[{view.ClassId}]", e, Touch.Within(e));
            switch (e)
            {
                case Page page:
                    // A toolbar item shows its text, or its icon's source when the text is empty.
                    // Its tap activates the item as a press would.
                    foreach (var tool in page.ToolbarItems)
                        Add($"[{(string.IsNullOrEmpty(tool.Text) ? Source(tool.IconImageSource) : tool.Text)}]", page, ((IMenuItemController)tool).Activate);
                    break;
                // An empty red frame is a badge (the mail button's unread messages).
                case Frame badge when badge.Content == null && badge.BackgroundColor == Color.Red: Add("(red dot)", badge); return;
                // The tap clicks the map at the camera's target, or at the default position when
                // the camera is not placed.
                case Map map: Add(MapText(map), map, () => map.SendMapClicked(map.CameraPosition?.Target ?? default)); return;
                // The app draws what is on (a chosen filter, a map type) in its ActiveColor.
                case Label label:
                    // The null-coalescing operator binds looser than +, so " (active)" is only
                    // added to plain text and never to an icon's name.
                    Add(Icon(label) ?? (label.FormattedText?.ToString() ?? label.Text) + (label.TextColor == Configs.Constantes.ActiveColor ? " (active)" : ""), label);
                    return;
                // A button is named by its glyph code when its text is all icon glyphs, else by
                // its image when the text is empty, else by its text.
                case Button button: Add($"[{Glyphs(button.Text) ?? (string.IsNullOrEmpty(button.Text) ? Source(button.ImageSource) : button.Text)}]", button); return;
                case ImageButton image: Add($"[{Source(image.Source)}]", image); return;
                case Switch toggle: Add($"switch {(toggle.IsToggled ? "on" : "off")}", toggle); return;
                case CheckBox box: Add($"checkbox {(box.IsChecked ? "checked" : "unchecked")}", box); return;
                case Picker picker:
                    // With Title "Type", items A and B and nothing chosen, this reads "Type: -
                    // (choices: A, B)".
                    Add($"{(string.IsNullOrEmpty(picker.Title) ? "" : picker.Title + ": ")}{(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "-")} (choices: {string.Join(", ", picker.Items)})", picker);
                    return;
                // The colon is escaped for the TimeSpan format, so 9 hours 5 minutes shows as
                // "time 09:05".
                case TimePicker time: Add($"time {time.Time:hh\\:mm}", time); return;
                case DatePicker date: Add($"date {date.Date:yyyy-MM-dd}", date); return;
                case InputView input: Add($"{(input as Entry)?.Placeholder ?? (input as SearchBar)?.Placeholder}: \"{input.Text}\"", input); return;
                case WebView web: Add($"web page {Source(web.Source)}", web); return;
                case Image image:
                    // Only URI images, or images that make up all of a tappable frame, give a
                    // line. Any other image shows nothing.
                    if (image.Source is UriImageSource) Add($"image {Source(image.Source)}", image);
                    else if (AllOfTappedFrame(image)) Add($"[{Source(image.Source)}]", image);
                    return;
                case ActivityIndicator busy: if (busy.IsRunning) Add("(loading...)", busy); return;
                // Collections print their own rows, so their children are not walked again below.
                case ItemsView items: Items(items); return;
                case ListView list: List(list); return;
                case TableView table: Table(table); return;
            }
            foreach (var child in ((IElementController)e).LogicalChildren.ToList()) Visit(child);
        }

        private void Items(ItemsView items)
        {
            // A null ItemsSource counts as empty, so the empty view is shown.
            var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items is StructuredItemsView structured) Extra(items, structured.Header, structured.HeaderTemplate);
            if (source.Count == 0) Extra(items, items.EmptyView, items.EmptyViewTemplate);
            var grouped = (items as GroupableItemsView)?.IsGrouped == true;
            for (var i = 0; i < source.Count; i++)
            {
                if (grouped)
                {
                    Extra(items, source[i], ((GroupableItemsView)items).GroupHeaderTemplate);
                    // Each group is itself enumerated, and its header is built from the group
                    // object.
                    foreach (var inner in (IEnumerable)source[i]) Row(items, inner, "- ");
                }
                else Row(items, source[i], items is CarouselView carousel
                    ? $"[card {i + 1}/{source.Count}{(carousel.Position == i ? ", shown" : "")}] " : "- ");
            }
            if (items is StructuredItemsView footed) Extra(items, footed.Footer, footed.FooterTemplate);
        }

        // A header, footer, group header or empty view: a view, a template for the value, or text.
        private void Extra(ItemsView items, object value, DataTemplate template)
        {
            // With a template, the key is the value, or the template itself when the value is
            // null. A view without a parent is attached to the items view. Any other
            // non-collection value, strings included, prints as text.
            if (template != null) Visit(Build(items, value ?? template, template, value, items));
            else if (value is View view) { if (view.Parent == null) view.Parent = items; Visit(view); }
            else if (value != null && !(value is IEnumerable && !(value is string))) Add(value.ToString(), items);
        }

        private void Row(ItemsView items, object item, string bullet)
        {
            // With no template the row is the item's text. A null item gives empty text, which Add
            // drops.
            if (items.ItemTemplate == null) { _bullet = bullet; Add(item?.ToString(), items); return; }
            var row = Build(items, item, items.ItemTemplate, item, items);
            if (items is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None)
                Touch.RowTaps.AddOrUpdate(row, () =>
                {
                    // In Single mode the tap sets SelectedItem. In Multiple mode it toggles:
                    // Remove returns false when the item is absent, and then it is added.
                    if (selectable.SelectionMode == SelectionMode.Single) selectable.SelectedItem = item;
                    else if (!selectable.SelectedItems.Remove(item)) selectable.SelectedItems.Add(item);
                });
            Item(row, bullet);
        }

        private void List(ListView list)
        {
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (var i = 0; i < cells.Count; i++)
            {
                // A copy per pass: a lambda capturing the loop variable would see its final value,
                // the count, on every tap.
                var index = i;
                Touch.RowTaps.AddOrUpdate(cells[i], () => list.NotifyRowTapped(index, cells[index]));
                Item(cells[i], "- ");
            }
        }

        private void Table(TableView table)
        {
            foreach (var section in table.Root)
            {
                if (!string.IsNullOrEmpty(section.Title)) Add($"{section.Title}:", table);
                // Table cells get no tap of their own, only what Add takes from the cell element.
                foreach (var cell in section) Item(cell, "- ");
            }
        }

        private void Cell(Cell cell)
        {
            switch (cell)
            {
                // ImageCell derives from TextCell, so it prints as text. Any other cell type
                // prints nothing.
                case ViewCell viewCell: if (viewCell.View != null) Visit(viewCell.View); break;
                case SwitchCell toggle: Add($"{toggle.Text}: switch {(toggle.On ? "on" : "off")}", cell); break;
                case EntryCell entry: Add($"{entry.Label}: \"{entry.Text}\"", cell); break;
                case TextCell text: Add(string.IsNullOrEmpty(text.Detail) ? text.Text : $"{text.Text} - {text.Detail}", cell); break;
            }
        }

        // One row: its first line gets the bullet, the others are indented under it.
        private void Item(Element row, string bullet)
        {
            // The first Add inside the row takes the bullet, and later lines get "  " because the
            // depth is above zero. Clearing afterwards keeps a row that printed nothing from
            // passing its bullet to the next line.
            _bullet = bullet;
            _depth++;
            if (row is Cell cell) Cell(cell); else Visit(row);
            _depth--;
            _bullet = null;
        }

        private static View Build(BindableObject owner, object key, DataTemplate template, object context, Element parent)
        {
            var views = Built.GetOrCreateValue(owner);
            // Null items under one owner all share the one view keyed by the template.
            key ??= template;
            if (views.TryGetValue(key, out var view)) return view;
            // The selector is asked only on the first build, so the template it chose stays with
            // the cached view.
            if (template is DataTemplateSelector selector) template = selector.SelectTemplate(context, parent);
            view = (View)template.CreateContent();
            view.BindingContext = context;
            view.Parent = parent;
            return views[key] = view;
        }

        private void Add(string text, Element element, Action tap = null)
        {
            // Icon-font glyphs (Font Awesome's private-use characters) show nothing readable: dropped.
            text = new string((text ?? "").Where(c => c < '\uE000' || c > '\uF8FF').ToArray()).Trim();
            if (text.Length == 0) return;
            Lines.Add(new Line
            {
                Text = text, Bullet = _bullet ?? (_depth > 0 ? "  " : ""), Depth = Math.Max(_depth - 1, 0), Layer = _layer,
                Element = element, Tap = tap ?? (element == null ? null : Touch.Of(element)),
                Set = element == null ? null : Touch.Setter(element),
            });
            _bullet = null;
        }

        private static string MapText(Map map)
        {
            var camera = map.CameraPosition;
            // At most 20 pins are listed, numbered from 1, and ", ..." follows when there are
            // more.
            var pins = string.Join(", ", map.Pins.Take(20).Select((pin, i) => $"{i + 1} {PinName(pin)}"));
            var clusters = (map as ClusteredMap)?.Clusters ?? new List<IReadOnlyList<Pin>>();
            return $"map ({map.MapType}): {map.Pins.Count} pins{(clusters.Count > 0 ? $" ({clusters.Sum(c => c.Count)} of them in {clusters.Count} cluster(s))" : "")}, "
                   + $"{map.Polylines.Count} lines, {map.Circles.Count} circles{(map.IsTrafficEnabled ? ", traffic" : "")}{(map.MyLocationEnabled ? ", my location" : "")}; camera "
                   + (camera == null ? "not placed" : FormattableString.Invariant($"{camera.Target.Latitude:0.####},{camera.Target.Longitude:0.####} zoom {camera.Zoom:0.#}"))
                   + (map.Pins.Count > 0 ? $"; pins: {pins}{(map.Pins.Count > 20 ? ", ..." : "")}" : "");
        }

        // An icon-font glyph that takes touches itself, or is all its tappable frame shows (or one of
        // the glyphs stacked there, such as the detail card's star), is named by its code ("[icon f00d]").
        private static string Icon(Label label) =>
            (label.GestureRecognizers.Count > 0 || label.Parent is View frame && frame.GestureRecognizers.Count > 0 && string.IsNullOrEmpty(frame.ClassId)
            && ((IElementController)frame).LogicalChildren.All(c => c is Label l && Glyphs(l.Text) != null)) && Glyphs(label.Text) is string icon ? $"[{icon}]" : null;

        // An image that is all its tappable frame shows (a theme button's picture) is named by its file ("[camera.png]").
        private static bool AllOfTappedFrame(Element image)
        {
            // The climb goes through ancestors that each hold exactly one child. The first Frame
            // with a gesture recognizer decides: it is true only when the Frame has no ClassId,
            // since a ClassId already gives the frame its own "[id]" line.
            for (var e = image.Parent; e is View view && ((IElementController)e).LogicalChildren.Count == 1; e = e.Parent)
                if (e is Frame && view.GestureRecognizers.Count > 0) return string.IsNullOrEmpty(view.ClassId);
            return false;
        }

        private static string Glyphs(string text) => !string.IsNullOrEmpty(text) && text.All(c => c >= '\uE000' && c <= '\uF8FF')
            ? "icon " + string.Join(" ", text.Select(c => ((int)c).ToString("x"))) : null;

        /// <summary>
        /// A pin with an empty label is named by its address.
        /// </summary>
        public static string PinName(Pin pin) => string.IsNullOrEmpty(pin.Label) ? pin.Address : pin.Label;

        /// <summary>
        /// HTML tags become spaces and the ends are trimmed, so "&lt;b&gt;Hi&lt;/b&gt;" reads
        /// "(html) Hi".
        /// </summary>
        private static string Source(object source) => source switch
        {
            FileImageSource file => file.File,
            FontImageSource font => Glyphs(font.Glyph) ?? font.Glyph,
            UriImageSource uri => uri.Uri?.ToString(),
            UrlWebViewSource url => url.Url,
            HtmlWebViewSource html => "(html) " + System.Text.RegularExpressions.Regex.Replace(html.Html ?? "", "<[^>]*>", " ").Trim(),
            _ => source?.ToString(),
        };
    }
}
