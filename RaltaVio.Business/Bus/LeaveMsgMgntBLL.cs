/*
 * Stores, reads and renders message threads left against an order, a product or other key types. A
 * thread is the set of rows sharing one Mainid. As Submit stores them, the first message has
 * Parent_ID 0 and its own Msg_ID as Mainid, and replies point at that first message through
 * ParentId. Submit keeps these links and the reply dates that GetLeaveMsgs and GetMsgsHtml depend
 * on. MainMsgIsNew and MainMsgIsViewed move the first message's Havenews flag, which SearchData
 * and GetNewMsgCount filter on.
 */
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;




using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Net;
using RaltaVio.FrameWork;
using RaltaVio.Business;
using RaltaVio.Business.Bus;


namespace RaltaVio.Business.Bus
{
    /// <summary>
    /// <para>Description: LeaveMsgMgnt的业务处理类。</para>
    /// </summary>
    public class LeaveMsgMgntBLL : BaseBLL<LeaveMsgMgnt>
    {
        public bool Submit(LeaveMsgMgnt obj)
        {


            // A new reply given only its Mainid gets the thread's first message as parent here.
            if (obj.MsgId <= 0 && obj.Mainid > 0 && obj.ParentId == 0)
            {
                obj.ParentId = GetMsgIdByMainid(obj.Mainid);
            }
            if (obj.ParentId != 0)
            {
                LeaveMsgMgnt parentLmgnt = this.Get(new LeaveMsgMgnt.Key(obj.ParentId));
                if (parentLmgnt != null)
                {
                    // A reply takes its parent's CreateDate so that GetLeaveMsgs, ordering by
                    // Create_Date desc then Msg_ID asc, places it in the parent's date group after
                    // a parent with a lower Msg_ID. That is the grouping GetMsgsHtml expects.
                    obj.CreateDate = parentLmgnt.CreateDate;
                }

            }

            // A positive MsgId means a stored message, which is updated as it is; any other value
            // is inserted as unviewed.
            if (obj.MsgId > 0)
            {
                this.Update(obj);

            }
            else
            {
                obj.IsViewed = 0;
                int rows = this.Insert(obj);
                if (rows > 0)
                {
                    // A message with no Mainid starts a new thread: the MsgId it holds after
                    // Insert becomes its Mainid, its ParentId goes back to 0, and the second
                    // Update writes those links. Replies that already carry a Mainid are updated
                    // again unchanged.
                    if (obj.Mainid <= 0)
                    {
                        obj.Mainid = obj.MsgId;
                        obj.ParentId = 0;
                    }
                    this.Update(obj);
                }
            }

            // True is returned on every path that does not throw, including when Insert reports 0
            // rows.
            return true;
        }


        public List<LeaveMsgMgnt> GetLeaveMsgs(LeaveMsgKeyType keyType,string keyValue)
        {
            string sql = string.Format(@"select * from Leave_msg_Mgnt where Key_Type='{0}' ", ((int)keyType).ToString("d"));
            // Only string.Empty skips the value filter; null becomes '' and so matches rows whose
            // Key_Value is empty.
            if (keyValue != string.Empty)
            {
                sql += string.Format(" and Key_Value='{0}'", (keyValue ?? "").Replace("'", "''"));
            }
            sql += "order by Create_Date desc,Msg_ID asc";
            DataTable dt = this.GetDataTable(sql);
            return new List<LeaveMsgMgnt>(System.Linq.Enumerable.Cast<LeaveMsgMgnt>(LeaveMsgMgnt.Dt2Objs(dt, LeaveMsgMgnt.ColumnNameEnum.DBName)));
        }

        public LeaveMsgMgnt GetMainLeaveMsgs(int MainId)
        {
            string sql = string.Format(@"select * from Leave_msg_Mgnt where MainId={0} ", MainId);
            sql +=" and Parent_ID=0 ";
            
            DataTable dt = this.GetDataTable(sql);
            if (dt == null || dt.Rows.Count <= 0) return null;
            return LeaveMsgMgnt.Dr2Obj(dt.Rows[0]);
        }

        /// <summary>
        /// Relies on the order from GetLeaveMsgs: each first message followed by its replies.
        /// prevParentId holds the previous message's ParentId, so the first reply opens the reply div and
        /// the next first message closes it, or the end of the list when the last message is a reply.
        /// </summary>
        public string GetMsgsHtml(LeaveMsgKeyType keyType, string keyValue)
        {
            List<LeaveMsgMgnt> list = GetLeaveMsgs(keyType, keyValue);
            StringBuilder sb = new StringBuilder();
            // Trace: rows A (ParentId 0), r1 and r2 (ParentId A), then B (ParentId 0) give A, then
            // the div opening at r1 with r1 and r2 inside, then the div closing before B.
            int prevParentId=0;
            foreach (LeaveMsgMgnt l in list)
            {
               
                if (l.ParentId != 0)
                {
                    if (prevParentId == 0)
                    {
                        sb.Append("<div class='divReply'>");
                    }
                    sb.AppendFormat("【{0} {1}:】", WebUtility.HtmlEncode(l.CreateBy), l.CreateDate.ToString("yyyy-MM-dd HH:mm"));
                    sb.Append("<BR>");
                    sb.Append(WebUtility.HtmlEncode(l.MsgContent));
                    sb.Append("<BR>");
                    sb.Append("<BR>");
                }
                else
                {
                    if (prevParentId != 0)
                    {
                        sb.Append("</div>");
                    }
                    // Only first messages get a reply link, which passes their MsgId to the page's
                    // Replayto script.
                    sb.AppendFormat("【{0} {1}:】<a href=\"#\" onclick=\"Replayto('{2}')\">回复</a>", WebUtility.HtmlEncode(l.CreateBy), l.CreateDate.ToString("yyyy-MM-dd HH:mm"),l.MsgId);
                    sb.Append("<BR>");
                    sb.Append(WebUtility.HtmlEncode(l.MsgContent));
                    sb.Append("<BR>");
                    sb.Append("<BR>");
                }
                prevParentId = l.ParentId;
            }
            if (prevParentId != 0)
            {
                sb.Append("</div>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// 检索
        /// </summary>
        /// <returns></returns>
        public DataTable SearchData(LeaveMsgMgntQuery q)
        {
            // A parent_id of -1 makes the second test true and turns off the parent filter; any
            // other value must match exactly.
            string sql = string.Format("select * from Leave_msg_Mgnt where  (parent_id={0} or -1={0})  ", q.parent_id);

            // Each text filter is skipped only for string.Empty, and UserName matches either the
            // sender or the receiver.
            if (q.UserName != string.Empty)
            {
                sql += string.Format(" and ( CREATE_BY='{0}' OR RECEIVER_ID ='{0}')  ", (q.UserName ?? "").Replace("'", "''"));
            }
            if (q.KeyType != string.Empty)
            {
                sql += string.Format(" and Key_Type='{0}' ", (q.KeyType ?? "").Replace("'", "''"));
            }
            if (q.KeyValue != string.Empty)
            {
                sql += string.Format(" and Key_Value='{0}' ", (q.KeyValue ?? "").Replace("'", "''"));
            }
            if (q.Mainid > 0)
            {
                sql += string.Format(" and Mainid={0} ", q.Mainid);
            }
            // A havenews above 0 matches that flag or 3. Exactly 0 matches unflagged rows or the
            // viewed flag of the caller's side, chosen by IsSeller. A negative value applies no
            // flag filter.
            if (q.havenews > 0)
            {
                sql += string.Format(" and (havenews={0}  or havenews=3)", q.havenews);
            }
            else if (q.havenews == 0)
            {
                sql += string.Format(" and (havenews={0} or havenews={1})", q.havenews, q.IsSeller?(int)LeaveMsgHaveNew.SellerhaveViewed:(int)LeaveMsgHaveNew.BuyerhaveViewed);
            }

            sql += "order by Msg_ID desc";
            return GetDataTable(sql);
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <returns></returns>
        public int ReplyCount(int Mainid)
        {
            string sql = string.Format("select * from Leave_msg_Mgnt where Mainid={0}  ", Mainid);

            DataTable dt = GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Counts all rows of the thread minus its first message: four rows give 3, and a
                // thread with no rows gives 0.
                return dt.Rows.Count-1;
            }
            return 0;
        }

        public void IsView(int Mainid, string UserName)
        {
            // Marks every message of the thread addressed to UserName as viewed; messages sent by
            // that user are left alone.
            string sql = @"UPDATE LEAVE_MSG_MGNT SET IS_VIEWED=1 WHERE Mainid={0} and RECEIVER_ID='{1}'";
            sql = string.Format(sql, Mainid, (UserName ?? "").Replace("'", "''"));
            this.Execute(sql);
        }

        public string GetNewMsgCount(string UserName, string KeyType)
        {
            // Counts threads, not messages, by looking only at first messages where the user is
            // sender or receiver. An empty KeyType makes the last test true and counts all key
            // types.
            string sql = @"select count(*) as Tcount  from   LEAVE_MSG_MGNT where parent_id =0 and (create_by='{0}' or Receiver_id='{0}') and (havenews=3 or havenews={1}) and (key_type='{2}' or '{2}'='') ";
            sql = string.Format(sql, (UserName ?? "").Replace("'", "''"), (int)LeaveMsgHaveNew.Buyerhavenew, (KeyType ?? "").Replace("'", "''"));
            DataTable dt = GetDataTable(sql);
            // A count query without grouping yields exactly one row, so Tcount is read without a
            // row check.
            return dt.Rows[0]["Tcount"].ToString();
        }

        public void Delete(int Msg_ID)
        {
            // Removes the whole thread containing Msg_ID, first message and replies alike; an
            // unknown id deletes nothing.
            string sql= string.Format(@"DELETE from  LEAVE_MSG_MGNT WHERE   MainId in (select MainId from LEAVE_MSG_MGNT  where Msg_ID={0} ) ", Msg_ID);
            this.Execute(sql);
        }

        public int GetMsgIdByMainid(int Mainid)
        {
            string sql = "select Msg_ID from Leave_msg_Mgnt where   Mainid={0} and Parent_ID=0" ;
            sql = string.Format(sql,Mainid);
            DataTable dt = GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0]["Msg_ID"].ToString());
            }
            // 0 means the thread has no first message; Submit then leaves the reply with ParentId
            // 0.
            return 0;
        }

        public string GetSelleridByValue(string Key_Value,LeaveMsgKeyType MsgKeyType)
        {
            string val = "";
            // Order keys are resolved through OrderApplyBLL and product keys through the product's
            // creator; any other key type gives an empty string.
            if(MsgKeyType==LeaveMsgKeyType.Order)
            {
              val=  OrderApplyBLL.GetInstance().GetSellerByOrderid(Key_Value);
            }
            if(MsgKeyType==LeaveMsgKeyType.Prdt)
            {
                // Key_Value must parse as an int here, otherwise int.Parse throws.
                Products p = ProductsBLL.GetInstance().Get(new Products.Key(int.Parse(Key_Value)));
                if (p != null)
                {
                    val = p.Createby;
                }
            }
            return val;
        }

        public string GetBuyeridByValue(int Mainid, string Sellerid)
        {
            // The union collects the other party to the seller's messages in the thread: receivers
            // of what the seller sent and senders of what the seller received. With no ORDER BY,
            // the database decides which row comes first; no rows give an empty string.
            string sql = @" select receiver_id  as buyerid from Leave_msg_Mgnt where create_by='{1}' and Mainid={0}
                           union  select create_by  as buyerid   from Leave_msg_Mgnt where receiver_id='{1}' and Mainid={0}  ";
            sql = string.Format(sql, Mainid, (Sellerid ?? "").Replace("'", "''"));
            DataTable dt = GetDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0]["buyerid"].ToString();
            }
            return "";
        }

        public void MainMsgIsNew(int Mainid, LeaveMsgHaveNew havnew)
        {
            // The thread must have a first message, since the result is dereferenced without a
            // null check.
            LeaveMsgMgnt lmgnt = GetMainLeaveMsgs(Mainid);
            // No flag (0 or below) takes havnew. The same flag already set changes nothing and
            // skips the write. A different flag becomes NewLeaveMsg; for example, Sellerhavenew
            // followed by a Buyerhavenew call gives NewLeaveMsg.
            if (lmgnt.Havenews == (int)havnew || lmgnt.Havenews <= 0)
            {
                if (lmgnt.Havenews <= 0)
                {
                    lmgnt.Havenews = (int)havnew;
                }
                else
                {
                    return;
                }
            }
            else
            {
                lmgnt.Havenews = (int)LeaveMsgHaveNew.NewLeaveMsg;
            }
            Update(lmgnt);
        }

        public void MainMsgIsViewed(int Mainid, LeaveMsgHaveNew havnew)
        {
            LeaveMsgMgnt lmgnt = GetMainLeaveMsgs(Mainid);
            // A matching flag is cleared to 0. NewLeaveMsg drops to Buyerhavenew after
            // SellerhaveViewed and to Sellerhavenew for any other havnew. Any other value is left
            // unchanged and not written.
            if (lmgnt.Havenews == (int)havnew)
            {
                lmgnt.Havenews = 0;
            }
            else if (lmgnt.Havenews == (int)LeaveMsgHaveNew.NewLeaveMsg)
            {
                if (havnew == LeaveMsgHaveNew.SellerhaveViewed)
                    lmgnt.Havenews = (int)LeaveMsgHaveNew.Buyerhavenew;
                else
                    lmgnt.Havenews = (int)LeaveMsgHaveNew.Sellerhavenew;
            }
            else
            {
                return;
            }
            Update(lmgnt);
        }

        public string GetLeaveMsgTypeCnName(string keyType)
        {
            // keyType is compared with the enum's number as text, so unknown values and null fall
            // through to the system label.
            if (keyType == ((int)LeaveMsgKeyType.Order).ToString("d"))
            {
                return "订单留言";
            }
            else if (keyType == ((int)LeaveMsgKeyType.Prdt).ToString("d"))
            {
                return "产品留言";
            }
            else
            {
                return "系统";
            }
        }
        public string GetLeaveMsgTypeEnName(string keyType)
        {
            // Same mapping as GetLeaveMsgTypeCnName, with English labels.
            if (keyType == ((int)LeaveMsgKeyType.Order).ToString("d"))
            {
                return "Order  ";
            }
            else if (keyType == ((int)LeaveMsgKeyType.Prdt).ToString("d"))
            {
                return "Product";
            }
            else
            {
                return "System";
            }
        }
        #region 定义单件模式使用的变量
        /// <summary>
        /// 本类的单件实例
        /// </summary>
        private static volatile LeaveMsgMgntBLL m_instance = null;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        protected LeaveMsgMgntBLL()
        {

        }

        /// <summary>
        /// 获得该类单件实例_线程安全
        /// </summary>
        /// <returns>本类单件实例</returns>
        public static LeaveMsgMgntBLL GetInstance()
        {
            // Double-checked locking on the type object, with the volatile field, creates one
            // shared instance even when the first calls are concurrent.
            if (m_instance == null)
            {
                lock (typeof(LeaveMsgMgntBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new LeaveMsgMgntBLL();
                    }
                }
            }
            return m_instance;
        }
        /// <summary>
        /// 根据主键取出一个对象记录
        /// </summary>
        /// <param name = "key">主键值</param>
        /// <returns>LeaveMsgMgnt类型</returns>
        public LeaveMsgMgnt Get(LeaveMsgMgnt.Key key)
        {
            return this.ISqlDao.SelectOne(key.MsgId);
        }

        /// <summary>
        /// 检索LeaveMsgMgnt表中的所有记录
        /// </summary>
        /// <returns>LeaveMsgMgnt类型的泛型列表</returns>
        public IList<LeaveMsgMgnt> Select()
        {
            return this.ISqlDao.SelectAll();
        }

        /// <summary>
        /// 插入一个对象记录
        /// </summary>
        /// <param name = "obj">LeaveMsgMgnt对象</param>
        /// <returns>操作记录个数</returns>
        public int Insert(LeaveMsgMgnt obj)
        {
            int rows = 0;
            try
            {
                rows = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rows;
        }

        /// <summary>
        /// 更新一个对象记录
        /// </summary>
        /// <param name = "obj">LeaveMsgMgnt对象</param>
        /// <returns>操作影响的记录个数</returns>
        public int Update(LeaveMsgMgnt obj)
        {
            return this.ISqlDao.Update(obj);
        }

        /// <summary>
        /// 从数据库内永久删除一个对象记录
        /// </summary>
        /// <param name = "obj">LeaveMsgMgnt对象</param>
        /// <returns>大于0-成功,其它-失败</returns>
        public int Delete(LeaveMsgMgnt obj)
        {
            // Deletes only the row with this MsgId, unlike Delete(int), which removes the whole
            // thread.
            return this.ISqlDao.Delete(obj.MsgId);
        }


    }
}
