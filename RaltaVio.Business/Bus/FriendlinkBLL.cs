/*
 * Manages Friendlink records and removes a link's uploaded image from disk before deleting its
 * row. DeleteObj builds the file's server path from the record's Createby and Filename, deletes
 * the file if it exists, then calls Delete, which passes straight to ISqlDao like Get, Select,
 * Insert and Update. The shared instance comes from GetInstance with double-checked locking.
 */
using System;
using System.Collections.Generic;
using RaltaVio.FrameWork;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.Bus;
using System.Web;
using System.IO;

namespace RaltaVio.Business.Bus
{
    public class FriendlinkBLL : BaseBLL<Friendlink>
    {
        /// <summary>
        /// 根据当前对象删除
        /// </summary>
        public void DeleteObj(Friendlink obj)
        {
            //是否有上传文件并且文件是否存在
            if (obj.Filename != string.Empty)
            {
                // Createby 7 and Filename a.png give ~/UpLoadFile/7/img/a.png. MapPath relies on
                // HttpContext.Current, so this call needs a current HTTP request.
                string path = HttpContext.Current.Server.MapPath("~/UpLoadFile/" + obj.Createby + "/img/" + obj.Filename);
                // A missing file is skipped, so the row is still deleted.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            // The row is removed only after the file step; if File.Delete throws, the row stays.
            this.Delete(obj);
        }


        protected FriendlinkBLL() {}

        /// <summary>
        /// volatile so the unlocked null check in GetInstance sees a fully built instance.
        /// </summary>
        private static volatile FriendlinkBLL m_instance = null;
        
        public static FriendlinkBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(FriendlinkBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new FriendlinkBLL();
                    }
                }
            }
            return m_instance;
        }


        public Friendlink Get(Friendlink.Key key)
        {
            return ISqlDao.SelectOne(key.Seqno);
        }

        public IList<Friendlink> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(Friendlink obj)
        {
            int iRet = 0;
            try
            {
                iRet = ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return iRet;
        }

        public int Update(Friendlink obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(Friendlink obj)
        {
            // Deletes by Seqno alone.
            return ISqlDao.Delete(obj.Seqno);
        }
    }

}
