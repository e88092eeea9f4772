/*
 * Saves and searches news items. Save and SubMit insert when Seqno is 0 and otherwise update, and
 * a second update gives an item with no Code its Seqno as code. SubMit also records the current
 * administrator and then runs BuildPageBLL.CreateHtml. The searches build SQL with #date# literals
 * and & concatenation, filtered by language id, title, type and creator. The paged Search and
 * SearchCount apply the same filters, so the count matches the pages. Single-row operations go
 * through the inherited ISqlDao.
 */
using RaltaVio.Model;
using RaltaVio.Model.NewsManager;

using RaltaVio.Model.NewsManager.QueryO;

using System;
using System.Data;
using System.Collections.Generic;


namespace RaltaVio.Business.NewsManager
{
    /// <summary>
    /// <para>Description: News的业务处理类。</para>
	/// </summary>
	public class NewsBLL:BaseBLL<News>
	{
        public bool Save(RaltaVio.Model.NewsManager.News news)
        {

            if (news.Seqno == 0)
            {
        
                this.Insert(news);
                // Relies on Insert leaving the new Seqno in news: a record stored as Seqno 42 with
                // no Code gets Code "42", written by the follow-up Update.
                if (string.IsNullOrEmpty(news.Code))
                {
                    news.Code = news.Seqno.ToString();
                    this.Update(news);
                }
            }
            else
            {
                this.Update(news);
            }
            return true;
        }

        public bool SubMit(RaltaVio.Model.NewsManager.News news)
        {
            news.Lasteupdateby = AppContext.CurrentAdministrator.UserName;
            // The updater is set on both paths and the creator only for new items; neither path
            // sets dates here.
            if (news.Seqno == 0)
            {
                news.Createby = AppContext.CurrentAdministrator.UserName;
        
                this.Insert(news);
                if (string.IsNullOrEmpty(news.Code))
                {
                    news.Code = news.Seqno.ToString();
                    this.Update(news);
                }
            }
            else
            {
                this.Update(news);
            }

            // Page generation runs after the save, so a new item already has its Seqno and any
            // filled-in Code.
            RaltaVio.Model.Bus.BuildPageBLL.CreateHtml(RaltaVio.FrameWork.RunType.News, news);
            return true;
        }

        /// <summary>
        /// Being static, it goes through the shared instance; it returns the first matching row, or
        /// null if none match.
        /// </summary>
        public static News GetnewsByType(string Username,int type,int lcid)
        {
            string sql = "select * from News where Createby='{0}' and Type={1} and  Licd={2} ";
            sql = string.Format(sql, (Username ?? "").Replace("'", "''"), type, lcid);
            DataTable dt = NewsBLL.GetInstance().GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return News.Dr2Obj(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 检索
        /// </summary>
        /// <returns></returns>
        public System.Collections.IList Search(RaltaVio.Model.NewsManager.QueryO.NewsQuery query)
        {
            string sql = "select * from News where Licd={0} ";
            sql = string.Format(sql, (int)query.Licd);
            // Title is skipped only for an empty string; its quotes are doubled and it is matched
            // anywhere in the column.
            if (query.Title != "")
            {
                sql += " and  Title like '%{0}%' ";
                sql = string.Format(sql, query.Title.Replace("'", "''"));
            }
            if (query.PublishBeginDate != "")
            {
                // '#' is stripped from the date text so it stays inside the literal. The bounds
                // run from midnight on the begin day through 23:59:59 on the end day.
                sql += string.Format(" and  CreateDate >= #{0} 00:00:00# ", (query.PublishBeginDate ?? "").Replace("#", ""));
            }
            if (query.PublishEndDate != "")
            {
                sql += string.Format(" and  CreateDate <= #{0} 23:59:59# ", (query.PublishEndDate ?? "").Replace("#", ""));
            }
            if (query.Type > 0)
            {
                sql += string.Format(" and  Type={0} ", query.Type);
            }
            // The creator filter is always applied, so a null or empty CreateBy only matches rows
            // with an empty Createby.
            sql += string.Format(" and  Createby ='{0}' ", (query.CreateBy ?? "").Replace("'", "''"));
            sql += " order by show_idx desc,Lasteupdateby desc ";
            DataTable dt = GetDataTable(sql);
            return News.Dt2Objs(dt, BaseModel.ColumnNameEnum.DBName);
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable Search(RaltaVio.Model.NewsManager.QueryO.NewsQuery query,int first,int pagesize)
        {
            // NEWSDATE joins year, month and day with hyphens and no zero padding; this overload
            // has no date filters.
            string sql = "select *,year(createdate) &'-'& month(createdate)&'-'& day(createdate) as NEWSDATE from News where Licd={0} ";
            sql = string.Format(sql, (int)query.Licd);
            if (query.Title != "")
            {
                sql += " and  Title like '%{0}%' ";
                sql = string.Format(sql, query.Title.Replace("'", "''"));
            }
            if (query.Type > 0)
            {
                sql += string.Format(" and  Type={0} ", query.Type);
            }
            sql += string.Format(" and  Createby ='{0}' ", (query.CreateBy ?? "").Replace("'", "''"));
            sql += " order by show_idx desc,Lasteupdateby desc ";
            // first and pagesize are passed on to GetDataForPage, which does the paging.
            return MoreUser.Bussiness.BaseSearchConditonBLL.GetDataForPage(sql,first,pagesize);

        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <returns></returns>
        public int SearchCount(RaltaVio.Model.NewsManager.QueryO.NewsQuery query)
        {
            string sql = "select count(*) as count1  from News where Licd={0} ";
            sql = string.Format(sql, (int)query.Licd);
            if (query.Title != "")
            {
                sql += " and  Title like '%{0}%' ";
                sql = string.Format(sql, query.Title.Replace("'", "''"));
            }
            if (query.Type > 0)
            {
                sql += string.Format(" and  Type={0} ", query.Type);
            }
            sql += string.Format(" and  Createby ='{0}' ", (query.CreateBy ?? "").Replace("'", "''"));
            DataTable dt= GetDataTable(sql);
            // count(*) without grouping returns one row, so it is read directly.
            return int.Parse(dt.Rows[0]["count1"].ToString());
        }
        #region 定义单件模式使用的变量
        /// <summary>
        /// 本类的单件实例
        /// </summary>
        private static volatile NewsBLL m_instance = null;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        protected NewsBLL()
        {
           
        }

        /// <summary>
        /// 获得该类单件实例_线程安全
        /// </summary>
        /// <returns>本类单件实例</returns>
        public static NewsBLL GetInstance()
        {
            // Double-checked locking keeps to one shared instance under concurrent first calls.
            if (m_instance == null)
            {
                lock (typeof(NewsBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new NewsBLL();
                    }
                }
            }
            return m_instance;
        }
        /// <summary>
        /// 根据主键取出一个对象记录
        /// </summary>
        /// <param name = "key">主键值</param>
        /// <returns>News类型</returns>
        public News Get(News.Key key)
        {
            return this.ISqlDao.SelectOne(key.Seqno);
        }

        /// <summary>
        /// 检索News表中的所有记录
        /// </summary>
        /// <returns>News类型的泛型列表</returns>
        public IList<News> Select()
        {
            return this.ISqlDao.SelectAll();
        }

        /// <summary>
        /// 插入一个对象记录
        /// </summary>
        /// <param name = "obj">News对象</param>
        /// <returns>操作记录个数</returns>
        public int Insert(News obj)
        {
            int rows = 0;
            try
            {
                rows = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                // DAO failures go on to the caller.
                throw ex;
            }
            return rows;
        }

        /// <summary>
        /// 更新一个对象记录
        /// </summary>
        /// <param name = "obj">News对象</param>
        /// <returns>操作影响的记录个数</returns>
        public int Update(News obj)
        {
            return this.ISqlDao.Update(obj);
        }

        /// <summary>
        /// 从数据库内永久删除一个对象记录
        /// </summary>
        /// <param name = "obj">News对象</param>
        /// <returns>大于0-成功,其它-失败</returns>
        public int Delete(News obj)
        {
            return this.ISqlDao.Delete(obj.Seqno);
        }

       
	}
}
