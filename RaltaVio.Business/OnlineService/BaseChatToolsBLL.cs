/*
 * Looks up chat tool records by their code with a raw SQL query whose row is mapped back to a
 * BaseChatTools object. Otherwise it offers key-based CRUD through the ISqlDao inherited from
 * BaseBLL. GetInstance creates a single shared instance lazily.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using IBatisNet.DataMapper;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using static RaltaVio.Model.BaseModel;
using RaltaVio.Model.OnlineService;

namespace RaltaVio.Business.OnlineService
{
    public class BaseChatToolsBLL : BaseBLL<BaseChatTools>
    {
        #region 自定义方法
        /// <summary>
        /// 根据编号查询出对象
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BaseChatTools GetByChatToolsCode(string code)
        {
            // A null code is searched as an empty string, and single quotes are doubled, so a'b
            // becomes 'a''b'.
            string strSql = string.Format("select * from Base_Chat_Tools cs where cs.Chat_Tool_CODE='{0}'", (code ?? "").Replace("'", "''"));
            DataTable dt = GetDataTable(strSql);
            // With several matches only the first row returned is used; with none the result is
            // null.
            if (dt.Rows.Count > 0)
            {
                // Columns are mapped to properties by their database names.
                return BaseChatTools.Dr2Obj(dt.Rows[0], ColumnNameEnum.DBName);
            }
            return null;
        }
        #endregion

        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected BaseChatToolsBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static BaseChatToolsBLL GetInstance()
        {
            // The lock is taken only while no instance exists yet. The inner check keeps two
            // racing threads from each creating one.
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(BaseChatToolsBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new BaseChatToolsBLL();
                    }
                }
            }
            return m_instance;
        }

        public BaseChatTools Get(BaseChatTools.Key key)
        {
#region [Code Before]
            // Key lookups and deletes both go by Seqno.
            return this.ISqlDao.SelectOne(key.Seqno);
#endregion [Code Before]
        }

        public IList<BaseChatTools> Select()
        {
#region [Code Before]
            return this.ISqlDao.SelectAll();
#endregion [Code Before]
        }

        public int Insert(BaseChatTools obj)
        {
            int ret = 0;
            try
            {
                // Whatever ISqlDao.Insert returns is passed back unchanged, and any exception
                // reaches the caller.
                ret = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        public int Update(BaseChatTools obj)
        {
#region [Code]
            return this.ISqlDao.Update(obj);
#endregion [Code] 
        }

        public int Delete(BaseChatTools obj)
        {
#region [Code]
            return this.ISqlDao.Delete(obj.Seqno);
#endregion [Code]
        }

        // Singleton BLL Interface
        private static volatile BaseChatToolsBLL m_instance = null;
#endregion
    }
}
