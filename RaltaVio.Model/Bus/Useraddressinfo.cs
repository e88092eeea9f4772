/*
 * Holds a member's delivery address, keyed by Seqno and tied to the member by ResUserNo, with
 * BaseModel's change tracking. Dr2Obj builds one from a row that uses the database column names,
 * such as Res_User_NO and Post_Code. Unlike OrderApplyItem it takes no ColumnNameEnum, so a row
 * with property-style names makes the DataRow indexer throw.
 */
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
		/// <summary>
		/// Reads the database columns. DBNull leaves a field's default.
		/// </summary>
		public static Useraddressinfo Dr2Obj(DataRow dr)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			// The object is built through its setters, so it returns with IsNew true. IsUpdated is
			// true whenever any column held a value other than its field's default (0 or empty
			// text).
			Useraddressinfo o = new Useraddressinfo();
			object v;
			if ((v = dr["Seqno"]) != DBNull.Value) o.Seqno = Convert.ToInt32(v);
			if ((v = dr["Res_User_NO"]) != DBNull.Value) o.ResUserNo = Convert.ToString(v);
			if ((v = dr["Receiver"]) != DBNull.Value) o.Receiver = Convert.ToString(v);
			if ((v = dr["Address"]) != DBNull.Value) o.Address = Convert.ToString(v);
			if ((v = dr["Post_Code"]) != DBNull.Value) o.PostCode = Convert.ToString(v);
			// Convert.ToString keeps a phone or post code as the stored text, leading zeros
			// included, since nothing here parses them as numbers.
			if ((v = dr["Phone"]) != DBNull.Value) o.Phone = Convert.ToString(v);
			return o;
		}
		#endregion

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
