using System;
using System.Data;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// 订单: one order (table Order_Apply).
	/// </summary>
	[Serializable]
	public class OrderApply : BaseModel
	{
		public OrderApply()
		{
			MarkNew();
		}

		public OrderApply GetOldValue()
		{
			return OldValue as OrderApply;
		}

		#region Properties
		private int m_OrderApplyId = 0;
		public int OrderApplyId
		{
			get { return m_OrderApplyId; }
			set { if (!m_OrderApplyId.Equals(value)) { m_OrderApplyId = value; MarkUpdated(); } }
		}

		private string m_OrderNo = string.Empty;
		public string OrderNo
		{
			get { return m_OrderNo; }
			set { if (!string.Equals(m_OrderNo, value)) { m_OrderNo = value; MarkUpdated(); } }
		}

		private int m_OrderStatus = 0;
		public int OrderStatus
		{
			get { return m_OrderStatus; }
			set { if (!m_OrderStatus.Equals(value)) { m_OrderStatus = value; MarkUpdated(); } }
		}

		private string m_ProductSeller = string.Empty;
		public string ProductSeller
		{
			get { return m_ProductSeller; }
			set { if (!string.Equals(m_ProductSeller, value)) { m_ProductSeller = value; MarkUpdated(); } }
		}

		private string m_ResUserNo = string.Empty;
		public string ResUserNo
		{
			get { return m_ResUserNo; }
			set { if (!string.Equals(m_ResUserNo, value)) { m_ResUserNo = value; MarkUpdated(); } }
		}

		private DateTime m_CreateDate = new DateTime(1900, 1, 1);
		public DateTime CreateDate
		{
			get { return m_CreateDate; }
			set { if (!m_CreateDate.Equals(value)) { m_CreateDate = value; MarkUpdated(); } }
		}

		private DateTime m_LastUpdateDate = new DateTime(1900, 1, 1);
		public DateTime LastUpdateDate
		{
			get { return m_LastUpdateDate; }
			set { if (!m_LastUpdateDate.Equals(value)) { m_LastUpdateDate = value; MarkUpdated(); } }
		}
		#endregion

		#region Serializers
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			DataTable dt = new DataTable();
			bool db = cne == ColumnNameEnum.DBName;
			dt.Columns.Add(db ? "Order_Apply_ID" : "OrderApplyId", typeof(int));
			dt.Columns.Add(db ? "Order_NO" : "OrderNo", typeof(string));
			dt.Columns.Add(db ? "Order_Status" : "OrderStatus", typeof(int));
			dt.Columns.Add(db ? "Product_Seller" : "ProductSeller", typeof(string));
			dt.Columns.Add(db ? "Res_User_NO" : "ResUserNo", typeof(string));
			dt.Columns.Add(db ? "Create_Date" : "CreateDate", typeof(DateTime));
			dt.Columns.Add(db ? "Last_Update_Date" : "LastUpdateDate", typeof(DateTime));
			return dt;
		}
		#endregion

		/// <summary>
		/// Restores every field from the BeginEdit snapshot through the setters, then drops it.
		/// </summary>
		public override void CancelEdit()
		{
			OrderApply o = OldValue as OrderApply;
			if (o != null)
			{
				OrderApplyId = o.OrderApplyId;
				OrderNo = o.OrderNo;
				OrderStatus = o.OrderStatus;
				ProductSeller = o.ProductSeller;
				ResUserNo = o.ResUserNo;
				CreateDate = o.CreateDate;
				LastUpdateDate = o.LastUpdateDate;
				OldValue = null;
			}
		}

		#region Key
		public sealed class Key
		{
			public Key(int pOrderApplyId)
			{
				OrderApplyId = pOrderApplyId;
			}

			public int OrderApplyId { get; set; }
		}
		#endregion
	}
}
