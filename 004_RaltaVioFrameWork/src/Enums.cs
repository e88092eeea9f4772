namespace RaltaVio.FrameWork
{
    /// <summary>
    /// Session keys of the per-session context (AppContext).
    /// </summary>
    public enum SessionName
    {
        varLcid,
        CurrentAdministrator,
        CurrentResUser
    }

    /// <summary>
    /// Language ids: their numbers are the LCIDs that the code writes into SQL.
    /// </summary>
    public enum Licd
    {
        zh_CN = 2052,
        en_US = 1033,
        zh_TW = 1028
    }
}
