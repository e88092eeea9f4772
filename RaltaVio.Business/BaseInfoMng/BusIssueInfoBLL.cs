/*
 * Business access for BusIssueInfo records, reached through one lazily created shared instance.
 * GetBusIssueInfoByCode looks a record up by code, language id and creator, and stores a fresh one
 * when none exists. SubMit stamps the audit fields, runs BuildPageBLL.CreateHtml and then inserts
 * or updates. The remaining methods pass straight to the inherited ISqlDao, keyed by Seqno.
 */
using RaltaVio.Business;
using RaltaVio.Model.Bus;


using System;
using System.Data;
using System.Collections.Generic;
using RaltaVio.Model;
using RaltaVio.Model.BaseInfoMng;





namespace RaltaVio.Business.BaseInfoMng
{
    /// <summary>
    /// <para>Description: BusIssueInfo的业务处理类。</para>
	/// </summary>
	public class BusIssueInfoBLL:BaseBLL<BusIssueInfo>
	{
        /// <summary>
        /// 根据code取栏目
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusIssueInfo  GetBusIssueInfoByCode(string code, int lg, string createby)
        {
            string sql = @" select * From Bus_Issue_Info where code = '{0}' and lcid={1} and createby='{2}'";
            sql = string.Format(sql, (code ?? "").Replace("'", "''"), lg, (createby ?? "").Replace("'", "''"));
            
            DataTable dt = this.GetDataTable(sql);
            // The default record is built before the lookup result is checked and is only kept
            // when the query returned no row. InfoType and Code both take the code, the creator is
            // the current administrator rather than the createby argument, and both dates are now.
            BusIssueInfo o = new BusIssueInfo();
            o.InfoType = code;
            o.Code = code;
            o.Lcid = lg;
            o.Createby = AppContext.CurrentAdministrator.UserName;
            o.Createdate = DateTime.Now;
            o.LasteUpdateBy = AppContext.CurrentAdministrator.UserName;
            o.LasteUpdateDate = DateTime.Now;
            if (dt.Rows.Count == 0)
            {
                // The inserted object itself is returned, so the caller gets the default values
                // just written rather than a re-read row.
                this.Insert(o);
            }
            else
            {
                // When several rows match, only the first is used, and with no ORDER BY the
                // database decides which row that is.
                o = BusIssueInfo.Dr2Obj(dt.Rows[0]);
            }
            return o;
        }

        public int SubMit(BusIssueInfo o)
        {
            // Seqno 0 marks a record that has not been stored yet, so only then are the creation
            // fields set and the row inserted rather than updated.
            if (o.Seqno == 0)//新增
            {
                o.Createby = AppContext.CurrentAdministrator.UserName;
                o.Createdate = DateTime.Now;
            }
            o.LasteUpdateBy = AppContext.CurrentAdministrator.UserName;
            o.LasteUpdateDate = DateTime.Now;
            // HTML generation runs before the save, so for a new record it sees Seqno still 0.
            RaltaVio.Model.Bus.BuildPageBLL.CreateHtml(RaltaVio.FrameWork.RunType.BusIssueInfo, o);
            return o.Seqno == 0 ? this.Insert(o) : this.Update(o);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        protected BusIssueInfoBLL()
        {
           
        }

        /// <summary>
        /// 获得该类单件实例_线程安全
        /// </summary>
        /// <returns>本类单件实例</returns>
        public static BusIssueInfoBLL GetInstance()
        {
            // Double-checked locking: the unlocked test skips the lock once the instance exists,
            // and the second test inside the lock stops two threads that both saw null from each
            // creating one. The volatile field makes the write visible across threads.
            if (m_instance == null)
            {
                lock (typeof(BusIssueInfoBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new BusIssueInfoBLL();
                    }
                }
            }
            return m_instance;
        }
        /// <summary>
        /// 根据主键取出一个对象记录
        /// </summary>
        /// <param name = "key">主键值</param>
        /// <returns>BusIssueInfo类型</returns>
        public BusIssueInfo Get(BusIssueInfo.Key key)
        {
            return this.ISqlDao.SelectOne(key.Seqno);
        }

        /// <summary>
        /// 检索BusIssueInfo表中的所有记录
        /// </summary>
        /// <returns>BusIssueInfo类型的泛型列表</returns>
        public IList<BusIssueInfo> Select()
        {
            return this.ISqlDao.SelectAll();
        }

        /// <summary>
        /// 插入一个对象记录
        /// </summary>
        /// <param name = "obj">BusIssueInfo对象</param>
        /// <returns>操作记录个数</returns>
        public int Insert(BusIssueInfo obj)
        {
            int rows = 0;
            try
            {
                rows = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                // Any DAO failure is thrown on to the caller, so a returned count always comes
                // from a completed insert.
                throw ex;
            }
            return rows;
        }

        /// <summary>
        /// 更新一个对象记录
        /// </summary>
        /// <param name = "obj">BusIssueInfo对象</param>
        /// <returns>操作影响的记录个数</returns>
        public int Update(BusIssueInfo obj)
        {
            return this.ISqlDao.Update(obj);
        }

        /// <summary>
        /// 从数据库内永久删除一个对象记录
        /// </summary>
        /// <param name = "obj">BusIssueInfo对象</param>
        /// <returns>大于0-成功,其它-失败</returns>
        public int Delete(BusIssueInfo obj)
        {
            // Only Seqno is read from obj; its other fields play no part in the delete.
            return this.ISqlDao.Delete(obj.Seqno);
        }

        #region 定义单件模式使用的变量
        /// <summary>
        /// 本类的单件实例
        /// </summary>
        private static volatile BusIssueInfoBLL m_instance = null;
        #endregion
       
	}
}
