/*
 * Carries four string values, each passed through its property unchanged. The dates stay strings,
 * so no parsing or range check happens here.
 */
namespace RaltaVio.Model.DownLoadMgnt.QueryO
{
    public class DownloadFileQuery
    {
        private string m_BeginDate;
        private string m_EndDate;
        private string m_Title;
        private string m_TypeId;

        public string BeginDate
        {
            get => m_BeginDate;
            set => m_BeginDate = value;
        }

        public string EndDate
        {
            get => m_EndDate;
            set => m_EndDate = value;
        }

        public string Title
        {
            get => m_Title;
            set => m_Title = value;
        }

        public string TypeId
        {
            get => m_TypeId;
            set => m_TypeId = value;
        }
    }
}
