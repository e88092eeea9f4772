namespace RaltaVio.Business.BaseInfoMng
{
    /// <summary>
    /// 标签字典 (Dict.Tag): the code only constructs it; it has no members yet.
    /// </summary>
    public class Tag
    {
    }
}
