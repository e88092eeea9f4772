/*
 * Manages home-page picture records through one shared instance from GetInstance. Reads, inserts,
 * updates and deletes go to the ISqlDao inherited from BaseBLL, keyed by BaseHomePicsId. Deleting
 * a record first removes its uploaded image file from the site's UpLoadFile folder, then removes
 * the database row. Submit chooses between insert and update from the id.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using IBatisNet.DataMapper;
using System.IO;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using RaltaVio.Model.BaseInfoMng;

namespace RaltaVio.Business.BaseInfoMng
{
    public class BaseHomePicsBLL : BaseBLL<BaseHomePics>
    {
        #region 自定义
        //删除对象
        public void DeleteObj(BaseHomePics obj)
        {
            // A null Filename also passes this test. The path then ends at the img folder itself,
            // and File.Exists returns false for a directory, so no file is deleted.
            if (obj.Filename!=string.Empty)
            {
                // The image is expected at ~/UpLoadFile/<Createby>/img/<Filename>. MapPath goes
                // through HttpContext.Current, so this only works while an HTTP request is being
                // handled.
                string strFile = HttpContext.Current.Server.MapPath("~/UpLoadFile/" + obj.Createby + "/img/" + obj.Filename);
                if (File.Exists(strFile))
                {
                    File.Delete(strFile);
                }
            }
            // The row is removed even when no file was found. If File.Delete throws, the row is
            // kept.
            this.Delete(obj);
        }

        public void Submit(BaseHomePics c)
        {
            // An id of zero or less marks a record not yet stored, so it is inserted rather than
            // updated.
            if (c.BaseHomePicsId > 0)
            {
                GetInstance().Update(c);
            }
            else
            {
                GetInstance().Insert(c);
            }
        }
        #endregion

        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected BaseHomePicsBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static BaseHomePicsBLL GetInstance()
        {
            // The lock is taken only while the instance is still null. The second check under the
            // lock stops two threads that both saw null from each creating one.
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(BaseHomePicsBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new BaseHomePicsBLL();
                    }
                }
            }
            return m_instance;
        }

        public BaseHomePics Get(BaseHomePics.Key key)
        {
#region [Code Before]
            // Only the id from the key is passed to the data layer.
            return this.ISqlDao.SelectOne(key.BaseHomePicsId);
#endregion [Code Before]
        }

        public IList<BaseHomePics> Select()
        {
#region [Code Before]
            return this.ISqlDao.SelectAll();
#endregion [Code Before]
        }

        public int Insert(BaseHomePics obj)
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

        public int Update(BaseHomePics obj)
        {
#region [Code]
            // Update sends the whole object to ISqlDao and returns its result unchanged.
            return this.ISqlDao.Update(obj);
#endregion [Code] 
        }

        public int Delete(BaseHomePics obj)
        {
#region [Code]
            // Deletion goes by BaseHomePicsId alone, so the other fields of obj play no part.
            return this.ISqlDao.Delete(obj.BaseHomePicsId);
#endregion [Code]
        }

        // Singleton BLL Interface
        private static volatile BaseHomePicsBLL m_instance = null;
#endregion
    }
}
