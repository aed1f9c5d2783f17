// The records of the stand-in server's data file (data.json): facts about pictos, events, roads,
// regions, messages… from which Program.cs computes every answer. Texts are {"fr": …, "en": …};
// dates are ISO dates or offsets from the server's start, "now", "now-2h", "now+30d" (m, h, d).
using System.Globalization;
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Server;

public sealed class Data
{
    public List<PictoTypeRecord> PictoTypes { get; set; } = new();
    public List<PictoRecord> Pictos { get; set; } = new();
    public List<CameraRecord> Cameras { get; set; } = new();
    public List<EventRecord> Events { get; set; } = new();
    public List<LineRecord> Lines { get; set; } = new();
    public List<RoadConditionRecord> RoadConditions { get; set; } = new();
    public List<ThemeRecord> Themes { get; set; } = new();
    public List<RegionRecord> Regions { get; set; } = new();
    public List<PlaceRecord> Municipalities { get; set; } = new();
    public List<WarningRecord> Warnings { get; set; } = new();
    public List<MessageRecord> Messages { get; set; } = new();
    public List<AdRecord> Ads { get; set; } = new();
    /// <summary>Link name (Legend, Faq, UserGuide, TermeGeneral, Privacy, Copyright) → url per language.</summary>
    public Dictionary<string, Text> Links { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public List<AppVersionRecord> AppVersions { get; set; } = new();

    /// <summary>Relative dates count from here, so they stay the same for the whole run.</summary>
    public static readonly DateTime Start = new(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond, DateTimeKind.Utc);

    public static Data Load(string path) =>
        JsonConvert.DeserializeObject<Data>(File.ReadAllText(path)) ?? new Data();

    /// <summary>The data.json beside the project (noted at build time), else the copy beside the program.</summary>
    public static string DefaultFile()
    {
        var built = typeof(Data).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyMetadataAttribute), false)
            .Cast<System.Reflection.AssemblyMetadataAttribute>().FirstOrDefault(a => a.Key == "DataFile")?.Value;
        return built != null && File.Exists(built) ? built : Path.Combine(AppContext.BaseDirectory, "data.json");
    }

    /// <summary>Records that point at nothing: the app would wait forever for their icon or region.</summary>
    public IEnumerable<string> Problems()
    {
        var types = PictoTypes.Select(t => t.Type).ToHashSet();
        foreach (var type in Pictos.Select(p => p.Type).Concat(Events.Select(e => e.Type)).Distinct().Where(t => !types.Contains(t)))
            yield return $"type '{type}' is not among pictoTypes";
        if (Cameras.Count > 0 && !types.Contains(Commun.Constantes.CameraConstantes.TypePicto))
            yield return "cameras need the picto type 'Camera'";
        foreach (var w in Warnings.Where(w => Regions.All(r => r.Id != w.Region)))
            yield return $"warning {w.Id}: no region {w.Region}";
    }

    /// <summary>"now", "now-2d", "now+3h", "now-15m" (from the server's start) or an ISO date; UTC.</summary>
    public static DateTime When(string value)
    {
        var s = (value ?? "now").Trim();
        if (!s.StartsWith("now", StringComparison.OrdinalIgnoreCase))
            return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeLocal);
        if (s.Length == 3) return Start;
        var amount = double.Parse(s[3..^1], CultureInfo.InvariantCulture);
        return char.ToLowerInvariant(s[^1]) switch
        {
            'm' => Start.AddMinutes(amount),
            'h' => Start.AddHours(amount),
            'd' => Start.AddDays(amount),
            _ => throw new FormatException($"Unknown date offset '{value}' (use m, h or d)."),
        };
    }

    public static bool InForce(string start, string end) =>
        When(start) <= DateTime.UtcNow && (end == null || DateTime.UtcNow < When(end));
}

/// <summary>A text in French and English; another language falls back to French.</summary>
public sealed class Text : Dictionary<string, string>
{
    public Text() : base(StringComparer.OrdinalIgnoreCase) { }
}

public static class TextExtensions
{
    /// <summary>The text in that language (French when missing, "" for no text).</summary>
    public static string In(this Text text, string lang) =>
        text == null ? "" : text.TryGetValue(lang, out var s) || text.TryGetValue("fr", out s) ? s : text.Values.FirstOrDefault() ?? "";
}

public sealed class PictoTypeRecord
{
    public string Type { get; set; }
    public string Category { get; set; }
    public bool Refreshable { get; set; }
    /// <summary>Colour of its placeholder image, "R,G,B".</summary>
    public string Color { get; set; }
}

public sealed class PictoRecord
{
    public string Id { get; set; }
    public string Type { get; set; }
    public double Lat { get; set; }
    public double Lon { get; set; }
    public Text Title { get; set; }
    public Text Description { get; set; }
}

public sealed class CameraRecord
{
    public int Id { get; set; }
    public Text Name { get; set; }
    public double Lat { get; set; }
    public double Lon { get; set; }
    public string Image { get; set; }
    public string Video { get; set; }
    public bool IsVideo { get; set; }
    public Text Description { get; set; }
}

public sealed class EventRecord
{
    public int Id { get; set; }
    /// <summary>A picto type; its category is the filter category the event is listed under.</summary>
    public string Type { get; set; }
    public string Start { get; set; }
    public string End { get; set; }
    /// <summary>False: its road section is drawn only when its picto is touched.</summary>
    public bool Visible { get; set; } = true;
    public double Lat { get; set; }
    public double Lon { get; set; }
    public List<double[]> Points { get; set; } = new();
    public string Color { get; set; } = "230,120,0";
    public Text Title { get; set; }
    public Text Description { get; set; }
}

public sealed class LineRecord
{
    public int Id { get; set; }
    public string Category { get; set; }
    public List<double[]> Points { get; set; } = new();
    /// <summary>The line's own colour, "R,G,B[,x,width%]".</summary>
    public string Color { get; set; } = "128,128,128";
    /// <summary>Its colour now (the road's condition); the own colour when absent.</summary>
    public string CurrentColor { get; set; }
    public Text Title { get; set; }
    public Text Description { get; set; }
}

public sealed class RoadConditionRecord
{
    public string Id { get; set; }
    public Text Description { get; set; }
    /// <summary>Colour of its visibility points, "R,G,B", and their opacity in percent.</summary>
    public string Color { get; set; }
    public int Alpha { get; set; } = 50;
    public List<double[]> VisibilityPoints { get; set; } = new();
}

public sealed class ThemeRecord
{
    public string Category { get; set; }
    public string Image { get; set; }
    public Text Label { get; set; }
    public bool Active { get; set; }
}

public sealed class RegionRecord
{
    public int Id { get; set; }
    public Text Name { get; set; }
    public double Lat { get; set; }
    public double Lon { get; set; }
    /// <summary>Radius in km shown when the user goes there.</summary>
    public double Zoom { get; set; }
    public List<RoadRecord> Roads { get; set; } = new();
}

public sealed class RoadRecord
{
    /// <summary>Road number; 99999 = all local roads.</summary>
    public int Id { get; set; }
    public string Type { get; set; }
}

public sealed class PlaceRecord
{
    public Text Name { get; set; }
    public double Lat { get; set; }
    public double Lon { get; set; }
    public double Zoom { get; set; }
}

public sealed class WarningRecord
{
    public int Id { get; set; }
    public int Region { get; set; }
    public string Start { get; set; }
    public string End { get; set; }
    public double? Lat { get; set; }
    public double? Lon { get; set; }
    public Text Title { get; set; }
    public Text Description { get; set; }
    public Text Link { get; set; }
}

public sealed class MessageRecord
{
    public int Id { get; set; }
    public string Date { get; set; }
    public string End { get; set; }
    public Text Text { get; set; }
}

public sealed class AdRecord
{
    public string Start { get; set; }
    public string End { get; set; }
    public Text Url { get; set; }
    public Text RedirectUrl { get; set; }
    public int Duration { get; set; }
}

public sealed class AppVersionRecord
{
    public string Os { get; set; }
    public string Current { get; set; }
    public string Minimum { get; set; }
    /// <summary>Date of the last forced purge of the app's cache.</summary>
    public string EmptyCache { get; set; }
}
