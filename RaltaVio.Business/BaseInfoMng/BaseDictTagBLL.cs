/*
 * Gives the business layer one shared object for reading and writing BaseDictTag records, where
 * each call forwards to the ISqlDao inherited from BaseBLL and records are identified by
 * BaseDictTagId.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataAccess;
using RaltaVio.Model.BaseInfoMng;


namespace RaltaVio.Business.BaseInfoMng
{
    public class BaseDictTagBLL : BaseBLL<BaseDictTag>
    {
     
        #region 构造函数



        
        /// <summary>
        /// Protected so that outside code reaches the object through GetInstance instead of
        /// creating its own.
        /// </summary>
        protected BaseDictTagBLL()
        {
        }
        //实现单例  
        private static volatile BaseDictTagBLL m_instance = null;

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the object exists, and
        /// the inner test stops two threads that both saw null from creating two objects.
        /// </summary>
        public static BaseDictTagBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(BaseDictTagBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new BaseDictTagBLL();
                    }
                }
            }
            return m_instance;
        }

        #region 单例实现


        public BaseDictTag Get(BaseDictTag.Key key)
        {
            return ISqlDao.SelectOne(key.BaseDictTagId);
        }
        public IList<BaseDictTag> Select()
        {
            return ISqlDao.SelectAll();
        }
        public int Insert(BaseDictTag obj)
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
        public int Update(BaseDictTag obj)
        {
            return ISqlDao.Update(obj);
        }
        public int Delete(BaseDictTag obj)
        {
            return ISqlDao.Delete(obj.BaseDictTagId);
        }
        #endregion

        #endregion
    }
}
