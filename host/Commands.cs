// The phone's part on this machine: the commands a person types, one a line, acting as a finger and
// the phone's settings would. Each runs on the UI loop; then the host waits for the app to settle and
// prints the screen. Words with spaces go in double quotes ("tap \"Contact us\"").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Hubs.Client;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps.Clustering;
using Map = Xamarin.Forms.GoogleMaps.Map;

namespace Norrerex.Sit.Mobile.Host
{
    public sealed class Commands
    {
        public const string Help =
            "commands: menu | go ROUTE | tap TEXT | set TEXT VALUE | back | pin LABEL|N|line N|cluster N | rotate | offline | online | "
            + "gps on|off | permission granted|denied|never|unasked | location LAT LON | push TITLE BODY TYPE ID (- for none) | sleep | resume | quit | (empty line: show again)";

        private readonly Application _app;

        public Commands(Application app) => _app = app;

        /// <summary>Runs one command line and prints the screen; false when the command was quit.</summary>
        public bool Execute(string line)
        {
            var words = Regex.Matches(line ?? "", "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
            var name = words.FirstOrDefault()?.ToLowerInvariant() ?? "";
            var rest = string.Join(" ", words.Skip(1));
            if (name == "quit" || name == "exit") return false;
            try
            {
                var task = UiLoop.Run(() => Run(name, words.Skip(1).ToList(), rest));
                UiLoop.Settle();
                if (task.IsFaulted) Console.WriteLine($"[host] {name} failed: {task.Exception.GetBaseException().Message}");
            }
            catch (Exception e) when (!(e is OutOfMemoryException))
            {
                Console.WriteLine($"[host] {e.Message}");
            }
            Show();
            return true;
        }

        /// <summary>Prints the screen. A first read lets pages that are new on screen be made and load, as a renderer would.</summary>
        public static void Show()
        {
            UiLoop.Run(Screen.Read);
            UiLoop.Settle();
            foreach (var line in UiLoop.Run(Screen.Read).Lines) Console.WriteLine(line);
        }

        private Task Run(string name, List<string> args, string rest)
        {
            var shell = Shell.Current;
            switch (name)
            {
                case "": return Task.CompletedTask;
                case "help": Console.WriteLine(Help); return Task.CompletedTask;
                case "menu": shell.FlyoutIsPresented = true; return Task.CompletedTask;
                case "go": return Go(shell, rest);
                case "tap": return TapOn(rest);
                case "set":
                    if (args.Count < 2) throw new ArgumentException("set TEXT VALUE");
                    var control = Find(string.Join(" ", args.SkipLast(1)), settable: true);
                    Reachable(control);
                    control.Set(args.Last());
                    return Task.CompletedTask;
                case "back": return Back(shell);
                case "pin": return PinTap(rest);
                case "rotate": Phone.Rotate(); return Task.CompletedTask;
                case "offline": Phone.SetOnline(false); return Task.CompletedTask;
                case "online": Phone.SetOnline(true); return Task.CompletedTask;
                case "gps": Phone.SetGps(rest.Trim().ToLowerInvariant() == "on"); return Task.CompletedTask;
                case "permission": Phone.SetPermission(rest); return Task.CompletedTask;
                case "location":
                    Geolocation.CurrentLocation = new Location(Number(args, 0), Number(args, 1));
                    return Task.CompletedTask;
                case "push":
                    if (args.Count < 4) throw new ArgumentException("push TITLE BODY TYPE ID");
                    NotificationHub.Receive(new NotificationMessageReceivedEventArgs
                    {
                        Title = args[0] == "-" ? null : args[0], Body = args[1] == "-" ? null : args[1],
                        Data = new Dictionary<string, string> { [ConstantesMobile.TypeNotificationKey] = args[2], [ConstantesMobile.IdNotificationKey] = args[3] },
                    });
                    return Task.CompletedTask;
                case "sleep": _app.SendSleep(); return Task.CompletedTask;
                case "resume": _app.SendResume(); return Task.CompletedTask;
                default: throw new ArgumentException($"unknown command \"{name}\"; {Help}");
            }
        }

        // A route as given ("Settings", "//Map", ".."), opened as a link would open it, over the menu;
        // a bare name that is no pushable route is tried as a Shell item.
        private static async Task Go(Shell shell, string route)
        {
            shell.FlyoutIsPresented = false;
            try { await shell.GoToAsync(route); }
            catch (Exception) when (!route.StartsWith("/") && !route.StartsWith(".")) { await shell.GoToAsync("//" + route); }
        }

        private static Task TapOn(string text)
        {
            if (text.Equals("outside", StringComparison.OrdinalIgnoreCase) && PopupNavigation.Instance.PopupStack.LastOrDefault() is PopupPage top)
                return top.SendBackgroundClick();
            var line = Find(text, settable: false);
            if (line.Tap == null) Console.WriteLine($"[host] \"{line.Text}\" takes no touch: nothing happens");
            else line.Tap();
            return Task.CompletedTask;
        }

        // The back arrow (or the phone's back key): the top popup, the open menu, the page's back behaviour, the Shell.
        private async Task Back(Shell shell)
        {
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top != null)
            {
                if (!top.SendBackButtonPressed()) await PopupNavigation.Instance.RemovePageAsync(top);
            }
            else if (shell.FlyoutIsPresented) shell.FlyoutIsPresented = false;
            else if (shell.CurrentPage != null && Shell.GetBackButtonBehavior(shell.CurrentPage) is BackButtonBehavior behavior
                     && behavior.Command != null && shell.Navigation.NavigationStack.Count > 1)
                behavior.Command.Execute(behavior.CommandParameter);
            else if (!shell.SendBackButtonPressed())
            {
                Console.WriteLine("[phone] back on the first page: the app goes to the background (sleep; \"resume\" brings it back)");
                _app.SendSleep();
            }
        }

        private static Task PinTap(string which)
        {
            var map = Screen.Read().Lines.Select(l => l.Element).OfType<Map>().FirstOrDefault()
                      ?? throw new ArgumentException("no map on the screen");
            var pins = map.Pins.ToList();
            // "pin line N" and "pin cluster N" touch the Nth line or cluster marker, as a renderer would.
            var parts = which.Split(' ');
            if (parts.Length == 2 && int.TryParse(parts[1], out var k) && k >= 1)
            {
                if (parts[0] == "line" && k <= map.Polylines.Count) { map.Polylines[k - 1].SendClicked(); return Task.CompletedTask; }
                if (parts[0] == "cluster" && map is ClusteredMap clustered && k <= clustered.Clusters.Count) { clustered.SendClusterClicked(clustered.Clusters[k - 1]); return Task.CompletedTask; }
            }
            var pin = int.TryParse(which, out var n) && n >= 1 && n <= pins.Count ? pins[n - 1]
                : pins.FirstOrDefault(p => string.Equals(Screen.PinName(p), which, StringComparison.OrdinalIgnoreCase))
                  ?? pins.FirstOrDefault(p => Screen.PinName(p)?.IndexOf(which, StringComparison.OrdinalIgnoreCase) >= 0)
                  ?? throw new ArgumentException($"no pin \"{which}\"");
            map.SendPinClicked(pin);
            return Task.CompletedTask;
        }

        // The line showing the text, on the top layer that takes touches: exact before prefix before
        // contains, one with the wanted action first. For "set", a label finds the control beside it.
        private static Line Find(string text, bool settable)
        {
            var lines = Screen.Read().Lines;
            var wanted = Norm(text);
            foreach (var layer in lines.Select(l => l.Layer).Distinct().OrderByDescending(l => l))
            {
                var match = lines.Where(l => l.Layer == layer && !l.Text.StartsWith("===") && !l.Text.StartsWith("---"))
                    .Select(l => (line: l, kind: Norm(l.Text) == wanted ? 0 : Norm(l.Text).StartsWith(wanted) ? 1 : Norm(l.Text).Contains(wanted) ? 2 : 9))
                    .Where(m => m.kind < 9)
                    .OrderBy(m => m.kind * 2 + ((settable ? m.line.Set != null : m.line.Tap != null) ? 0 : 1))
                    .Select(m => m.line).FirstOrDefault();
                if (match != null && settable && match.Set == null)
                    match = lines.Skip(lines.IndexOf(match) + 1).FirstOrDefault(l => l.Set != null && Near(match.Element, l.Element)) ?? match;
                if (match != null && (!settable || match.Set != null)) return match;
                if (match != null) throw new ArgumentException($"\"{match.Text}\" holds nothing to set");
                var popup = lines.First(l => l.Layer == layer).Element as PopupPage;
                if (layer > 0 && popup?.BackgroundInputTransparent != true)   // what lies beneath is covered
                    throw new ArgumentException($"the popup {popup?.GetType().Name} shows no \"{text}\" and covers what lies beneath");
            }
            throw new ArgumentException($"nothing on the screen shows \"{text}\"");
        }

        // A finger changes no control that is disabled, nor one that is input-transparent: the touch goes
        // to what holds it (a row whose tap command changes the model), which "tap" reaches.
        private static void Reachable(Line control)
        {
            if (control.Element is VisualElement { IsEnabled: false })
                throw new ArgumentException($"\"{control.Text}\" is disabled: it takes no touch");
            if (!Touch.Transparent(control.Element)) return;
            var taker = Touch.Taker(control.Element);
            var shown = taker == null ? null : Screen.Read().Lines.FirstOrDefault(l => l.Tap != null && Holds(taker, l.Element));
            throw new ArgumentException($"\"{control.Text}\" is input-transparent: a touch there goes "
                                        + (shown == null ? "to nothing that takes it" : $"to what holds it: tap \"{shown.Text}\""));
        }

        private static bool Holds(Element holder, Element element)
        {
            for (var e = element; e != null; e = e.Parent)
                if (e == holder) return true;
            return false;
        }

        private static bool Near(Element label, Element control)
        {
            var up = label?.Parent;
            for (var i = 0; i < 3 && up != null; i++, up = up.Parent)
                if (Holds(up, control)) return true;
            return false;
        }

        private static string Norm(string text) => text.Trim().Trim('[', ']').Trim().ToLowerInvariant();

        private static double Number(List<string> args, int i) =>
            args.Count > i ? double.Parse(args[i], CultureInfo.InvariantCulture) : throw new ArgumentException("location LAT LON");
    }
}
