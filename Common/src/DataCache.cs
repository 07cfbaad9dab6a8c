/*
 * Keeps an in-process, lock-guarded dictionary of cached objects with absolute and sliding expiry.
 * Writers call SetCache and readers call GetCache, which removes an entry only when it is read
 * after expiring. GetModelCache combines the two. The business classes call RemoveKeysCache after
 * writes to drop stale keys.
 */
using System;
using System.Collections.Generic;
using TimerClass;

namespace Common
{
    /// <summary>
    /// 缓存相关的操作类（线程安全，过期时间按服务器时间 SystemTimer.serverDateTimer 比较）
    /// </summary>
    public class DataCache
    {
        private class CacheItem
        {
            public object Value;
            public DateTime Absolute;
            public TimeSpan Sliding;
            public DateTime LastAccess;
        }

        /// <summary>
        /// One static dictionary is shared by all threads, and every method locks on it.
        /// </summary>
        private static readonly Dictionary<string, CacheItem> cache = new Dictionary<string, CacheItem>();

        /// <summary>
        /// 获取当前应用程序指定CacheKey的Cache值，没有或已过期时为 null
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            lock (cache)
            {
                CacheItem item;
                if (!cache.TryGetValue(CacheKey, out item))
                    return null;
                DateTime now = SystemTimer.serverDateTimer;
                // An entry expires when it is past its absolute time, or when sliding is positive
                // and it has gone unread longer than that. Set at 10:00 with absolute 10:30 and
                // sliding 5 minutes, a read at 10:04 renews it. A read at 10:10 then finds 6 idle
                // minutes and removes it.
                if (now > item.Absolute || (item.Sliding > TimeSpan.Zero && now - item.LastAccess > item.Sliding))
                {
                    cache.Remove(CacheKey);
                    return null;
                }
                item.LastAccess = now;
                return item.Value;
            }
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值（绝对过期时间，TimeSpan.Zero 为不按访问延期）
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            lock (cache)
            {
                CacheItem item = new CacheItem();
                item.Value = objObject;
                item.Absolute = absoluteExpiration;
                item.Sliding = slidingExpiration;
                item.LastAccess = SystemTimer.serverDateTimer;
                // Writing an existing key replaces the item and restarts its idle timer.
                cache[CacheKey] = item;
            }
        }

        /// <summary>
        /// 得到实体缓存：缓存中有则返回缓存的对象，否则缓存传入的 model（非 null 时，ModelCache 分钟）并返回它
        /// </summary>
        public static object GetModelCache(string CacheKey, string id, object model)
        {
            object objModel = GetCache(CacheKey);
            // A cached null cannot be told apart from a miss, and a null model is not cached.
            if (objModel == null && model != null)
            {
                SetCache(CacheKey, model, SystemTimer.serverDateTimer.AddMinutes(PubConstant.ModelCache), TimeSpan.Zero);
                objModel = model;
            }
            return objModel;
        }

        /// <summary>
        /// 清除缓存，多个键用 | 分隔
        /// </summary>
        public static void RemoveKeysCache(string keys)
        {
            lock (cache)
            {
                // "a|b" removes both keys, and absent keys are ignored.
                foreach (string key in keys.Split('|'))
                {
                    cache.Remove(key);
                }
            }
        }

        /// <summary>
        /// 清除所有缓存
        /// </summary>
        public static void RemoveAllKeys()
        {
            lock (cache)
            {
                cache.Clear();
            }
        }
    }
}
