/*
 * Represents one payment record as a change-tracked model. Each property setter assigns only when
 * the value differs and then calls the base class's MarkUpdated, while CancelEdit copies fields
 * back from the base's OldValue snapshot. Static helpers move data between instances and ADO.NET
 * DataRow/DataTable under two column-naming schemes chosen by ColumnNameEnum: database spellings
 * such as aliPay_partner, or the property names. Dr2Obj and Dt2Objs read rows into new instances,
 * and FillDataRow and FillDataTable write instances into rows. The table must already have the
 * columns of the same scheme, as CreateDataTable builds them, or the row lookups throw. Equality
 * and hashing cover all nine fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// Mypayment
	/// </summary>
	[Serializable]
	public class Mypayment : BaseModel
	{
		/// <summary>
		/// Two instances are equal when all nine fields match. Strings go through the static
		/// object.Equals, so two nulls count as equal. The date is compared through the field, so
		/// instances that differ only in milliseconds are unequal even though their Createdate
		/// properties read the same.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Mypayment)
			{
				if (obj == this) return true;
				var temp = (Mypayment)obj;
				if(!m_Seqno.Equals(temp.Seqno)) return false;
				if(!Equals(m_Paycode, temp.Paycode)) return false;
				if(!Equals(m_Content, temp.Content)) return false;
				if(!Equals(m_Createby, temp.Createby)) return false;
				if(!m_Createdate.Equals(temp.m_Createdate)) return false;
				if(!Equals(m_Paymentno, temp.Paymentno)) return false;
				if(!Equals(m_AlipayPartner, temp.AlipayPartner)) return false;
				if(!Equals(m_AlipayKey, temp.AlipayKey)) return false;
				if(!Equals(m_Paymentname, temp.Paymentname)) return false;

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Builds the hash by shifting the running value left 8 bits before XORing in each field's
		/// hash, in the order Equals checks them. Every input is a field that Equals compares, so
		/// equal instances hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;

			hash <<= 8;
			if(null != m_Seqno)
			{
				hash ^= m_Seqno.GetHashCode();
			}
			hash <<= 8;

			if(null != m_Paycode)
			{
				hash ^= m_Paycode.GetHashCode();
			}
			hash <<= 8;

			if(null != m_Content)
			{
				hash ^= m_Content.GetHashCode();
			}
			hash <<= 8;

			if(null != m_Createby)
			{
				hash ^= m_Createby.GetHashCode();
			}
			hash <<= 8;

			if(null != m_Createdate)
			{
				hash ^= m_Createdate.GetHashCode();
			}
			hash <<= 8;

			if(null != m_Paymentno)
			{
				hash ^= m_Paymentno.GetHashCode();
			}
			hash <<= 8;

			if(null != m_AlipayPartner)
			{
				hash ^= m_AlipayPartner.GetHashCode();
			}
			hash <<= 8;

			if(null != m_AlipayKey)
			{
				hash ^= m_AlipayKey.GetHashCode();
			}
			hash <<= 8;

			if(null != m_Paymentname)
			{
				hash ^= m_Paymentname.GetHashCode();
			}
			
			return hash;
		}

		#region Private Fields
		private int m_Seqno = 0;
		private string m_Paycode = string.Empty;
		private string m_Content = string.Empty;
		private string m_Createby = string.Empty;
		/// <summary>
		/// 1900-01-01 is the default date, and Dr2Obj also substitutes it when the row holds a
		/// database null.
		/// </summary>
		private DateTime m_Createdate = new DateTime(1900, 1, 1);
		private string m_Paymentno = string.Empty;
		private string m_AlipayPartner = string.Empty;
		private string m_AlipayKey = string.Empty;
		private string m_Paymentname = string.Empty;
		#endregion

		/// <summary>
		/// Calls BaseModel's MarkNew, so a freshly built instance starts in the base class's new
		/// state; Dr2Obj builds its results through this constructor too.
		/// </summary>
		public Mypayment()
		{
			MarkNew();
		}

		/// <summary>
		/// Returns null when no snapshot is held or the snapshot is not a Mypayment, since the
		/// as-cast yields null rather than throwing.
		/// </summary>
		public Mypayment GetOldValue()
		{
			return OldValue as Mypayment;
		}


		#region Public Properties
		public int Seqno
		{
			get { return m_Seqno; }
			// The field is written and MarkUpdated called only when the new value differs, so
			// re-assigning the same value leaves the change state alone; every property below
			// follows this pattern.
			set
			{
				if(!( null != m_Seqno && m_Seqno.Equals(value) ))
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}


		public string Paycode
		{
			get { return m_Paycode; }
			// For strings, every assignment counts as a change while the field holds null, even
			// assigning null. Assigning null over a non-null value also counts, because
			// string.Equals(null) is false.
			set
			{
				if(!( null != m_Paycode && m_Paycode.Equals(value) ))
				{
					m_Paycode = value;
					MarkUpdated();
				}
			}
		}
		
		public string Content
		{
			get { return m_Content; }
			set
			{
				if(!( null != m_Content && m_Content.Equals(value) ))
				{
					m_Content = value;
					MarkUpdated();
				}
			}
		}
		
		public string Createby
		{
			get { return m_Createby; }
			set
			{
				if(!( null != m_Createby && m_Createby.Equals(value) ))
				{
					m_Createby = value;
					MarkUpdated();
				}
			}
		}
		
		public DateTime Createdate
		{
			// Round-trips through a seconds-precision string, dropping fractions: a stored
			// 10:15:30.750 reads back as 10:15:30. Equals, GetHashCode and CancelEdit read
			// m_Createdate directly and keep the full precision.
			get { return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss")); }
			set
			{
				if(!( null != m_Createdate && m_Createdate.Equals(value) ))
				{
					m_Createdate = value;
					MarkUpdated();
				}
			}
		}
		
		public string Paymentno
		{
			get { return m_Paymentno; }
			set
			{
				if(!( null != m_Paymentno && m_Paymentno.Equals(value) ))
				{
					m_Paymentno = value;
					MarkUpdated();
				}
			}
		}
		
		public string AlipayPartner
		{
			get { return m_AlipayPartner; }
			set
			{
				if(!( null != m_AlipayPartner && m_AlipayPartner.Equals(value) ))
				{
					m_AlipayPartner = value;
					MarkUpdated();
				}
			}
		}
		
		public string AlipayKey
		{
			get { return m_AlipayKey; }
			set
			{
				if(!( null != m_AlipayKey && m_AlipayKey.Equals(value) ))
				{
					m_AlipayKey = value;
					MarkUpdated();
				}
			}
		}
		
		public string Paymentname
		{
			get { return m_Paymentname; }
			set
			{
				if(!( null != m_Paymentname && m_Paymentname.Equals(value) ))
				{
					m_Paymentname = value;
					MarkUpdated();
				}
			}
		}
		
		#endregion

		#region ICollAble 成员

		/// <summary>
		/// 创建一个和结构相同的空表
		/// </summary>
		/// <param name="tableName">表名字</param>
		/// <param name="cne">列名的类型，详见<seealso cref="BaseModel.ColumnNameEnum"/></param>
		/// <returns>返回生成的表</returns>
		public static DataTable CreateDataTable( string tableName, ColumnNameEnum cne )
		{
			// DBName uses the database spellings (PayCode, CreateBy, aliPay_partner and so on),
			// PropertyName uses the property names. Any other ColumnNameEnum value returns a table
			// with no columns. Column order is the same in both schemes.
			DataTable dt = new DataTable( tableName );

			if ( ColumnNameEnum.DBName == cne )
			{
				dt.Columns.Add( new DataColumn( "Seqno", typeof( int ) ) );
				dt.Columns.Add( new DataColumn( "PayCode", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "Content", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "CreateBy", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "Createdate", typeof( DateTime ) ) );
				dt.Columns.Add( new DataColumn( "PayMentNo", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "aliPay_partner", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "aliPay_Key", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "PayMentName", typeof( string ) ) );
			}
			else if ( ColumnNameEnum.PropertyName == cne )
			{
				dt.Columns.Add( new DataColumn( "Seqno", typeof( int ) ) );
				dt.Columns.Add( new DataColumn( "Paycode", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "Content", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "Createby", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "Createdate", typeof( DateTime ) ) );
				dt.Columns.Add( new DataColumn( "Paymentno", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "AlipayPartner", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "AlipayKey", typeof( string ) ) );
				dt.Columns.Add( new DataColumn( "Paymentname", typeof( string ) ) );
			}

			return dt;
		}

		
		/// <summary>
		/// 创建一个和结构相同的空表，表名为结构的名字
		/// </summary>
		/// <param name="cne">列名的类型，详见<seealso cref="BaseModel.ColumnNameEnum"/></param>
		/// <returns>返回生成的表</returns>
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			// Passes null as the table name.
			return CreateDataTable( null, cne );
		}

		/// <summary>
		/// 创建一个和结构相同的空表，表名为结构的名字
		/// </summary>
		/// <returns>返回生成的表</returns>
		public static DataTable CreateDataTable()
		{
			// Defaults to property-name columns, matching the one-argument FillDataRow, Dt2Objs
			// and FillDataTable.
			return CreateDataTable( ColumnNameEnum.PropertyName );
		}

		/// <summary>
		/// 将本对象的内容填入表的行中
		/// </summary>
		/// <param name="dr">被填充的行</param>
		/// <param name="cne">列名的类型，详见<seealso cref="BaseModel.ColumnNameEnum"/></param>
		public void FillDataRow( DataRow dr, ColumnNameEnum cne )
		{
			// The row must have the columns of the chosen scheme, since the DataRow indexer throws
			// on a missing column. Createdate is written through the property, so the stored value
			// has no fractional seconds. An unrecognised cne writes nothing.
			if( null == dr )
			{
				throw new ArgumentNullException( "dr" );
			}

			if( ColumnNameEnum.DBName == cne )
			{
				dr["Seqno"] = Seqno;
				dr["PayCode"] = Paycode;
				dr["Content"] = Content;
				dr["CreateBy"] = Createby;
				dr["Createdate"] = Createdate;
				dr["PayMentNo"] = Paymentno;
				dr["aliPay_partner"] = AlipayPartner;
				dr["aliPay_Key"] = AlipayKey;
				dr["PayMentName"] = Paymentname;
			}
			else if( ColumnNameEnum.PropertyName == cne )
			{
				dr["Seqno"] = Seqno;
				dr["Paycode"] = Paycode;
				dr["Content"] = Content;
				dr["Createby"] = Createby;
				dr["Createdate"] = Createdate;
				dr["Paymentno"] = Paymentno;
				dr["AlipayPartner"] = AlipayPartner;
				dr["AlipayKey"] = AlipayKey;
				dr["Paymentname"] = Paymentname;
			}
		}


		/// <summary>
		/// 将本对象的内容按照默认构架填入表的行中
		/// </summary>
		/// <param name="dr">
		/// 被填充的行
		/// </param>
		public void FillDataRow( DataRow dr )
		{
			FillDataRow( dr, ColumnNameEnum.PropertyName );
		}

		/// <summary>
		/// 返回一个是Mypayment，内容等于DataRow的对象
		/// </summary>
		/// <param name="dr">内容来源</param>
		/// <param name="cne">列名的类型，详见<seealso cref="BaseModel.ColumnNameEnum"/></param>
		/// <returns></returns>
		public static Mypayment Dr2Obj( DataRow dr, ColumnNameEnum cne )
		{
			if( null == dr )
			{
				throw new ArgumentNullException( "dr" );
			}

			// Filling goes through the setters after the constructor's MarkNew, so MarkUpdated
			// runs for each field whose row value differs from its default.
			Mypayment p = new Mypayment();

			if (ColumnNameEnum.DBName == cne)
			{
				// Database nulls become 0, null strings or 1900-01-01. Other values pass through
				// Convert.ChangeType, so a decimal 7 or the string "7" in Seqno becomes int 7,
				// while a value that cannot convert throws.
				p.Seqno = (System.Convert.DBNull == dr["Seqno"]) ? 0 : (int)System.Convert.ChangeType(dr["Seqno"],typeof(int));
				p.Paycode = (System.Convert.DBNull == dr["PayCode"]) ? null : (string)System.Convert.ChangeType(dr["PayCode"],typeof(string));
				p.Content = (System.Convert.DBNull == dr["Content"]) ? null : (string)System.Convert.ChangeType(dr["Content"],typeof(string));
				p.Createby = (System.Convert.DBNull == dr["CreateBy"]) ? null : (string)System.Convert.ChangeType(dr["CreateBy"],typeof(string));
				p.Createdate = (System.Convert.DBNull == dr["Createdate"]) ? new DateTime(1900, 1, 1) : (DateTime)System.Convert.ChangeType(dr["Createdate"],typeof(DateTime));
				p.Paymentno = (System.Convert.DBNull == dr["PayMentNo"]) ? null : (string)System.Convert.ChangeType(dr["PayMentNo"],typeof(string));
				p.AlipayPartner = (System.Convert.DBNull == dr["aliPay_partner"]) ? null : (string)System.Convert.ChangeType(dr["aliPay_partner"],typeof(string));
				p.AlipayKey = (System.Convert.DBNull == dr["aliPay_Key"]) ? null : (string)System.Convert.ChangeType(dr["aliPay_Key"],typeof(string));
				p.Paymentname = (System.Convert.DBNull == dr["PayMentName"]) ? null : (string)System.Convert.ChangeType(dr["PayMentName"],typeof(string));
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				p.Seqno = (System.Convert.DBNull == dr["Seqno"]) ? 0 : (int)System.Convert.ChangeType(dr["Seqno"],typeof(int));
				p.Paycode = (System.Convert.DBNull == dr["Paycode"]) ? null : (string)System.Convert.ChangeType(dr["Paycode"],typeof(string));
				p.Content = (System.Convert.DBNull == dr["Content"]) ? null : (string)System.Convert.ChangeType(dr["Content"],typeof(string));
				p.Createby = (System.Convert.DBNull == dr["Createby"]) ? null : (string)System.Convert.ChangeType(dr["Createby"],typeof(string));
				p.Createdate = (System.Convert.DBNull == dr["Createdate"]) ? new DateTime(1900, 1, 1) : (DateTime)System.Convert.ChangeType(dr["Createdate"],typeof(DateTime));
				p.Paymentno = (System.Convert.DBNull == dr["Paymentno"]) ? null : (string)System.Convert.ChangeType(dr["Paymentno"],typeof(string));
				p.AlipayPartner = (System.Convert.DBNull == dr["AlipayPartner"]) ? null : (string)System.Convert.ChangeType(dr["AlipayPartner"],typeof(string));
				p.AlipayKey = (System.Convert.DBNull == dr["AlipayKey"]) ? null : (string)System.Convert.ChangeType(dr["AlipayKey"],typeof(string));
				p.Paymentname = (System.Convert.DBNull == dr["Paymentname"]) ? null : (string)System.Convert.ChangeType(dr["Paymentname"],typeof(string));
			}
			// If cne matches neither scheme, the object keeps its constructor defaults.
			return p;
		}


		/// <summary>
		/// 返回一个是Mypayment，内容等于DataRow的对象
		/// </summary>
		/// <param name="dr">内容来源</param>
		/// <returns></returns>
		public static Mypayment Dr2Obj( DataRow dr )
		{
			// Defaults to database column names, unlike Dt2Objs(dt) and FillDataRow(dr), which
			// default to property names. A row from a CreateDataTable() table therefore needs the
			// two-argument overload here.
			return Dr2Obj( dr, ColumnNameEnum.DBName );
		}

		
		/// <summary>
		/// 通过DataTable的行创建一个<seealso cref="IList"/>,内容和DataTable的行一致
		/// </summary>
		/// <param name="dt">创建数据来源</param>
		/// <param name="cne">列名的类型，详见<seealso cref="BaseModel.ColumnNameEnum"/></param>
		/// <returns>返回生成的IList</returns>
		public static IList Dt2Objs( DataTable dt, ColumnNameEnum cne )
		{
			if( null == dt )
			{
				throw new ArgumentNullException( "dt" );
			}

			// Produces an ArrayList with one new Mypayment per row, in row order; an empty table
			// gives an empty list.
			ArrayList al = new ArrayList();

			foreach (DataRow dr in dt.Rows)
			{
				al.Add( Dr2Obj( dr, cne ) );
			}

			return al;
		}

		/// <summary>
		/// 通过DataTable的行创建一个<seealso cref="IList"/>,内容和DataTable的行一致
		/// </summary>
		/// <param name="dt">创建数据来源</param>
		/// <returns>返回生成的IList</returns>
		public static IList Dt2Objs( DataTable dt )
		{
			return Dt2Objs( dt, ColumnNameEnum.PropertyName );
		}



		/// <summary>
		/// 通过一个数量的collection返回一个装满Mypayment的DataTable
		/// </summary>
		/// <param name="dt">被装载的DataTable</param>
		/// <param name="objs">装入的对象</param>
		/// <param name="cne">列名的类型，详见<seealso cref="BaseModel.ColumnNameEnum"/></param>
		public static void FillDataTable( DataTable dt, IList objs, ColumnNameEnum cne )
		{
			if( null == dt )
			{
				throw new ArgumentNullException( "dt" );
			}

			if( null == objs )
			{
				throw new ArgumentNullException( "objs" );
			}

			// The foreach casts each element to Mypayment, so an element of another type throws
			// InvalidCastException and a null element throws NullReferenceException. Rows added
			// before the failure stay in the table. New rows are appended after any existing ones.
			foreach ( Mypayment s in objs )
			{
				DataRow dr = dt.NewRow();
				s.FillDataRow( dr, cne );
				dt.Rows.Add( dr );
			}
		}

		/// <summary>
		/// 通过一个数量的collection返回一个装满Mypayment的DataTable
		/// </summary>
		/// <param name="dt">被装载的DataTable</param>
		/// <param name="objs">装入的对象</param>
		public static void FillDataTable( DataTable dt, IList objs )
		{
			FillDataTable( dt, objs, ColumnNameEnum.PropertyName );
		}
		
		#endregion

		#region IModel 成员

		
		/// <summary>
		/// Cancel上一次的Edit
		/// </summary>
		public override void  CancelEdit()
		{
			// Restores each field from the snapshot through the setters, so MarkUpdated runs for
			// every field that differs from its current value. Createdate is taken from the
			// snapshot's field to keep its sub-second part. With no snapshot nothing happens.
			// Clearing OldValue afterwards makes a repeated call a no-op until OldValue is set
			// again.
			Mypayment o = OldValue as Mypayment;
			
			if( null != o )
			{
				 Seqno = o.Seqno;
				 Paycode = o.Paycode;
				 Content = o.Content;
				 Createby = o.Createby;
				 Createdate = o.m_Createdate;
				 Paymentno = o.Paymentno;
				 AlipayPartner = o.AlipayPartner;
				 AlipayKey = o.AlipayKey;
				 Paymentname = o.Paymentname;
				 this.OldValue = null;
			}
		}
		#endregion
		#region Key
		/// <summary>
		/// Holds only Seqno, and setting a key's Seqno leaves the model it came from untouched.
		/// </summary>
		public sealed class Key
		{
			#region fkSplit_MyPayment

			private int m_Seqno;
			public int Seqno
			{
				get { return m_Seqno; }
				set { m_Seqno = value; }
			}

			public Key( int pSeqno)
			{
				m_Seqno = pSeqno;
			}
			#endregion

		}

		/// <summary>
		/// 获得Primary Key
		/// </summary>
		/// <returns>返回PrimaryKey的值</returns>
		public Key GetKey()
		{
			// Copies Seqno at call time, so a later change to the model's Seqno does not alter a
			// key already returned.
			return new Key(Seqno);
		}

		#endregion
	}
}
