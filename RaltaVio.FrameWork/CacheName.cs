namespace RaltaVio.FrameWork
{
    /// <summary>
    /// Cache keys that CacheData takes by name (the product type tree of TypeTreeDict).
    /// </summary>
    public enum CacheName
    {
        TypeTree
    }
}
