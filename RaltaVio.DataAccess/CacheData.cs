/*
 * Wraps the ASP.NET request cache behind a lazily created shared instance, and every value set
 * through its indexers gets a cache dependency on one sentinel entry. Replacing or losing that
 * sentinel therefore evicts all of those entries at once, which is how the no-argument clear
 * works, while a named clear removes single entries. All members read and write
 * HttpContext.Current.Cache, so they need a current HTTP request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;
using RaltaVio.FrameWork;

namespace RaltaVio.DataAccess
{
    public class CacheData
    {
        private static volatile CacheData m_instance = null;

        /// <summary>
        /// Double-checked locking: the outer test skips the lock once the instance exists, and the
        /// inner test stops two threads that both saw null from each building one; volatile keeps
        /// the published reference visible to other threads.
        /// </summary>
        public static CacheData GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(CacheData))
                {
                    if (m_instance == null)
                    {
                        m_instance = new CacheData();
                    }
                }
            }
            return m_instance;
        }

        public CacheData()
        {
        }

        private string DependenciesKey = "DependenciesKey";
        
        /// <summary>
        /// 通过cacheName来获取内容
        /// </summary>
        public object this[string cacheName]
        {
            get
            {
                return HttpContext.Current.Cache[cacheName];
            }
            set
            {
                // TimeSpan.Zero with the DateTime.MaxValue below means neither sliding nor
                // absolute expiry, so entries set here stay until the cache evicts them, they are
                // removed, or the sentinel changes.
                this[cacheName, TimeSpan.Zero] = value;
            }
        }

        /// <summary>
        /// 按时间来进行缓存
        /// 
        /// 如果不加timeSpan参数，系统会通过session自动判断赋值
        /// 但是本系统登陆后，取bind及其它需要timeSpan的过程中不能对session赋值
        /// 因为我们系统的session设置的有效时间是5分钟
        /// 如果不设置timeSpan将会过会5分钟不动再刷新界面时会找不到bind
        /// 而导致程序出错
        /// 注：以最小更新时间5分钟，如果取cache时发现不在cache中，就会重新执行Select，所以也不会出现找不到数据的情况
        /// </summary>
        public object this[string cacheName, TimeSpan timeSpan]
        {
            set
            {                
                // The sentinel is created only when absent, so its sliding expiry comes from
                // whichever call creates it; when it expires, every dependent entry goes with it.
                if (HttpContext.Current.Cache[DependenciesKey] == null)
                {
                    HttpContext.Current.Cache.Add(
                        DependenciesKey,
                        DateTime.Now,
                        null,
                        DateTime.MaxValue,
                        timeSpan,
                        CacheItemPriority.High,
                        null);
                }

                CacheDependency dependency = new CacheDependency(null,
                    new string[] { DependenciesKey });
                HttpContext.Current.Cache.Insert(
                    cacheName,
                    value,
                    dependency,
                    DateTime.MaxValue,
                    timeSpan,
                    CacheItemPriority.High,
                    null);
            }
        }

        /// <summary>
        /// 删除localCache的内容
        /// </summary>
        /// <param name="cacheName"></param>
        public void ClearLocalCache(params string[] cacheName)
        {
            if (cacheName.Length == 0)//如果不填参数表示清除全部
            {
                // Overwriting the sentinel counts as a change to it, which removes every entry
                // stored with the dependency.
                HttpContext.Current.Cache[DependenciesKey] = DateTime.Now.ToString();
            }
            else
            {
                foreach (string key in cacheName)
                {
                    // Failures are swallowed per key, so the remaining keys are still removed.
                    try
                    {
                        if (HttpContext.Current.Cache[key] != null)
                        {
                            HttpContext.Current.Cache.Remove(key);
                        }
                    }
                    catch { }
                }
            }
        }

        public object this[CacheName cacheNameEnum]
        {
            // Keys by the enum member's name, so this shares entries with the string indexer.
            get { return this[cacheNameEnum.ToString()]; }
            set { this[cacheNameEnum.ToString()] = value; }
        }
    }
}
