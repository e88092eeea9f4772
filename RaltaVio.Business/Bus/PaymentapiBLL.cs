/*
 * Singleton business class for Paymentapi records, keyed by Seqno. Besides the inherited DAO calls
 * it searches by name, fills a web DropDownList and looks up by code. DeletePayMent removes a
 * record together with the Mypayment rows whose paycode equals its Code.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.Bus;
using System.Web.UI.WebControls;

namespace RaltaVio.Business.Bus
{
	public class PaymentapiBLL : BaseBLL<Paymentapi>
	{
        private static volatile PaymentapiBLL m_instance = null;

        protected PaymentapiBLL()
        {
        }

        public static PaymentapiBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(PaymentapiBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new PaymentapiBLL();
                    }
                }
            }
            return m_instance;
        }

        public Paymentapi Get(Paymentapi.Key key)
        {
            return ISqlDao.SelectOne(key.Seqno);
        }

        public IList<Paymentapi> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(Paymentapi obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(Paymentapi obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(Paymentapi obj)
        {
            return ISqlDao.Delete(obj.Seqno);
        }

        /// <summary>
        /// Seqno above zero updates, otherwise inserts; true only when the DAO call returns more
        /// than zero.
        /// </summary>
        public bool Subimt(Paymentapi p)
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
        /// Substring match on Name. A null or empty name yields '%%', which matches every row.
        /// </summary>
        public DataTable Search(string name)
        {
            string sql = "select * from PaymentApi where Name like '%" + EscapeSql(name) + "%'";
            return GetDataTable(sql);
        }

        /// <summary>
        /// 绑定编码
        /// </summary>
        public void BindData(DropDownList drp)
        {
            // Loads every row, with Name as the display text and Code as the value. DataBind runs
            // before the prompt item is inserted, so the prompt with value "0" ends up first in
            // the list.
            string sql = "select * from PaymentApi  ";
            DataTable dt = GetDataTable(sql);
            drp.DataTextField = "Name";
            drp.DataValueField = "Code";
            drp.DataSource = dt;
            drp.DataBind();
            drp.Items.Insert(0, new ListItem("请选择", "0"));
        }

        /// <summary>
        /// Returns the first row with this code mapped through Dr2Obj, or null when none match.
        /// </summary>
        public Paymentapi GetPaymentapiByCode(string code)
        {
            string sql = string.Format("select * from Paymentapi where code = '{0}'", EscapeSql(code));
            DataTable dt = GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                return Paymentapi.Dr2Obj(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Loads the record first because its Code is still needed after its row is deleted; a key
        /// with no record returns without doing anything. The Paymentapi row goes first, then the
        /// Mypayment rows whose paycode matches.
        /// </summary>
        public void DeletePayMent(Paymentapi.Key key)
        {
            Paymentapi p = Get(key);
            if (p == null) return;
            this.Delete(p);
            string sql = string.Format("delete from Mypayment where paycode = '{0}'", EscapeSql(p.Code));
            Execute(sql);
        }
	}
}
