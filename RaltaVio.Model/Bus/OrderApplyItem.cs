/*
 * Holds one line of an order, linked by OrderApplyId to its order and by ProductId to the product,
 * and builds these objects from ADO.NET rows. Dt2Objs hands each row to Dr2Obj, which reads every
 * column under the naming that ColumnNameEnum picks. Dr2Obj fills a freshly constructed object
 * through its setters, so every item it returns still reports IsNew true. IsUpdated turns true
 * once any column holds a value other than its field's default.
 */
using System;
using System.Collections;
using System.Data;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// 订单物资: one product line of an order (table Order_Apply_Item).
	/// </summary>
	[Serializable]
	public class OrderApplyItem : BaseModel
	{
		public OrderApplyItem()
		{
			MarkNew();
		}

		#region Properties
		private int m_OrderApplyItemId = 0;
		public int OrderApplyItemId
		{
			get { return m_OrderApplyItemId; }
			set { if (!m_OrderApplyItemId.Equals(value)) { m_OrderApplyItemId = value; MarkUpdated(); } }
		}

		private int m_OrderApplyId = 0;
		public int OrderApplyId
		{
			get { return m_OrderApplyId; }
			set { if (!m_OrderApplyId.Equals(value)) { m_OrderApplyId = value; MarkUpdated(); } }
		}

		private int m_ProductId = 0;
		public int ProductId
		{
			get { return m_ProductId; }
			set { if (!m_ProductId.Equals(value)) { m_ProductId = value; MarkUpdated(); } }
		}

		private string m_ProductName = string.Empty;
		public string ProductName
		{
			get { return m_ProductName; }
			set { if (!string.Equals(m_ProductName, value)) { m_ProductName = value; MarkUpdated(); } }
		}

		private int m_Count = 0;
		public int Count
		{
			get { return m_Count; }
			set { if (!m_Count.Equals(value)) { m_Count = value; MarkUpdated(); } }
		}

		private double m_UnitPrice = 0;
		public double UnitPrice
		{
			get { return m_UnitPrice; }
			set { if (!m_UnitPrice.Equals(value)) { m_UnitPrice = value; MarkUpdated(); } }
		}

		/// <summary>
		/// Tatol is stored and read as given; nothing here computes it from Count and UnitPrice.
		/// </summary>
		private double m_Tatol = 0;
		public double Tatol
		{
			get { return m_Tatol; }
			set { if (!m_Tatol.Equals(value)) { m_Tatol = value; MarkUpdated(); } }
		}

		private int m_Vaild = 0;
		public int Vaild
		{
			get { return m_Vaild; }
			set { if (!m_Vaild.Equals(value)) { m_Vaild = value; MarkUpdated(); } }
		}

		private DateTime m_CreateDate = new DateTime(1900, 1, 1);
		public DateTime CreateDate
		{
			get { return m_CreateDate; }
			set { if (!m_CreateDate.Equals(value)) { m_CreateDate = value; MarkUpdated(); } }
		}

		private DateTime m_LasteUpdateDate = new DateTime(1900, 1, 1);
		public DateTime LasteUpdateDate
		{
			get { return m_LasteUpdateDate; }
			set { if (!m_LasteUpdateDate.Equals(value)) { m_LasteUpdateDate = value; MarkUpdated(); } }
		}
		#endregion

		#region Serializers
		/// <summary>
		/// Reads the columns of the naming cne gives. DBNull leaves a field's default.
		/// </summary>
		public static OrderApplyItem Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			// The two namings differ only in the split-word columns; Count, Tatol and Vaild have
			// the same name in both.
			bool db = cne == ColumnNameEnum.DBName;
			OrderApplyItem o = new OrderApplyItem();
			object v;
			// A column missing from the row's table makes the DataRow indexer throw
			// ArgumentException, so the table must hold all ten columns under the chosen naming.
			if ((v = dr[db ? "Order_Apply_Item_ID" : "OrderApplyItemId"]) != DBNull.Value) o.OrderApplyItemId = Convert.ToInt32(v);
			if ((v = dr[db ? "Order_Apply_ID" : "OrderApplyId"]) != DBNull.Value) o.OrderApplyId = Convert.ToInt32(v);
			if ((v = dr[db ? "Product_ID" : "ProductId"]) != DBNull.Value) o.ProductId = Convert.ToInt32(v);
			if ((v = dr[db ? "Product_Name" : "ProductName"]) != DBNull.Value) o.ProductName = Convert.ToString(v);
			// Convert.ToInt32 rounds a fractional value to the nearest even integer, so 2.5
			// becomes 2 and 3.5 becomes 4.
			if ((v = dr["Count"]) != DBNull.Value) o.Count = Convert.ToInt32(v);
			// Example: a Unit_Price of 12.5 with a DBNull Tatol gives UnitPrice 12.5 and Tatol 0,
			// since DBNull skips the setter and leaves the initializer's value.
			if ((v = dr[db ? "Unit_Price" : "UnitPrice"]) != DBNull.Value) o.UnitPrice = Convert.ToDouble(v);
			if ((v = dr["Tatol"]) != DBNull.Value) o.Tatol = Convert.ToDouble(v);
			if ((v = dr["Vaild"]) != DBNull.Value) o.Vaild = Convert.ToInt32(v);
			if ((v = dr[db ? "Create_Date" : "CreateDate"]) != DBNull.Value) o.CreateDate = Convert.ToDateTime(v);
			if ((v = dr[db ? "Laste_Update_Date" : "LasteUpdateDate"]) != DBNull.Value) o.LasteUpdateDate = Convert.ToDateTime(v);
			return o;
		}

		/// <summary>
		/// Returns an ArrayList of OrderApplyItem in row order, or an empty list for a table with
		/// no rows. A null table throws before anything is read.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if (dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			ArrayList list = new ArrayList();
			foreach (DataRow dr in dt.Rows)
			{
				list.Add(Dr2Obj(dr, cne));
			}
			return list;
		}
		#endregion

		#region Key
		public sealed class Key
		{
			public Key(int pOrderApplyItemId)
			{
				OrderApplyItemId = pOrderApplyItemId;
			}

			public int OrderApplyItemId { get; set; }
		}
		#endregion
	}
}
