/*
 * Singleton business class for download file types, keyed by DownloadFileTypeId. It adds an
 * insert-or-update Submit and a check that no download file still uses a type.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.DownLoadMgnt;

namespace RaltaVio.Business.DownLoadMgnt
{
	public class DownloadFileTypeBLL : BaseBLL<DownloadFileType>
	{
        private static volatile DownloadFileTypeBLL m_instance = null;

        protected DownloadFileTypeBLL()
        {
        }

        public static DownloadFileTypeBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(DownloadFileTypeBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new DownloadFileTypeBLL();
                    }
                }
            }
            return m_instance;
        }

        public DownloadFileType Get(DownloadFileType.Key key)
        {
            return ISqlDao.SelectOne(key.DownloadFileTypeId);
        }

        public IList<DownloadFileType> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(DownloadFileType obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(DownloadFileType obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(DownloadFileType obj)
        {
            return ISqlDao.Delete(obj.DownloadFileTypeId);
        }

        /// <summary>
        /// Id 0 means new and is inserted; any other id updates. The DAO results are discarded, so
        /// callers get no count back.
        /// </summary>
        public void Submit(DownloadFileType obj)
        {
            if( obj.DownloadFileTypeId == 0)
            {
                this.Insert(obj);
            }
            else
            {
                this.Update(obj);
            }
        }

        /// <summary>
        /// True only when no download_file row has this type in class_type. The id is compared as a
        /// quoted string literal, e.g. class_type='3'.
        /// </summary>
        public bool Candelete(string typeId)
        {
            string sql = string.Format("select * from download_file where class_type='{0}'", EscapeSql(typeId));
            DataTable dt = GetDataTable(sql);
            return dt.Rows.Count == 0;
        }
	}
}
