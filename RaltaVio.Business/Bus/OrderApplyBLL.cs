/*
 * Business logic for Order_Apply orders: one shared object builds filtered seller and buyer order
 * lists as DataTables, saves orders and assigns their order numbers, writes an order's items from
 * cart entries through OrderApplyItemBLL, labels status codes 1 to 4 in English or Chinese, and
 * counts the current administrator's sales by status. Record reads and writes go through the
 * ISqlDao inherited from BaseBLL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataAccess;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;
using RaltaVio.Model;

namespace RaltaVio.Business.Bus
{
    public class OrderApplyBLL : BaseBLL<OrderApply>
    {
        /// <summary>
        /// Each non-empty field adds one clause to the 1=1 base; the seller must equal
        /// Product_Seller exactly, the order number may match anywhere in Order_NO, and results
        /// come newest first.
        /// </summary>
        public DataTable SearchSellerOrderList(OrderApplyQuery query)
        {
            string sql = "select * from Order_Apply where 1=1 ";
            if (!string.IsNullOrEmpty(query.OrderNo))
            {
                sql += " and  Order_NO like '%{0}%' ";
                // string.Format runs over the whole accumulated text, which works because this
                // clause comes first and the base text holds no braces.
                sql = string.Format(sql, query.OrderNo.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(query.BeginDate))
            {
                // Quotes and # are stripped so the value stays inside the # delimiters; the begin
                // date counts from the start of its day and the end date below through 23:59:59.
                sql += string.Format(" and  Create_Date >= #{0} 00:00:00# ", query.BeginDate.Replace("'", "").Replace("#", ""));
            }

            if (!string.IsNullOrEmpty(query.EndDate))
            {
                sql += string.Format(" and  Create_Date <= #{0} 23:59:59# ", query.EndDate.Replace("'", "").Replace("#", ""));
            }

            if (!string.IsNullOrEmpty(query.OrderStatus))
            {
                // The status must parse as an integer, or int.Parse throws before the query runs.
                sql += string.Format(" and Order_Status = {0} ", int.Parse(query.OrderStatus));
            }
            if (!string.IsNullOrEmpty(query.Seller))
            {
                sql += string.Format(" and   Product_Seller = '{0}' ", query.Seller.Replace("'", "''"));
            }
            sql += " order by Create_Date desc ";
            return GetDataTable(sql);
        }

        /// <summary>
        /// Saves the order first so a new one has its OrderApplyId, then builds one item per cart
        /// entry carrying that id and hands the list to OrderApplyItemBLL.
        /// </summary>
        public void Submit(OrderApply obj, List<ShoppingCarEntriy> list)
        {
            Submit(obj);
            List<OrderApplyItem> items = new List<OrderApplyItem>();
            foreach (ShoppingCarEntriy entry in list)
            {
                OrderApplyItem oi = new OrderApplyItem();
                oi.ProductId = int.Parse(entry.ProductId);
                oi.OrderApplyId = obj.OrderApplyId;
                oi.LasteUpdateDate = System.DateTime.Now;
                oi.CreateDate = System.DateTime.Now;
                // Count is set again from entry.Count below, so the entry's own count is the value
                // kept.
                oi.Count = list.Count;
                oi.Tatol = Convert.ToDouble(entry.Total);
                oi.Vaild = 1;
                oi.ProductName = entry.Name;
                oi.Count = entry.Count;
                oi.UnitPrice = Convert.ToDouble(entry.Price);
                items.Add(oi);
            }
            OrderApplyItemBLL.GetInstance().Submit(items, obj.OrderApplyId.ToString());

        }



        /// <summary>
        /// Deletes only the Order_Apply row; the id must parse as an integer, and the order's items
        /// are not touched here.
        /// </summary>
        public void Delete(string OrderApplyID)
        {
            string sql = string.Format("delete from Order_Apply where Order_Apply_ID ={0} ", int.Parse(OrderApplyID));
            this.Execute(sql);
        }
        public void Submit(OrderApply obj)
        {
            // Every save refreshes LastUpdateDate; an id above zero updates, anything else
            // inserts.
            obj.LastUpdateDate = System.DateTime.Now;
            if (obj.OrderApplyId > 0)
            {
                Update(obj);
            }
            else
            {
                obj.CreateDate = System.DateTime.Now;
                Insert(obj);
                // The order number needs the id that Insert leaves in obj, hence the second
                // Update: id 42 gives today's yyyyMMdd followed by 0000000042.
                obj.OrderNo = System.DateTime.Now.ToString("yyyyMMdd") + obj.OrderApplyId.ToString().PadLeft(10, '0');
                Update(obj);
            }
        }

        public DataTable SearchMyOrder(string userNo)
        {
            // A null userNo becomes empty and matches only rows whose res_user_no is empty;
            // highest order id first.
            string sql = string.Format("select * from Order_Apply where res_user_no='{0}' order by order_apply_id desc", (userNo ?? "").Replace("'", "''"));
            return GetDataTable(sql);
        }
        /// <summary>
        /// get my bye order
        /// </summary>
        public DataTable SearchBuyOrderList(OrderApplyQuery query)
        {
            string sql = "select * from Order_Apply where 1=1 ";
            if (!string.IsNullOrEmpty(query.OrderNo))
            {
                sql += " and  Order_NO like '%{0}%' ";
                sql = string.Format(sql, query.OrderNo.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(query.BeginDate))
            {
                sql += string.Format(" and  Create_Date >= #{0} 00:00:00# ", query.BeginDate.Replace("'", "").Replace("#", ""));
            }

            if (!string.IsNullOrEmpty(query.EndDate))
            {
                sql += string.Format(" and  Create_Date <= #{0} 23:59:59# ", query.EndDate.Replace("'", "").Replace("#", ""));
            }

            if (!string.IsNullOrEmpty(query.OrderStatus))
            {
                sql += string.Format(" and Order_Status = {0} ", int.Parse(query.OrderStatus));
            }
            if (!string.IsNullOrEmpty(query.Res_user_no))
            {
                sql += string.Format(" and   Res_User_NO = '{0}' ", query.Res_user_no.Replace("'", "''"));
            }
            sql += " order by Create_Date desc ";
            return GetDataTable(sql);
        }

        /// <summary>
        /// Codes outside 1 to 4, or null, give an empty string; StatusCn uses the same codes.
        /// </summary>
        public string StatusEn(string v)
        {
            switch (v)
            {
                case "1": return "Awaiting Payment";
                case "2": return "Payment";
                case "3": return "Shipped";
                case "4": return "Completed";
            }
            return "";
        }
        public string StatusCn(string v)
        {
            switch (v)
            {
                case "1": return "等待付款";
                case "2": return "已付款";
                case "3": return "已发货";
                case "4": return "完成";
            }
            return "";
        }



        public DataTable GetOrderinfo(int Order_Apply_ID)
        {
            string sql = @"select * from  Order_Apply as a  where a.Order_Apply_ID={0}  ";
            sql = string.Format(sql, Order_Apply_ID);
            return GetDataTable(sql);
        }



        /// <summary>
        /// Loads the whole order through the shared instance to return one field; Orderid must
        /// parse as an integer.
        /// </summary>
        public string GetUsernoByOrderid(string Orderid)
        {
            OrderApply order = GetInstance().Get(new OrderApply.Key(int.Parse(Orderid)));
            return order.ResUserNo;
        }
        public string GetSellerByOrderid(string Orderid)
        {
            OrderApply order = GetInstance().Get(new OrderApply.Key(int.Parse(Orderid)));
            return order.ProductSeller;
        }

        public DataTable MyOrderStat()
        {
            // One row of four counts, one per status 1 to 4, for orders whose seller is the
            // logged-in administrator; other statuses are not counted, and with no matching orders
            // SQL sum gives NULL rather than 0.
            string sql = @"select 
                    sum(case when order_status =1 then 1 else 0 end) as Moduel1,
                    sum(case when order_status =2 then 1 else 0 end) as Moduel2,
                    sum(case when order_status =3 then 1 else 0 end) as Moduel3,
                    sum(case when order_status =4 then 1 else 0 end) as Moduel4
                     from dbo.Order_Apply where Product_Seller='{0}'";
            sql = string.Format(sql, (AppContext.CurrentAdministrator.UserName ?? "").Replace("'", "''"));
           return GetDataTable(sql);
        }
    
        #region 构造函数



        
        protected OrderApplyBLL()
        {
        }
        //实现单例  
        private static volatile OrderApplyBLL m_instance = null;

        /// <summary>
        /// Only the first caller that finds no instance creates it, under the lock; the protected
        /// constructor keeps other code coming through here.
        /// </summary>
        public static OrderApplyBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(OrderApplyBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new OrderApplyBLL();
                    }
                }
            }
            return m_instance;
        }

        #region 单例实现


        public OrderApply Get(OrderApply.Key key)
        {
            return ISqlDao.SelectOne(key.OrderApplyId);
        }
        public IList<OrderApply> Select()
        {
            return ISqlDao.SelectAll();
        }
        public int Insert(OrderApply obj)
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
        public int Update(OrderApply obj)
        {
            return ISqlDao.Update(obj);
        }
        public int Delete(OrderApply obj)
        {
            return ISqlDao.Delete(obj.OrderApplyId);
        }
        #endregion

        #endregion
    }
}
