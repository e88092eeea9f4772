using System;
using System.Data;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// 收货地址: a member's delivery address (table UserAddressInfo).
	/// </summary>
	[Serializable]
	public class Useraddressinfo : BaseModel
	{
		public Useraddressinfo()
		{
			MarkNew();
		}

		public Useraddressinfo GetOldValue()
		{
			return OldValue as Useraddressinfo;
		}

		#region Properties
		private int m_Seqno = 0;
		public int Seqno
		{
			get { return m_Seqno; }
			set { if (!m_Seqno.Equals(value)) { m_Seqno = value; MarkUpdated(); } }
		}

		private string m_ResUserNo = string.Empty;
		public string ResUserNo
		{
			get { return m_ResUserNo; }
			set { if (!string.Equals(m_ResUserNo, value)) { m_ResUserNo = value; MarkUpdated(); } }
		}

		private string m_Receiver = string.Empty;
		public string Receiver
		{
			get { return m_Receiver; }
			set { if (!string.Equals(m_Receiver, value)) { m_Receiver = value; MarkUpdated(); } }
		}

		private string m_Address = string.Empty;
		public string Address
		{
			get { return m_Address; }
			set { if (!string.Equals(m_Address, value)) { m_Address = value; MarkUpdated(); } }
		}

		private string m_PostCode = string.Empty;
		public string PostCode
		{
			get { return m_PostCode; }
			set { if (!string.Equals(m_PostCode, value)) { m_PostCode = value; MarkUpdated(); } }
		}

		private string m_Phone = string.Empty;
		public string Phone
		{
			get { return m_Phone; }
			set { if (!string.Equals(m_Phone, value)) { m_Phone = value; MarkUpdated(); } }
		}
		#endregion

		#region Serializers
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			DataTable dt = new DataTable();
			bool db = cne == ColumnNameEnum.DBName;
			dt.Columns.Add("Seqno", typeof(int));
			dt.Columns.Add(db ? "Res_User_NO" : "ResUserNo", typeof(string));
			dt.Columns.Add("Receiver", typeof(string));
			dt.Columns.Add("Address", typeof(string));
			dt.Columns.Add(db ? "Post_Code" : "PostCode", typeof(string));
			dt.Columns.Add("Phone", typeof(string));
			return dt;
		}

		/// <summary>
		/// Reads the database columns that CreateDataTable(ColumnNameEnum.DBName) names. DBNull leaves a
		/// field's default.
		/// </summary>
		public static Useraddressinfo Dr2Obj(DataRow dr)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			Useraddressinfo o = new Useraddressinfo();
			object v;
			if ((v = dr["Seqno"]) != DBNull.Value) o.Seqno = Convert.ToInt32(v);
			if ((v = dr["Res_User_NO"]) != DBNull.Value) o.ResUserNo = Convert.ToString(v);
			if ((v = dr["Receiver"]) != DBNull.Value) o.Receiver = Convert.ToString(v);
			if ((v = dr["Address"]) != DBNull.Value) o.Address = Convert.ToString(v);
			if ((v = dr["Post_Code"]) != DBNull.Value) o.PostCode = Convert.ToString(v);
			if ((v = dr["Phone"]) != DBNull.Value) o.Phone = Convert.ToString(v);
			return o;
		}
		#endregion

		/// <summary>
		/// Restores every field from the BeginEdit snapshot through the setters, then drops it.
		/// </summary>
		public override void CancelEdit()
		{
			Useraddressinfo o = OldValue as Useraddressinfo;
			if (o != null)
			{
				Seqno = o.Seqno;
				ResUserNo = o.ResUserNo;
				Receiver = o.Receiver;
				Address = o.Address;
				PostCode = o.PostCode;
				Phone = o.Phone;
				OldValue = null;
			}
		}

		#region Key
		public sealed class Key
		{
			public Key(int pSeqno)
			{
				Seqno = pSeqno;
			}

			public int Seqno { get; set; }
		}
		#endregion
	}
}
