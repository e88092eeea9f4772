/*
 * Keeps the items of an order application in step with product stock. Submit first returns the
 * stock held by the items already saved for the order and deletes those items with raw SQL. It
 * then inserts the new list and takes its counts out of stock, using ProductsBLL to read and write
 * each product. Lookups by order id return either typed objects or a DataTable. Basic CRUD goes to
 * the inherited ISqlDao.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using IBatisNet.DataMapper;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using static RaltaVio.Model.BaseModel;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;
using System.Data;

namespace RaltaVio.Business.Bus
{
    public class OrderApplyItemBLL : BaseBLL<OrderApplyItem>
    {

        #region  自定义方法

        public void Submit(List<OrderApplyItem> list,string orderID)
        {
            int orderApplyId;
            // A non-numeric orderID leaves orderApplyId at 0, so the delete below then targets
            // Order_Apply_ID=0.
            int.TryParse(orderID, out orderApplyId);
            //先还回旧物资的库存
            foreach (OrderApplyItem old in SearchByOrderSeqno(orderID))
            {
                // The old items are read before the delete below, because afterwards they could no
                // longer be found. A product that no longer exists is skipped.
                Products p = ProductsBLL.GetInstance().Get(new Products.Key(old.ProductId));
                if (p != null)
                {
                    // For example, a stock of 5 with an old count of 2 becomes 7.
                    p.Stocks += old.Count;
                    ProductsBLL.GetInstance().Update(p);
                }
            }
            // Every existing item of the order is removed, so the list passed in must hold the
            // complete new set.
            string Sqlstr = string.Format("delete from Order_Apply_Item where Order_Apply_ID={0} ", orderApplyId);
            Execute(Sqlstr);

            foreach (OrderApplyItem item in list)
            {
                // Items are inserted as given and nothing here sets their order id. It must
                // already point at this order for a later Submit to find these items again.
                Insert(item);
                Products p = ProductsBLL.GetInstance().Get(new Products.Key(item.ProductId));
                if (p != null)
                {
                    // Stock never goes below zero. With a stock of 7, a count of 3 leaves 4, while
                    // a count of 10 leaves 0 rather than -3.
                    p.Stocks = p.Stocks > item.Count ? (p.Stocks - item.Count) : 0;
                    ProductsBLL.GetInstance().Update(p);
                }
            }
            
        }

        //根据订单申请Id找到对应申请物资   
        public IList SearchByOrderSeqno(string orderSeqno)
        {
            int orderApplyId;
            // Non-numeric input becomes 0, so only items with Order_Apply_ID 0 would be returned.
            int.TryParse(orderSeqno, out orderApplyId);
            string strSql = string.Format("select * from Order_Apply_Item where Order_Apply_ID={0} ", orderApplyId);
            DataTable dt = GetDataTable(strSql);
            // Rows are mapped into OrderApplyItem objects by their database column names and
            // returned as a non-generic IList, which callers cast item by item.
            return RaltaVio.Model.Bus.OrderApplyItem.Dt2Objs(dt, ColumnNameEnum.DBName);            
        }

        /// <summary>
        /// 根据订单申请Id查询订单物资
        /// </summary>
        /// <param name="Order_Apply_ID">订单申请Id</param>
        /// <returns></returns>
        public DataTable SearchOrderItemByOrderId(int Order_Apply_ID)
        {
            string strSql = " select * from   Order_Apply_Item as a where a.Order_Apply_ID={0} ";
            // The id is an int, so it goes into the SQL as a plain number.
            strSql = string.Format(strSql,Order_Apply_ID);
            return GetDataTable(strSql);
        }
        #endregion

        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected OrderApplyItemBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static OrderApplyItemBLL GetInstance()
        {
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(OrderApplyItemBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new OrderApplyItemBLL();
                    }
                }
            }
            return m_instance;
        }

        public OrderApplyItem Get(OrderApplyItem.Key key)
        {
#region [Code Before]
            // Only OrderApplyItemId from the key is used for the lookup.
            return this.ISqlDao.SelectOne(key.OrderApplyItemId);
#endregion [Code Before]
        }

        public IList<OrderApplyItem> Select()
        {
#region [Code Before]
            return this.ISqlDao.SelectAll();
#endregion [Code Before]
        }

        public int Insert(OrderApplyItem obj)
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

        public int Update(OrderApplyItem obj)
        {
#region [Code]
            return this.ISqlDao.Update(obj);
#endregion [Code] 
        }

        public int Delete(OrderApplyItem obj)
        {
#region [Code]
            return this.ISqlDao.Delete(obj.OrderApplyItemId);
#endregion [Code]
        }

        // Singleton BLL Interface
        private static volatile OrderApplyItemBLL m_instance = null;
#endregion
    }
}
