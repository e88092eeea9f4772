/*
 * Singleton business class for Emailsever records, keyed by Msgid. It adds a lookup by creator and
 * an insert-or-update Subimt on top of the inherited DAO calls.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.Bus;
using static RaltaVio.Model.BaseModel;

namespace RaltaVio.Business.Bus
{
	public class EmailseverBLL : BaseBLL<Emailsever>
	{
        /// <summary>
        /// Shared instance, published through the same double-checked lock pattern as the other
        /// business singletons.
        /// </summary>
        private static volatile EmailseverBLL m_instance = null;

        protected EmailseverBLL()
        {
        }

        public static EmailseverBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(EmailseverBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new EmailseverBLL();
                    }
                }
            }
            return m_instance;
        }

        public Emailsever Get(Emailsever.Key key)
        {
            return ISqlDao.SelectOne(key.Msgid);
        }

        public IList<Emailsever> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(Emailsever obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(Emailsever obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(Emailsever obj)
        {
            return ISqlDao.Delete(obj.Msgid);
        }

        /// <summary>
        /// Maps the first matching row by database column names, or returns null when the table is
        /// null or empty. If one creator has several rows, only the first is used, in whatever
        /// order the database returns them.
        /// </summary>
        public Emailsever GetEmailseverByCreateBy(string CreateBy)
        {
            string sql = string.Format("select * from EmailSever where CreateBy='{0}'", EscapeSql(CreateBy));
            DataTable dt = GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return Emailsever.Dr2Obj(dt.Rows[0], ColumnNameEnum.DBName);
            }
            return null;
        }

        /// <summary>
        /// A positive Msgid means update, otherwise insert. Returns true only when the DAO call
        /// returns a value above zero.
        /// </summary>
        public bool Subimt(Emailsever obj)
        {
            if (obj.Msgid > 0)
            {
                return Update(obj) > 0;
            }
            else
            {
                return Insert(obj) > 0;
            }
        }
	}
}
