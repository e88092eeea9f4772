/*
 * Holds search filters for leave messages as public string fields. Each field starts as an empty
 * string rather than null, and the constructor adds nothing further.
 */
namespace RaltaVio.Model.BaseInfoMng.QueryO
{
    /// <summary>
    /// BaseLeaveMessageQuery 的摘要说明
    /// </summary>
    public class BaseLeaveMessageQuery
    {
        public string UserName = string.Empty;
        public string IsView = string.Empty;

        //创建日期
        public string CreateBeginDate = string.Empty;

        public string CreateEndDate = string.Empty;

        public string Content = string.Empty;


        public BaseLeaveMessageQuery()
        {

        }
    }
}
