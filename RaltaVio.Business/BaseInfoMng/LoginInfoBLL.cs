/*
 * Gives one lazily created shared instance for reading and writing LoginInfo rows. Each call
 * passes straight to the ISqlDao inherited from BaseBLL, with Seqno as the key.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using IBatisNet.DataMapper;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using RaltaVio.Model.BaseInfoMng;

namespace RaltaVio.Business.BaseInfoMng
{
    public class LoginInfoBLL : BaseBLL<LoginInfo>
    {
        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected LoginInfoBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static LoginInfoBLL GetInstance()
        {
            // Lazy creation: the lock is taken only while the instance is still null. The inner
            // check stops two threads that both saw null from each building an instance.
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(LoginInfoBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new LoginInfoBLL();
                    }
                }
            }
            return m_instance;
        }

        public LoginInfo Get(LoginInfo.Key key)
        {
#region [Code Before]
            // Looks up by Seqno. What comes back when no row matches depends on ISqlDao.SelectOne.
            return this.ISqlDao.SelectOne(key.Seqno);
#endregion [Code Before]
        }

        public IList<LoginInfo> Select()
        {
#region [Code Before]
            return this.ISqlDao.SelectAll();
#endregion [Code Before]
        }

        public int Insert(LoginInfo obj)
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

        public int Update(LoginInfo obj)
        {
#region [Code]
            return this.ISqlDao.Update(obj);
#endregion [Code] 
        }

        public int Delete(LoginInfo obj)
        {
#region [Code]
            // Deletion goes by Seqno alone, so the other fields of obj are not checked.
            return this.ISqlDao.Delete(obj.Seqno);
#endregion [Code]
        }

        // Singleton BLL Interface
        private static volatile LoginInfoBLL m_instance = null;
#endregion
    }
}
