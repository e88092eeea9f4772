/*
 * Manages the news type tree and fills drop-down lists with it. BindDropListTreeType selects the
 * types under a given code. TreeListData then walks them depth first from ParentID 0, writing each
 * title behind box-drawing characters that show its place in the tree. Save and SubMit insert or
 * update by Seqno; SubMit also stamps the current administrator, fills an empty Code from Seqno
 * and runs BuildPageBLL.CreateHtml.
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
    /// <para>Description: Newstype的业务处理类。</para>
	/// </summary>
	public class NewstypeBLL:BaseBLL<Newstype>
	{
        /// <summary>
        /// Prefix state for TreeListData: symbolf holds the indent built up by the enclosing
        /// levels, and symbol holds the current row's branch mark. Both are instance fields changed
        /// during the walk.
        /// </summary>
        string symbolf = "";
        string symbol = "";
        public static void BindDropListTreeType(System.Web.UI.WebControls.ListControl listControl,string code)
        {
            string condition = MoreUser.Bussiness.BaseSearchConditonBLL.GetConditon();

            // Matches the type with this code and its direct children, both limited by condition;
            // an empty code matches every row that meets condition.
            string sql = string.Format("select * from NewsType where " +
                                       " ( ( Code='{0}' or ''='{0}' )" +
                                       "   or ParentID in (select seqno from NewsType where code='{0}' and {1}))" +
                                       "  and {1}", (code ?? "").Replace("'", "''"), condition);
            DataTable dt = NewstypeBLL.GetInstance().GetDataTable(sql);

            DataTable dt_tree = new DataTable();
            dt_tree.Columns.Add("ParentID");
            dt_tree.Columns.Add("title");
            dt_tree.Columns.Add("seqno");
            // A fresh instance is used rather than the shared one, so the walk starts with empty
            // prefixes and shares them with no other caller.
            NewstypeBLL newstypeBLL = new NewstypeBLL();
            // The walk starts at ParentID 0, so rows whose parent chain never reaches 0 are not in
            // dt_tree.
            newstypeBLL.TreeListData("0", dt, dt_tree);
            // When no row links back to ParentID 0, the flat query result is bound instead, in
            // query order and without prefixes.
            if (dt_tree != null && dt_tree.Rows.Count > 0)
            {
                listControl.DataSource = dt_tree;
            }
            else
            {
                listControl.DataSource = dt;
            }
            listControl.DataTextField = "title";
            listControl.DataValueField = "seqno";
            listControl.DataBind();
        }

        public void TreeListData(string parentID, DataTable allTable, DataTable NewTable)//父ID为parentID的记录集
        {
            // Children are found through a DataTable filter expression on ParentID, with the
            // parent's seqno text as the value.
            DataRow[] dr = allTable.Select("ParentID=" + parentID);
            int count = dr.Length;
            for (int i = 0; i < count; i++)
            {
                if (i + 1 == count)
                    symbol = "└";
                else
                    symbol = "├";
                DataRow row = NewTable.NewRow();
                row["ParentID"] = dr[i]["ParentID"].ToString();
                row["title"] = symbolf + symbol + dr[i]["title"].ToString();
                row["seqno"] = dr[i]["seqno"].ToString();
                NewTable.Rows.Add(row);
                if (i + 1 == count)
                    symbolf += "　";
                else
                    symbolf += "│";
                TreeListData(dr[i]["seqno"].ToString(), allTable, NewTable);
                // Dropping the character added before the recursion restores this level's indent
                // for the next sibling.
                symbolf = symbolf.Substring(0, symbolf.Length - 1);
            }
        }

        public bool Save(RaltaVio.Model.NewsManager.Newstype news)
        {


            // Save stamps dates only; unlike SubMit, it sets no user names and leaves an empty
            // Code as it is.
            news.Lasteupdatedate = DateTime.Now;
            if (news.Seqno == 0)
            {
                news.Createdate = DateTime.Now;
                this.Insert(news);
        
            }
            else
            {
                this.Update(news);
        
            }
            return true;
        }

        public bool SubMit(RaltaVio.Model.NewsManager.Newstype news)
        {
            news.Lasteupdateby = AppContext.CurrentAdministrator.UserName;
            news.Lasteupdatedate = DateTime.Now;
            if (news.Seqno == 0)
            {
                news.Createby = AppContext.CurrentAdministrator.UserName;
                news.Createdate = DateTime.Now;
                this.Insert(news);
                // As in NewsBLL, this relies on Insert leaving the new Seqno in the object, and a
                // second Update stores the derived Code.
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

            // Page generation runs after the save.
            RaltaVio.Model.Bus.BuildPageBLL.CreateHtml(RaltaVio.FrameWork.RunType.Newstype, news);
            return true;
        }

        public DataTable GetTypeByUsername(NewsTypeQuery query)
        {
            string sql = @"select * from NewsType where Licd={0} and " +
                   "    Createby ='{1}' ";
            sql = string.Format(sql, query.Licd, (query.CreateBy ?? "").Replace("'", "''"));
            return this.GetDataTable(sql);
        }

        public System.Collections.IList Search(NewsTypeQuery query)
        {
            string condition = MoreUser.Bussiness.BaseSearchConditonBLL.GetConditon(true);

            // 1=1 lets every filter start with and; condition is appended last.
            string sql = "select * from NewsType where 1=1 ";
            sql = string.Format(sql, query.Licd);
            if (query.PublishBeginDate != "")
            {
                // Date bounds use # literals with '#' stripped from the input, and together they
                // cover whole days.
                sql += " and  CreateDate >= #{0} 00:00:00# ";
                sql = string.Format(sql, (query.PublishBeginDate ?? "").Replace("#", ""));
            }
            if (query.PublishEndDate != "")
            {
                sql += " and  CreateDate <= #{0} 23:59:59# ";
                sql = string.Format(sql, (query.PublishEndDate ?? "").Replace("#", ""));
            }
            if (query.NewsTypeName != "")
            {
                sql += " and  title like '%{0}%'  ";
                sql = string.Format(sql, (query.NewsTypeName ?? "").Replace("'", "''"));
            }
            sql += condition;
            DataTable dt = GetDataTable(sql);
            return Newstype.Dt2Objs(dt);
        }

        #region 定义单件模式使用的变量
        /// <summary>
        /// 本类的单件实例
        /// </summary>
        private static volatile NewstypeBLL m_instance = null;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        protected NewstypeBLL()
        {
           
        }

        /// <summary>
        /// 获得该类单件实例_线程安全
        /// </summary>
        /// <returns>本类单件实例</returns>
        public static NewstypeBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(NewstypeBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new NewstypeBLL();
                    }
                }
            }
            return m_instance;
        }
        /// <summary>
        /// 根据主键取出一个对象记录
        /// </summary>
        /// <param name = "key">主键值</param>
        /// <returns>Newstype类型</returns>
        public Newstype Get(Newstype.Key key)
        {
            return this.ISqlDao.SelectOne(key.Seqno);
        }

        /// <summary>
        /// 检索Newstype表中的所有记录
        /// </summary>
        /// <returns>Newstype类型的泛型列表</returns>
        public IList<Newstype> Select()
        {
            return this.ISqlDao.SelectAll();
        }

        /// <summary>
        /// 插入一个对象记录
        /// </summary>
        /// <param name = "obj">Newstype对象</param>
        /// <returns>操作记录个数</returns>
        public int Insert(Newstype obj)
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
        /// <param name = "obj">Newstype对象</param>
        /// <returns>操作影响的记录个数</returns>
        public int Update(Newstype obj)
        {
            return this.ISqlDao.Update(obj);
        }

        /// <summary>
        /// 从数据库内永久删除一个对象记录
        /// </summary>
        /// <param name = "obj">Newstype对象</param>
        /// <returns>大于0-成功,其它-失败</returns>
        public int Delete(Newstype obj)
        {
            return this.ISqlDao.Delete(obj.Seqno);
        }

       
	}
}
