/*
 * Stores and fetches objects by string key in the process-wide default MemoryCache, with every
 * read, write and removal done under a lock on that shared instance.
 */
using System.Runtime.Caching;

namespace DorleMex.Moneo.Commun.Utils
{
    public class CacheUtil
    {
        #region Attributs

        private static readonly ObjectCache _cache = MemoryCache.Default;

        #endregion Attributs

        #region Methodes

        public static T Get<T>(string key) where T : class
        {
            try
            {
                lock (_cache)
                {
                    // A missing key yields null; an entry of another type throws on the cast and
                    // the catch turns that into null.
                    return (T)_cache[key];
                }
            }
            catch
            {
                return null;
            }
        }

        public static bool Add(object objectToCache, string key, CacheItemPolicy policy)
        {
            lock (_cache)
            {
                // Set replaces any entry already under this key, so the method returns true
                // whether or not the key existed.
                _cache.Set(key, objectToCache, policy);
                return true;
            }
        }

        public static void Remove(string key)
        {
            lock (_cache)
            {
                _cache.Remove(key);
            }
        }

        #endregion Methodes
    }
}
