namespace RaltaVio.Business.BaseInfoMng
{
    /// <summary>
    /// 标签字典 (Dict.Tag): the code only constructs it.
    /// </summary>
    public class Tag
    {
    }
}
