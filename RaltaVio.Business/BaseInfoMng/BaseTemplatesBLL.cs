/*
 * Reads and writes Base_Templates records through one shared object: Submit picks insert or update
 * from the id, SearchByCondition runs a filtered SQL query into a DataTable, and the rest forwards
 * to the ISqlDao inherited from BaseBLL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataAccess;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.BaseInfoMng.QueryO;


namespace RaltaVio.Business.BaseInfoMng
{
    public class BaseTemplatesBLL : BaseBLL<BaseTemplates>
    {
        /// <summary>
        /// An id above zero means the row exists and is updated; zero or a negative id inserts a
        /// new row.
        /// </summary>
        public void Submit(BaseTemplates obj)
        {
            if (obj.TemplateId > 0)
            {
                Update(obj);
            }
            else
            {
                Insert(obj);
            }
        }
       
        public DataTable SearchByCondition(BaseTemplatesQuery query)
        {
            // Quotes in the name are doubled so they stay inside the literal, and a null name
            // becomes empty, giving like '%%', so only the limit filter narrows the rows; TempName
            // O'Neil yields like '%O''Neil%'.
            string sql = string.Format("select * from Base_Templates where Template_Name like '%{0}%'", (query.TempName ?? "").Replace("'", "''"));
            if (!string.IsNullOrEmpty(query.LimitLevel))
            {
                // LimitLevel must parse as an integer, or int.Parse throws before any query runs;
                // "3" appends Limit_Num <= 3.
                sql = sql + " and  Limit_Num <= " + int.Parse(query.LimitLevel);
            }
            return GetDataTable(sql);
        }
    
        #region 构造函数



        
        protected BaseTemplatesBLL()
        {
        }
        //实现单例  
        private static volatile BaseTemplatesBLL m_instance = null;

        public static BaseTemplatesBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(BaseTemplatesBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new BaseTemplatesBLL();
                    }
                }
            }
            return m_instance;
        }

        #region 单例实现


        public BaseTemplates Get(BaseTemplates.Key key)
        {
            return ISqlDao.SelectOne(key.TemplateId);
        }
        public IList<BaseTemplates> Select()
        {
            return ISqlDao.SelectAll();
        }
        public int Insert(BaseTemplates obj)
        {
            int res = 0;
            try
            {
                res = ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return res;
        }
        public int Update(BaseTemplates obj)
        {
            return ISqlDao.Update(obj);
        }
        public int Delete(BaseTemplates obj)
        {
            return ISqlDao.Delete(obj.TemplateId);
        }
        #endregion

        #endregion
    }
}
