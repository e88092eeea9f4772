/*
 * Lazily created singleton that reads and writes message records through the inherited DAO, keyed
 * by Seqno. Submit stamps dates and picks insert or update by whether Seqno is still 0. Seach
 * builds a filtered SQL string from a query object and runs it through the base GetDataTable.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.BaseInfoMng.QueryO;

namespace RaltaVio.Business.BaseInfoMng
{
	public class BaseLeaveMessageBLL : BaseBLL<BaseLeaveMessage>
	{
        /// <summary>
        /// Marked volatile so the double-checked lock in GetInstance hands other threads a fully
        /// constructed instance.
        /// </summary>
        private static volatile BaseLeaveMessageBLL m_instance = null;

        protected BaseLeaveMessageBLL()
        {
        }

        /// <summary>
        /// Checks twice, outside and inside the lock, so only early callers pay for locking and
        /// concurrent first callers still create one instance.
        /// </summary>
        public static BaseLeaveMessageBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(BaseLeaveMessageBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new BaseLeaveMessageBLL();
                    }
                }
            }
            return m_instance;
        }

        public BaseLeaveMessage Get(BaseLeaveMessage.Key key)
        {
            return ISqlDao.SelectOne(key.Seqno);
        }

        public IList<BaseLeaveMessage> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(BaseLeaveMessage obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(BaseLeaveMessage obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(BaseLeaveMessage obj)
        {
            return ISqlDao.Delete(obj.Seqno);
        }

        /// <summary>
        /// Seqno 0 marks a new record, which gets CreateDate and is inserted; any other value
        /// updates. LasteUpdateDate is set in both cases, and the DAO results are discarded.
        /// </summary>
        public void Submit(BaseLeaveMessage obj)
        {
            obj.LasteUpdateDate = DateTime.Now;
            if (obj.Seqno == 0)
            {
                obj.CreateDate = DateTime.Now;
                Insert(obj);
            }
            else
            {
                Update(obj);
            }
        }

        /// <summary>
        /// Starts from 'where 1=1' so each optional filter can be appended with a leading 'and'.
        /// Null or empty fields add no filter, so an empty query returns every row.
        /// </summary>
        public DataTable Seach(BaseLeaveMessageQuery query)
        {
            string sql = "select * from base_leave_message where 1=1 ";
            if (!string.IsNullOrEmpty(query.UserName))
            {
                sql += string.Format(" and User_Name like '%{0}%'", query.UserName.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(query.Content))
            {
                sql += string.Format(" and Content like '%{0}%'", query.Content.Replace("'", "''"));
            }
            int isViewNumber;
            bool isViewFlag;
            // IsView is appended unquoted only when it parses as an int or a bool, e.g. "1" or
            // "true"; other text such as "yes" drops the filter.
            if (!string.IsNullOrEmpty(query.IsView ) && (int.TryParse(query.IsView, out isViewNumber) || bool.TryParse(query.IsView, out isViewFlag)))
            {
                sql += string.Format(" and IS_View = {0} " , query.IsView );
            }
            if (!string.IsNullOrEmpty(query.CreateBeginDate))
            {
                // Date bounds use #...# literals, and '#' is stripped from the input so it cannot
                // end the literal early. The end bound stops at 23:59:59 of the given day.
                sql += string.Format("   and  Create_Date >= #{0} 00:00:00#  ", query.CreateBeginDate.Replace("'", "''").Replace("#", ""));
            }
            if (!string.IsNullOrEmpty(query.CreateEndDate))
            {
                sql += string.Format("   and  Create_Date < #{0} 23:59:59# ", query.CreateEndDate.Replace("'", "''").Replace("#", ""));
            }
            return GetDataTable(sql);
        }    

	}
}
