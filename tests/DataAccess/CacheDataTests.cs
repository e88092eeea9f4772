/*
 * Checks that CacheData holds values by string key, that a CacheName value reaches the same entry
 * as its name, and that ClearLocalCache removes one key or, with no argument, every entry.
 */
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using Xunit;

namespace RaltaVio.Tests.DataAccess
{
    public class CacheDataTests
    {
        [Fact]
        public void D1_CacheByNameAndClear()
        {
            TestSite.Run(() =>
            {
                CacheData cache = CacheData.GetInstance();
                cache["a"] = 1;
                cache[CacheName.TypeTree] = "tree";
                Assert.Equal(1, cache["a"]);
                Assert.Equal("tree", cache["TypeTree"]);

                cache.ClearLocalCache("a");
                Assert.Null(cache["a"]);
                Assert.Equal("tree", cache[CacheName.TypeTree]);

                cache.ClearLocalCache();
                Assert.Null(cache[CacheName.TypeTree]);
            });
        }
    }
}
