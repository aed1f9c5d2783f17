// Test support: every test class joins the "App" collection, so the tests run one at a time and
// share the app's static container; the collection holds, for the whole run, the stub server
// (stubs/Server) on 127.0.0.1:5080 and the phone's stored data in a temp folder of its own.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Xunit;

namespace Norrerex.Sit.Mobile.Tests
{
    [CollectionDefinition("App")]
    public sealed class AppCollection : ICollectionFixture<ServerFixture>
    {
    }

    public sealed class ServerFixture : IDisposable
    {
        public const string Url = "http://127.0.0.1:5080";
        private readonly Process _server;
        private readonly string _phoneData;

        public ServerFixture()
        {
            // Settings and cache files go under XDG_DATA_HOME: a fresh folder, not the user's.
            _phoneData = Directory.CreateTempSubdirectory("norrerex-tests-phone-").FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _phoneData);
            if (Answers()) return;   // a server started by hand already answers there
            var start = new ProcessStartInfo("dotnet", $"run --project stubs/Server -- --urls {Url}")
            {
                WorkingDirectory = Root(), UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
            };
            start.Environment.Remove("XDG_DATA_HOME");
            _server = Process.Start(start);
            _server.OutputDataReceived += (_, _) => { };
            _server.ErrorDataReceived += (_, e) => { if (e.Data != null) Console.Error.WriteLine("[server] " + e.Data); };
            _server.BeginOutputReadLine();
            _server.BeginErrorReadLine();
            var deadline = DateTime.UtcNow.AddMinutes(3);
            while (!Answers())
            {
                if (_server.HasExited || DateTime.UtcNow > deadline)
                    throw new InvalidOperationException($"the stub server did not start on {Url}");
                Thread.Sleep(500);
            }
        }

        /// <summary>The repository's root, where NorrerexSitMobile.sln is.</summary>
        public static string Root()
        {
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "NorrerexSitMobile.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            return root;
        }

        private static bool Answers()
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(2) };
                return client.GetAsync(Url + "/sit/fr/api/v4/mobile/Carte").Result.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (_server != null && !_server.HasExited)
            {
                _server.Kill(entireProcessTree: true);
                _server.WaitForExit(10000);
            }
            try { Directory.Delete(_phoneData, true); } catch (IOException) { }
        }
    }
}
