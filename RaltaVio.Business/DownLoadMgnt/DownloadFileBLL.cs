/*
 * Manages downloadable file records: Submit inserts or updates by id, GetByCondition builds a
 * WHERE fragment from the query and runs the mapped statement DownloadFile_GetByCondition with it,
 * and DeleteObj removes a record's stored files from disk before deleting its row. One shared
 * object serves all callers, and single-row work goes through the ISqlDao inherited from BaseBLL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataAccess;
using RaltaVio.Model.DownLoadMgnt;
using RaltaVio.Model.DownLoadMgnt.QueryO;


namespace RaltaVio.Business.DownLoadMgnt
{
    public class DownloadFileBLL : BaseBLL<DownloadFile>
    {
        public void Submit(DownloadFile obj)
        {
            // Only an id of exactly 0 inserts; any other value, negative included, updates.
            if (obj.DownloadFileId == 0)
            {
                Insert(obj);
            }
            else
            {
                Update(obj);

            }
        }

        public IList<DownloadFile> GetByCondition(DownloadFileQuery query)
        {
            // Starts from 1=1 so each filter can be appended with and; the finished text is handed
            // over under the key where.
            string sqlwhere = " 1=1 ";
            if (!string.IsNullOrEmpty(query.Title))
            {
                sqlwhere += string.Format("  and Title like '%{0}%' ", query.Title.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(query.BeginDate))
            {
                // Quotes and # are stripped to keep the value inside the # delimiters; the begin
                // date is used as given, while the end date is stretched to 23:59:59 so that whole
                // day is included.
                sqlwhere += string.Format("  and CreateDate >= #{0}# ", query.BeginDate.Replace("'", "").Replace("#", ""));
            }
            if (!string.IsNullOrEmpty(query.EndDate))
            {
                sqlwhere += string.Format("  and CreateDate <= #{0} 23:59:59# ", query.EndDate.Replace("'", "").Replace("#", ""));
            }
            if (!string.IsNullOrEmpty(query.TypeId))
            {
                // Class_Type is compared as a quoted string, with quotes doubled.
                sqlwhere += string.Format("  and Class_Type = '{0}'", query.TypeId.Replace("'", "''"));
            }
            Hashtable hashTable = new Hashtable();

            hashTable.Add("where", sqlwhere);
            return ISqlDao.Select("DownloadFile_GetByCondition", hashTable);
        }

        /// <summary>
        /// Needs a current web request, since paths are mapped through HttpContext.Current; each of
        /// the three file names is skipped when empty or when no file exists at
        /// ~/UploadFile/{Createby}/File/{name}.
        /// </summary>
        public void DeleteObj(DownloadFile obj)
        {
            string path;

            if (obj.FilePath1 != string.Empty)
            {
                path = System.Web.HttpContext.Current.Server.MapPath("~/UploadFile/" + obj.Createby + "/File/" + obj.FilePath1);
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
            if (obj.FilePath2 != string.Empty)
            {
                path = System.Web.HttpContext.Current.Server.MapPath("~/UploadFile/" + obj.Createby + "/File/" + obj.FilePath2);
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
            if (obj.FilePath3 != string.Empty)
            {
                path = System.Web.HttpContext.Current.Server.MapPath("~/UploadFile/" + obj.Createby + "/File/" + obj.FilePath3);
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
            }
            // The row goes last, so if a file delete throws, the record stays in place.
            Delete(obj);
        }
        #region 构造函数


        protected DownloadFileBLL()
        {
        }
        //实现单例  
        private static volatile DownloadFileBLL m_instance = null;

        public static DownloadFileBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(DownloadFileBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new DownloadFileBLL();
                    }
                }
            }
            return m_instance;
        }

        #region 单例实现


        public DownloadFile Get(DownloadFile.Key key)
        {
            return ISqlDao.SelectOne(key.DownloadFileId);
        }
        public IList<DownloadFile> Select()
        {
            return ISqlDao.SelectAll();
        }
        public int Insert(DownloadFile obj)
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
        public int Update(DownloadFile obj)
        {
            return ISqlDao.Update(obj);
        }
        public int Delete(DownloadFile obj)
        {
            return ISqlDao.Delete(obj.DownloadFileId);
        }
        #endregion

        #endregion
    }
}
