// A stand-in for the app's server, which cannot be had: a small ASP.NET Core program that answers
// every route the app calls (shared/SERVER-API.md), and only those, under the path base of the
// app's ServerUrl (default http://127.0.0.1:5080/sit). Each answer is computed, in French or
// English, from the records of one data file (data.json beside this project, or `--data PATH`);
// notification profiles that the app posts are kept in profiles.json beside that file, the last
// one for each device. While the data file cannot be read, the JSON routes answer with an error
// envelope (Unreadable). JSON is written with the app's own entities (003) and Newtonsoft.Json, so
// the names are those the app reads.
//   dotnet run --project stubs/Server -- [--urls http://127.0.0.1:5080] [--data PATH] [--pathbase /sit]
using System.Globalization;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Norrerex.Sit.Mobile.Commun.AppMobile;
using Norrerex.Sit.Mobile.Commun.Carte;
using Norrerex.Sit.Mobile.Commun.Constantes;
using Norrerex.Sit.Mobile.Commun.Enums;
using Norrerex.Sit.Mobile.Server;
using Point = Norrerex.Sit.Mobile.Commun.Carte.Point;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    builder.WebHost.UseUrls("http://127.0.0.1:5080");
var dataPath = Path.GetFullPath(builder.Configuration["data"] ?? Data.DefaultFile());
var profilesPath = Path.Combine(Path.GetDirectoryName(dataPath)!, "profiles.json");
var pathBase = "/" + (builder.Configuration["pathbase"] ?? "/sit").Trim('/');
var problems = Data.Load(dataPath).Problems().ToList();
if (problems.Count > 0)
    throw new InvalidDataException($"{dataPath}: " + string.Join("; ", problems));

var app = builder.Build();
app.Logger.LogInformation("Data {Data}, profiles {Profiles}, path base {PathBase}", dataPath, profilesPath, pathBase);
// Only requests under the path base are the server's (the app joins ServerUrl + "/" + route).
app.Use((context, next) =>
{
    if (pathBase == "/")
        return next(context);
    if (!context.Request.Path.StartsWithSegments(pathBase, out var rest))
    {
        context.Response.StatusCode = StatusCodes.Status404NotFound;
        return Task.CompletedTask;
    }
    (context.Request.PathBase, context.Request.Path) = (pathBase, rest);
    return next(context);
});
app.UseRouting();

Data D() => Data.Load(dataPath);   // read at every request: a changed file is seen at once
const string Lang = "{lang:regex(^(fr|en)$)}";
var v4 = app.MapGroup($"/{Lang}/api/v4/mobile").AddEndpointFilter(Unreadable);

v4.MapGet("/Carte", () => Answer(new InfoCarte
{
    TypePictos = D().PictoTypes.Select(t => new TypePicto(t.Type, t.Category, t.Refreshable)).ToList(),
}));
v4.MapGet("/StaticPictos", () => Answer(Pictos(D(), refreshable: false)));
v4.MapGet("/RefreshablePictos", () => Answer(Pictos(D(), refreshable: true)));

v4.MapGet("/Evenements", () =>
{
    var data = D();
    var category = data.PictoTypes.ToDictionary(t => t.Type, t => t.Category);
    var answer = data.Events.Select(e => category[e.Type]).Distinct().ToDictionary(c => c, _ => new List<EvenementMobile>());
    foreach (var e in data.Events.Where(e => Data.InForce(e.Start, e.End)))
    {
        var lignes = e.Points.Count < 2 ? new List<Ligne>() : new List<Ligne>
        {
            new(e.Id, ToPoints(e.Points), new CouleurMobile(e.Color), ZIndexer.GetZIndex(LayerEnum.Avertissement), category[e.Type]),
        };
        var picto = new Picto { Id = e.Id.ToString(CultureInfo.InvariantCulture), TypePicto = e.Type, Categorie = category[e.Type], Position = new Point(e.Lat, e.Lon) };
        answer[category[e.Type]].Add(new EvenementMobile(lignes, new List<Picto> { picto }, e.Visible));
    }
    return Answer(answer);
});

v4.MapGet("/Lignes", () => Answer(D().Lines.Select(l =>
    new Ligne(l.Id, ToPoints(l.Points), new CouleurMobile(l.Color), ZIndexer.GetZIndex(LayerEnum.ConditionsRoutiere), l.Category)).ToList()));
v4.MapGet("/CouleursChaussee", () => Answer(D().Lines.Select(l => new CouleurLigne(l.Category, l.Id.ToString(CultureInfo.InvariantCulture),
    new CouleurMobile(l.CurrentColor ?? l.Color), ZIndexer.GetZIndex(LayerEnum.ConditionsRoutiere))).ToList()));
v4.MapGet("/ConditionsRoutieres", () => Answer(D().RoadConditions.SelectMany(c => c.VisibilityPoints.Select(p => new ConditionRoutiereMobile
{
    PointVisibilite = EncodePolyline([p]),
    VisibilityColor = new CouleurMobile(c.Color) { AlphaPercentage = c.Alpha },
})).ToList()));

v4.MapGet("/Themes", (string lang) => Answer(D().Themes.Select(t =>
    new BoutonTheme(t.Label.In(lang), t.Image, t.Category) { Active = t.Active }).ToList()));
v4.MapGet("/RegionsRoutes", (string lang) => Answer(D().Regions.Select(r =>
    new NotificationsRegion(r.Id, r.Name.In(lang), r.Roads.Select(x => new NotificationsRoute(x.Id, x.Type)).ToList())).ToList()));
v4.MapGet("/Regions", (string lang) => Answer(D().Regions.Select(r =>
    new Destination { Name = r.Name.In(lang), Lat = r.Lat, Long = r.Lon, Zoom = r.Zoom }).ToList()));
v4.MapGet("/Municipalites", (string lang) => Answer(D().Municipalities.Select(m =>
    new Destination { Name = m.Name.In(lang), Lat = m.Lat, Long = m.Lon, Zoom = m.Zoom }).ToList()));

v4.MapGet("/CurrentAd", (string lang) => D().Ads.FirstOrDefault(a => Data.InForce(a.Start, a.End)) is { } ad
    ? Answer(new MobileAd { Url = ad.Url.In(lang), RedirectUrl = ad.RedirectUrl.In(lang), Duration = ad.Duration })
    : Answer<MobileAd>(null, message: new ApiMessage(ErrorTypes.NoAds, Detail.Say(lang, "Aucune publicité", "No ad"))));

foreach (var link in new[] { "Legend", "Faq", "UserGuide", "TermeGeneral", "Privacy", "Copyright" })
    v4.MapGet("/" + link, (string lang) => D().Links.TryGetValue(link, out var url)
        ? Answer(new Url(url.In(lang)))
        : Answer<Url>(null, 404, new ApiMessage(ErrorTypes.FileNotFound, link)));

v4.MapGet("/DetailAvertissementsEnVigueur", (string lang) =>
{
    var data = D();
    return Answer(data.Warnings.Where(w => Data.InForce(w.Start, w.End))
        .GroupBy(w => data.Regions.First(r => r.Id == w.Region).Name.In(lang))
        .OrderBy(g => g.Key, StringComparer.Create(CultureInfo.GetCultureInfo(lang), false))
        .ToDictionary(g => g.Key, g => (IList<KeyValuePair<int, string>>)g
            .Select(w => new KeyValuePair<int, string>(w.Id, AvertissementConstantes.TypePicto)).ToList()));
});

v4.MapGet("/CameraUrls", (string lang, [Microsoft.AspNetCore.Mvc.FromQuery] string id = null) =>
    D().Cameras.FirstOrDefault(c => c.Id.ToString(CultureInfo.InvariantCulture) == id) is { } camera
        ? Answer(new FavoritesCameras
        {
            Id = id, Location = camera.Name.In(lang), CameraImageUrl = camera.Image, CameraUrl = camera.Video,
            DetailUrl = $"{CameraConstantes.TypePicto}/{id}", IsVideo = camera.IsVideo, IsLoaded = true,
        })
        : Answer<FavoritesCameras>(null, 404, new ApiMessage(ErrorTypes.FileNotFound, $"Camera {id}")));

v4.MapGet("/MessagesMobiles", (string lang) => Answer(D().Messages.Where(m => Data.InForce(m.Date, m.End))
    .OrderByDescending(m => Data.When(m.Date))
    .Select(m => new Message(m.Id, m.Text.In(lang), Detail.Date(m.Date, lang), Data.When(m.Date))).ToList()));

app.MapGet($"/{Lang}/api/v1/mobileversion/AppConfig", (string lang,
    [Microsoft.AspNetCore.Mvc.FromQuery] string version = null, [Microsoft.AspNetCore.Mvc.FromQuery] string os = null) =>
{
    var release = D().AppVersions.FirstOrDefault(a => string.Equals(a.Os, os, StringComparison.OrdinalIgnoreCase));
    if (release == null || !Version.TryParse(version, out _))
        return Answer<AppConfig>(null, message: new ApiMessage(ErrorTypes.VersionError, $"version '{version}', os '{os}'"));
    return Answer(new AppConfig
    {
        CurrentVersion = release.Current,
        UpdateAvailable = Full(version) < Full(release.Current),
        Mandatory = release.Minimum != null && Full(version) < Full(release.Minimum),
        EmptyCache = Data.When(release.EmptyCache).ToLocalTime().ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
    });
}).AddEndpointFilter(Unreadable);

app.MapGet($"/{Lang}/mobile/Detail/{{type}}/{{id}}", (string lang, string type, string id) =>
    Detail.Find(D(), type, id, lang) is { } card
        ? Results.Text(Detail.Xaml(card, lang), "application/xml", Encoding.UTF8)
        : Results.NotFound());

app.MapGet("/Mobile/Images/carte/{name}.png", (string name) =>
    D().PictoTypes.FirstOrDefault(t => t.Type == name) is { } type
        ? Results.File(Png.Square(type.Type, type.Color), "image/png")
        : Results.NotFound());

var profilesLock = new object();
app.MapPost("/RegisterDeviceNotification.ashx", async (HttpRequest request) =>
{
    JObject profile;
    try { profile = ReadObject(await new StreamReader(request.Body).ReadToEndAsync()); }
    catch (JsonException) { return Results.BadRequest(); }
    lock (profilesLock)
    {
        var profiles = File.Exists(profilesPath) ? ReadObject(File.ReadAllText(profilesPath)) : new JObject();
        profiles[(string)profile["IdAppareilMobile"] ?? ""] = profile;
        File.WriteAllText(profilesPath, profiles.ToString(Formatting.Indented));
    }
    return Results.Ok();
});

app.Run();

// While the data file cannot be read, a JSON route answers as a server in trouble does: status 200 and
// an envelope whose message says so (missing: ServerDown; not valid JSON: InternalError).
// The route's own read of the file (D()) is what fails, so the file is read once a request.
async ValueTask<object> Unreadable(EndpointFilterInvocationContext context, EndpointFilterDelegate next)
{
    try { return await next(context); }
    catch (IOException e) { return Answer<object>(null, message: new ApiMessage(ErrorTypes.ServerDown, e.Message)); }
    catch (JsonException e) { return Answer<object>(null, message: new ApiMessage(ErrorTypes.InternalError, e.Message)); }
}

// The envelope every JSON route answers with: {"data": …, "messages": […]}.
static IResult Answer<T>(T data, int status = 200, ApiMessage message = null)
{
    var response = new ApiResponse<T>(data);
    if (message != null) response.ListApiMessages.Add(message);
    return Results.Text(JsonConvert.SerializeObject(response), "application/json", Encoding.UTF8, status);
}

static List<Picto> Pictos(Data data, bool refreshable)
{
    var types = data.PictoTypes.Where(t => t.Refreshable == refreshable).ToDictionary(t => t.Type, t => t.Category);
    var cameras = data.Cameras.Select(c => new PictoRecord { Id = c.Id.ToString(CultureInfo.InvariantCulture), Type = CameraConstantes.TypePicto, Lat = c.Lat, Lon = c.Lon });
    return data.Pictos.Concat(cameras).Where(p => types.ContainsKey(p.Type))
        .Select(p => new Picto { Id = p.Id, TypePicto = p.Type, Categorie = types[p.Type], Position = new Point(p.Lat, p.Lon) }).ToList();
}

static List<Point> ToPoints(IEnumerable<double[]> points) => points.Select(p => new Point(p[0], p[1])).ToList();

static Version Full(string version)
{
    var v = Version.Parse(version);
    return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
}

// Google's encoded polyline: each coordinate ×1e5, as a delta from the previous one, in 5-bit groups.
static string EncodePolyline(IEnumerable<double[]> points)
{
    var text = new StringBuilder();
    int last0 = 0, last1 = 0;
    foreach (var p in points)
    {
        int lat = (int)Math.Round(p[0] * 1e5), lon = (int)Math.Round(p[1] * 1e5);
        Encode(lat - last0);
        Encode(lon - last1);
        (last0, last1) = (lat, lon);
    }
    return text.ToString();

    void Encode(int value)
    {
        var v = value < 0 ? ~(value << 1) : value << 1;
        for (; v >= 0x20; v >>= 5) text.Append((char)((0x20 | (v & 0x1f)) + 63));
        text.Append((char)(v + 63));
    }
}

static JObject ReadObject(string json)
{
    using var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
    return JObject.Load(reader);
}
