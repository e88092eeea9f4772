/*
 * Holds news-type search criteria as settable properties; the constructor presets an all-dates
 * range, an empty name and creator, and a default language.
 */
using System;

namespace RaltaVio.Model.NewsManager.QueryO
{
    public class NewsTypeQuery
    {
        /// <summary>
        /// 创建时间起止
        /// </summary>
        private string publishBeginDate;

        public string PublishBeginDate
        {
            get { return publishBeginDate; }
            set { publishBeginDate = value; }
        }
        /// <summary>
        /// 创建时间起止
        /// </summary>
        private string publishEndDate;

        public string PublishEndDate
        {
            get { return publishEndDate; }
            set { publishEndDate = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        private string title;

        /// <summary>
        /// 语言
        /// </summary>
        private int licd;

        public int Licd
        {
            get { return licd; }
            set { licd = value; }
        }

        private string _NewsTypeName;

        public string NewsTypeName
        {
            get { return _NewsTypeName; }
            set { _NewsTypeName = value; }
        }
        private string _CreateBy;

        public string CreateBy
        {
            get { return _CreateBy; }
            set { _CreateBy = value; }
        }

        public NewsTypeQuery()
        {
            // The widest date range is stored as short-date strings formatted by the current
            // culture, so the exact text depends on that culture.
            publishBeginDate = DateTime.MinValue.ToShortDateString();
            publishEndDate = DateTime.MaxValue.ToShortDateString();
            title = string.Empty;
            // The language code defaults to the integer value of zh_CN.
            licd = (int)RaltaVio.FrameWork.Licd.zh_CN;
            _NewsTypeName = string.Empty;
            _CreateBy = string.Empty;
        }

    }
}
