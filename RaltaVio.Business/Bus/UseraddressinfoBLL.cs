/*
 * Reads and writes the address records kept per user number, reached through one shared instance.
 * Submit chooses insert or update from Seqno, the two lookups match on Res_User_NO, and the rest
 * hand off to the inherited ISqlDao keyed by Seqno.
 */
#region

using RaltaVio.Model.Bus;
using System;
using System.Data;
using System.Collections.Generic;
using RaltaVio.FrameWork;
using RaltaVio.Business;
using RaltaVio.Business.Bus;

#endregion


namespace RaltaVio.Business.Bus
{
    /// <summary>
    /// <para>Description: Useraddressinfo的业务处理类。</para>
    /// </summary>
    public class UseraddressinfoBLL : BaseBLL<Useraddressinfo>
    {
        /// <summary>
        /// Submit returns nothing, so the row counts from Insert and Update are not passed back.
        /// </summary>
        public void Submit(Useraddressinfo obj)
        {
            // A Seqno above 0 means a stored record; 0 or a negative value is inserted.
            if (obj.Seqno > 0)
            {
                this.Update(obj);
            }
            else
            {
                this.Insert(obj);
            }
        }
        public Useraddressinfo GetUseraddressinfoByUserno(string Userno)
        {
            // Only the first matching row is returned, with no ORDER BY deciding which; no match
            // gives null.
            string sql = string.Format(@"select *  from dbo.UserAddressInfo  where Res_user_no='{0}'", (Userno ?? "").Replace("'", "''"));
            DataTable dt = GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return Useraddressinfo.Dr2Obj(dt.Rows[0]);
            }
            else return null;
        }

        public DataTable SearchData(string creater)
        {
            // Returns every address row for the user as a DataTable; null or an empty string
            // matches Res_User_NO ''.
            return GetDataTable(string.Format("select * from Useraddressinfo  where Res_User_NO = '{0}'", (creater ?? "").Replace("'", "''")));
        }

        #region 定义单件模式使用的变量
        /// <summary>
        /// 本类的单件实例
        /// </summary>
        private static volatile UseraddressinfoBLL m_instance = null;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        protected UseraddressinfoBLL()
        {

        }

        /// <summary>
        /// 获得该类单件实例_线程安全
        /// </summary>
        /// <returns>本类单件实例</returns>
        public static UseraddressinfoBLL GetInstance()
        {
            // Double-checked locking keeps to one instance when several threads make the first
            // call together.
            if (m_instance == null)
            {
                lock (typeof(UseraddressinfoBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new UseraddressinfoBLL();
                    }
                }
            }
            return m_instance;
        }
        /// <summary>
        /// 根据主键取出一个对象记录
        /// </summary>
        /// <param name = "key">主键值</param>
        /// <returns>Useraddressinfo类型</returns>
        public Useraddressinfo Get(Useraddressinfo.Key key)
        {
            return this.ISqlDao.SelectOne(key.Seqno);
        }

        /// <summary>
        /// 检索Useraddressinfo表中的所有记录
        /// </summary>
        /// <returns>Useraddressinfo类型的泛型列表</returns>
        public IList<Useraddressinfo> Select()
        {
            return this.ISqlDao.SelectAll();
        }

        /// <summary>
        /// 插入一个对象记录
        /// </summary>
        /// <param name = "obj">Useraddressinfo对象</param>
        /// <returns>操作记录个数</returns>
        public int Insert(Useraddressinfo obj)
        {
            int rows = 0;
            try
            {
                rows = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                // Failures from the DAO go on to the caller.
                throw ex;
            }
            return rows;
        }

        /// <summary>
        /// 更新一个对象记录
        /// </summary>
        /// <param name = "obj">Useraddressinfo对象</param>
        /// <returns>操作影响的记录个数</returns>
        public int Update(Useraddressinfo obj)
        {
            return this.ISqlDao.Update(obj);
        }

        /// <summary>
        /// 从数据库内永久删除一个对象记录
        /// </summary>
        /// <param name = "obj">Useraddressinfo对象</param>
        /// <returns>大于0-成功,其它-失败</returns>
        public int Delete(Useraddressinfo obj)
        {
            // Only Seqno is used to pick the row.
            return this.ISqlDao.Delete(obj.Seqno);
        }

    }
}
