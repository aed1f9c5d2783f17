// The detail cards of the stand-in server: finds the record behind "{type}/{id}" (as the app's pins,
// lines, warnings and pushes name them) and writes the XAML of a ContentView that the app loads
// with LoadFromXaml: its texts as Labels, a StarControl for a camera, a DetailGpsControl when it
// has a position.
using System.Globalization;
using System.Xml.Linq;
using Norrerex.Sit.Mobile.Commun.Constantes;

namespace Norrerex.Sit.Mobile.Server;

public sealed record DetailCard(string Title, List<string> Lines, double? Lat = null, double? Lon = null,
    CameraRecord Camera = null, string Link = null);

public static class Detail
{
    private static readonly XNamespace Forms = "http://xamarin.com/schemas/2014/forms";
    private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";
    private static readonly XNamespace Controls = "clr-namespace:Norrerex.Sit.Mobile.Controls.Detail;assembly=Norrerex.Sit.Mobile";

    /// <summary>The record named by type and id, or null.</summary>
    public static DetailCard Find(Data data, string type, string id, string lang)
    {
        bool Is(string t) => string.Equals(type, t, StringComparison.OrdinalIgnoreCase);
        bool Same(int n) => id == n.ToString(CultureInfo.InvariantCulture);

        if (Is(CameraConstantes.TypePicto) && data.Cameras.FirstOrDefault(c => Same(c.Id)) is { } camera)
            return new DetailCard(camera.Name.In(lang), Lines(camera.Description.In(lang)), camera.Lat, camera.Lon, camera);

        if (data.Pictos.FirstOrDefault(p => Is(p.Type) && p.Id == id) is { } picto)
            return new DetailCard(picto.Title.In(lang), Lines(picto.Description.In(lang)), picto.Lat, picto.Lon);

        // An event's picto names its own type; its road section is named by the standard event type.
        if (data.Events.FirstOrDefault(e => Same(e.Id) && (Is(e.Type) || Is(EvenementConstantes.TypePicto))) is { } ev)
            return new DetailCard(ev.Title.In(lang), Lines(ev.Description.In(lang),
                Say(lang, "Depuis le ", "Since ") + Date(ev.Start, lang),
                ev.End == null ? null : Say(lang, "Fin prévue : ", "Expected end: ") + Date(ev.End, lang)), ev.Lat, ev.Lon);

        if (data.Lines.FirstOrDefault(l => Is(l.Category) && Same(l.Id)) is { } line)
            return new DetailCard(line.Title.In(lang), Lines(line.Description.In(lang)));

        if (Is(AvertissementConstantes.TypePicto) && data.Warnings.FirstOrDefault(w => Same(w.Id)) is { } warning)
            return new DetailCard(warning.Title.In(lang), Lines(warning.Description.In(lang),
                Say(lang, "Diffusé le ", "Issued on ") + Date(warning.Start, lang)),
                warning.Lat, warning.Lon, Link: warning.Link?.In(lang));

        return null;
    }

    public static string Xaml(DetailCard card, string lang)
    {
        var header = new XElement(Forms + "StackLayout", new XAttribute("Orientation", "Horizontal"),
            Label(card.Title, 18, bold: true, "PrimaryTextColor", new XAttribute("HorizontalOptions", "StartAndExpand")));
        if (card.Camera is { } camera)
            header.Add(new XElement(Controls + "StarControl",
                new XAttribute("CameraId", camera.Id.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("CameraName", Literal(camera.Name.In(lang))),
                new XAttribute("CameraImage", Literal(camera.Image ?? "")),
                new XAttribute("CameraUrl", Literal(camera.Video ?? ""))));
        if (card.Lat is { } lat && card.Lon is { } lon)
            header.Add(new XElement(Controls + "DetailGpsControl",
                new XAttribute(X + "Name", "detailGpsControl"),
                new XAttribute("Latitude", lat.ToString("R", CultureInfo.InvariantCulture)),
                new XAttribute("Longitude", lon.ToString("R", CultureInfo.InvariantCulture))));

        var body = new XElement(Forms + "StackLayout", new XAttribute("Padding", "15"), new XAttribute("Spacing", "8"), header);
        if (card.Camera?.Image is { Length: > 0 } image)
            body.Add(new XElement(Forms + "Image", new XAttribute("Source", Literal(image)),
                new XAttribute("Aspect", "AspectFit"), new XAttribute("HeightRequest", "180")));
        foreach (var line in card.Lines)
            body.Add(Label(line, 14, bold: false, "SecondaryTextColor"));
        if (card.Link is { Length: > 0 } link)
            body.Add(new XElement(Forms + "Button", new XAttribute("Text", Say(lang, "Plus d'information", "More information")),
                new XAttribute("Command", "{Binding OpenUrlCommand}"), new XAttribute("CommandParameter", Literal(link))));

        return new XElement(Forms + "ContentView",
            new XAttribute("xmlns", Forms.NamespaceName),
            new XAttribute(XNamespace.Xmlns + "x", X.NamespaceName),
            new XAttribute(XNamespace.Xmlns + "detail", Controls.NamespaceName),
            body).ToString();
    }

    public static string Say(string lang, string fr, string en) => lang == "en" ? en : fr;

    /// <summary>A date as the app shows it: local time, in the language's Canadian culture.</summary>
    public static string Date(string when, string lang) => Data.When(when).ToLocalTime().ToString(
        lang == "en" ? "MMMM d, yyyy h:mm tt" : "d MMMM yyyy HH:mm",
        CultureInfo.GetCultureInfo(lang == "en" ? "en-CA" : "fr-CA"));

    private static List<string> Lines(params string[] lines) => lines.Where(l => !string.IsNullOrEmpty(l)).ToList();

    private static XElement Label(string text, int size, bool bold, string colorKey, params object[] more) =>
        new(Forms + "Label", new XAttribute("Text", Literal(text)), new XAttribute("FontSize", size),
            bold ? new XAttribute("FontAttributes", "Bold") : null,
            new XAttribute("TextColor", "{DynamicResource " + colorKey + "}"),
            new XAttribute("LineBreakMode", "WordWrap"), more);

    /// <summary>XAML reads a value starting with '{' as markup; "{}" keeps it as text.</summary>
    private static string Literal(string value) => value.StartsWith('{') ? "{}" + value : value;
}
