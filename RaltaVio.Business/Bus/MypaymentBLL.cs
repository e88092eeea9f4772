/*
 * Singleton business class for Mypayment rows, keyed by Seqno. It adds queries by creator and by
 * pay code, plus an insert-or-update Subimt.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.Bus;

namespace RaltaVio.Business.Bus
{
	public class MypaymentBLL : BaseBLL<Mypayment>
	{
        private static volatile MypaymentBLL m_instance = null;

        protected MypaymentBLL()
        {
        }

        public static MypaymentBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(MypaymentBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new MypaymentBLL();
                    }
                }
            }
            return m_instance;
        }

        public Mypayment Get(Mypayment.Key key)
        {
            return ISqlDao.SelectOne(key.Seqno);
        }

        public IList<Mypayment> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(Mypayment obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(Mypayment obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(Mypayment obj)
        {
            return ISqlDao.Delete(obj.Seqno);
        }

        /// <summary>
        /// Returns all rows for one creator as a raw DataTable, which is empty when there are none.
        /// </summary>
        public DataTable GetPayMent(string crateby)
        {
            string sql = string.Format("select * from MyPayment where CreateBy='{0}'", EscapeSql(crateby));
            return GetDataTable(sql);
        } 
        /// <summary>
        /// Seqno above zero updates; zero or negative inserts. The result is true only when that
        /// DAO call returns more than zero.
        /// </summary>
        public bool Subimt(Mypayment p)
        {

            if (p.Seqno > 0)
            {
                return this.Update(p) > 0;
            }
            else
            {
                return this.Insert(p) > 0;
            }
        }
        /// <summary>
        /// Matches on both pay code and creator, so the same code under another user is not found.
        /// Returns the first row mapped through Dr2Obj, or null when no row matches.
        /// </summary>
        public Mypayment GetMyPaymentByCode(string code,string username)
        {
            string sql = string.Format("select * from Mypayment where paycode = '{0}' and createby='{1}'", EscapeSql(code), EscapeSql(username));
            DataTable dt = GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                return Mypayment.Dr2Obj(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }
	}
}
