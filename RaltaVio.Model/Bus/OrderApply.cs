/*
 * Holds one order's header (id, number, status, seller, buyer and dates) with BaseModel's
 * tracking. The constructor marks it new, and each setter marks it updated only when the value
 * differs, so assigning 0 to OrderStatus on a fresh order leaves IsUpdated false.
 */
using System;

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
			// string.Equals treats null as unequal to the empty default, so assigning null marks
			// the order updated and leaves OrderNo null.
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

		/// <summary>
		/// Both dates start at a fixed early date rather than DateTime.MinValue, and that is what
		/// an unset date reads as.
		/// </summary>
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
