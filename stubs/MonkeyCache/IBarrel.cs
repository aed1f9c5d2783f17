// Stand-in for the MonkeyCache package (not served by NuGet here): the cache contract that
// MonkeyCache.FileStore's Barrel implements, with only the members the app calls.
using System;

namespace MonkeyCache
{
    public interface IBarrel
    {
        /// <summary>Stores data under key until expireIn has passed, replacing any entry with that key.</summary>
        void Add<T>(string key, T data, TimeSpan expireIn);

        /// <summary>The stored data, or default(T) when there is no entry for key.</summary>
        T Get<T>(string key);

        /// <summary>True when an entry exists for key and has not expired.</summary>
        bool Exists(string key);

        /// <summary>Removes every expired entry.</summary>
        void EmptyExpired();

        /// <summary>Removes every entry.</summary>
        void EmptyAll();
    }
}
