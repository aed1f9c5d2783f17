// Stand-in for the MonkeyCache.FileStore package (not served by NuGet here): a working file
// cache. Each entry is one JSON file holding the key, its expiry (UTC) and the data as JSON,
// in the folder <LocalApplicationData>/<ApplicationId>.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonkeyCache.FileStore
{
    public class Barrel : IBarrel
    {
        private static readonly object Gate = new object();
        private static IBarrel _current;

        /// <summary>Names the folder the entries are kept in; set it before reading Current.</summary>
        public static string ApplicationId { get; set; }

        /// <summary>The app's barrel, created on first read.</summary>
        public static IBarrel Current
        {
            get
            {
                lock (Gate)
                {
                    if (string.IsNullOrWhiteSpace(ApplicationId))
                        throw new InvalidOperationException("Barrel.ApplicationId must be set before Barrel.Current is read.");
                    return _current ?? (_current = new Barrel());
                }
            }
        }

        private Barrel()
        {
        }

        // Read on every call, so the folder follows ApplicationId and the environment (HOME).
        private static string Folder =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), ApplicationId);

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            var entry = new Entry
            {
                Key = key,
                ExpirationUtc = DateTime.UtcNow.Add(expireIn),
                Data = JsonConvert.SerializeObject(data)
            };
            lock (Gate)
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllText(PathOf(key), JsonConvert.SerializeObject(entry));
            }
        }

        public T Get<T>(string key)
        {
            var entry = Read(PathOf(key));
            return entry == null || entry.Data == null ? default(T) : JsonConvert.DeserializeObject<T>(entry.Data);
        }

        public bool Exists(string key)
        {
            var entry = Read(PathOf(key));
            return entry != null && entry.ExpirationUtc > DateTime.UtcNow;
        }

        public void EmptyExpired()
        {
            lock (Gate)
            {
                if (!Directory.Exists(Folder))
                    return;
                foreach (var file in Directory.GetFiles(Folder, "*.json"))
                {
                    var entry = Read(file);
                    if (entry == null || entry.ExpirationUtc <= DateTime.UtcNow)
                        File.Delete(file);
                }
            }
        }

        public void EmptyAll()
        {
            lock (Gate)
            {
                if (!Directory.Exists(Folder))
                    return;
                foreach (var file in Directory.GetFiles(Folder, "*.json"))
                    File.Delete(file);
            }
        }

        private static Entry Read(string file)
        {
            lock (Gate)
            {
                if (!File.Exists(file))
                    return null;
                try
                {
                    return JsonConvert.DeserializeObject<Entry>(File.ReadAllText(file));
                }
                catch (JsonException)
                {
                    return null;
                }
            }
        }

        // Keys are URLs, so the file name is a hash of the key.
        private static string PathOf(string key)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
                var name = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    name.Append(b.ToString("x2"));
                return Path.Combine(Folder, name + ".json");
            }
        }

        private class Entry
        {
            public string Key { get; set; }
            public DateTime ExpirationUtc { get; set; }
            public string Data { get; set; }
        }
    }
}
