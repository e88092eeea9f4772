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

    /// <summary>
    /// Which static page BuildPageBLL.CreateHtml writes.
    /// </summary>
    public enum RunType
    {
        Add = 1,
        TypeList = 2,
        News = 3,
        Newstype = 4,
        BusIssueInfo = 5
    }

    /// <summary>
    /// Kind of a tree relation, stored as its number in text in MyAllChild.Type.
    /// </summary>
    public enum ParentType
    {
        TreeType = 1
    }

    /// <summary>
    /// Kind of an uploaded file, stored as its number in text in File_List.Key_Type.
    /// </summary>
    public enum FileType
    {
        产品图片 = 1
    }

    /// <summary>
    /// What a message thread is about, stored as its number in text in Leave_msg_Mgnt.Key_Type.
    /// </summary>
    public enum LeaveMsgKeyType
    {
        Order = 1,
        Prdt = 2
    }

    /// <summary>
    /// Havenews of a thread's first message: 0 nothing new, 1 new for the seller, 2 new for the
    /// buyer, 3 new for both. A side's "viewed" value equals its own "new" flag, which viewing clears.
    /// </summary>
    public enum LeaveMsgHaveNew
    {
        Sellerhavenew = 1,
        Buyerhavenew = 2,
        NewLeaveMsg = 3,
        SellerhaveViewed = 1,
        BuyerhaveViewed = 2
    }
}
