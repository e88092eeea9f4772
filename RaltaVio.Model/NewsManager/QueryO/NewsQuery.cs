/*
 * Holds news search criteria with a default for each: a publish date range kept as strings, a
 * title, a Licd language value, a creator, an admin-type number and a type number.
 */
using System;
using RaltaVio.FrameWork;

namespace RaltaVio.Model.NewsManager.QueryO
{
    /// <summary>
    /// 新聞查詢條件保存類
    /// </summary>
    public class NewsQuery
    {
        private string publishBeginDate;

        private string publishEndDate;

        private string title;

        private Licd licd;

        private string _CreateBy;
        /// <summary>
        /// 建立者
        /// </summary>

        public string CreateBy
        {
            get { return _CreateBy; }
            set { _CreateBy = value; }
        }

        private int _IsIsAdminType;
        /// <summary>
        /// 單位管理員
        /// </summary>

        public int IsIsAdminType
        {
            get { return _IsIsAdminType; }
            set { _IsIsAdminType = value; }
        }



        private int _type;

        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public NewsQuery()
        {
            // The range defaults to the widest span DateTime allows, formatted with the current
            // culture's short date pattern, for example 1/1/0001 through 12/31/9999 under en-US,
            // so code reading these strings must parse them with a matching culture.
            publishBeginDate=DateTime.MinValue.ToShortDateString();
            publishEndDate=DateTime.MaxValue.ToShortDateString();
            // Title and CreateBy start empty rather than null.
            title = string.Empty;
            licd = Licd.zh_TW;
            _CreateBy = string.Empty;
            _IsIsAdminType = 0;
            _type = 0;
        }

        /// <summary>
        /// 發布開始時間
        /// </summary>
        public string PublishBeginDate
        {
            get { return publishBeginDate; }
            set { publishBeginDate = value; }
        }

        /// <summary>
        /// 發布結束時間
        /// </summary>
        public string PublishEndDate
        {
            get { return publishEndDate; }
            set { publishEndDate = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public Licd Licd
        {
            get { return licd; }
            set { licd = value; }
        }
    }
}
