/*
 * Reads LevelWord rows for a TypeName and TypeValue pair through static helpers that run raw SQL
 * on the shared instance. When no state is given, the helpers default to state 1. The rest is the
 * usual lazily created singleton, with CRUD that passes to the inherited ISqlDao keyed by
 * Levelwordid.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data; 

using IBatisNet.DataMapper;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;

namespace RaltaVio.Business.Bus
{
    public class LevelwordBLL : BaseBLL<Levelword>
    {

        #region 自定义方法

        public static DataTable GetData(string TypeName, string TypeValue)
        {
            // State 1 is the default filter value when the caller gives none.
            return GetData(TypeName, TypeValue, 1);
        }


        public static DataTable GetData(string TypeName, string TypeValue,int state)
        {
            // Null names or values become empty strings and single quotes are doubled, so a
            // TypeName of a'b yields TypeName='a''b'. The state is an int and is written as a bare
            // number, for example state=1.
            string strSql = string.Format("select * from LevelWord where TypeName='{0}' and TypeValue='{1}' and state={2}", (TypeName ?? "").Replace("'", "''"), (TypeValue ?? "").Replace("'", "''"), state);
            // GetDataTable is an instance member, so the static helper borrows the singleton to
            // run the query.
            return GetInstance().GetDataTable(strSql);
        }

        #endregion

        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected LevelwordBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static LevelwordBLL GetInstance()
        {
            // The lock is taken only while no instance exists yet. The inner check keeps two
            // racing threads from each creating one.
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(LevelwordBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new LevelwordBLL();
                    }
                }
            }
            return m_instance;
        }

        public Levelword Get(Levelword.Key key)
        {
#region [Code Before]
            // Only Levelwordid from the key reaches the data layer.
            return this.ISqlDao.SelectOne(key.Levelwordid);
#endregion [Code Before]
        }

        public IList<Levelword> Select()
        {
#region [Code Before]
            return this.ISqlDao.SelectAll();
#endregion [Code Before]
        }

        public int Insert(Levelword obj)
        {
            int ret = 0;
            try
            {
                ret = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        public int Update(Levelword obj)
        {
#region [Code]
            return this.ISqlDao.Update(obj);
#endregion [Code] 
        }

        public int Delete(Levelword obj)
        {
#region [Code]
            // Rows are deleted by Levelwordid alone.
            return this.ISqlDao.Delete(obj.Levelwordid);
#endregion [Code]
        }

        // Singleton BLL Interface
        private static volatile LevelwordBLL m_instance = null;
#endregion
    }
}
