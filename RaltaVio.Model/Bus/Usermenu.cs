/*
 * Maps one menu entry (title, navigation URL, image URL, admin type, parent ID and creator data)
 * between an object and ADO.NET tables. The static helpers build a matching DataTable, convert
 * DataRows or whole tables into Usermenu objects, and write objects back into rows. Each helper
 * takes a ColumnNameEnum that picks database column names (such as NavigateUrl or CreateDate) or
 * the property names, and a table must be built and read with the same choice. Setters call
 * MarkUpdated only on a real change, and CancelEdit restores values from the inherited OldValue
 * snapshot. Createdate is kept with full precision in its field but read back at whole-second
 * precision.
 */
using System;
using System.Collections;

using System.Data;
using System.Collections.Generic;

namespace RaltaVio.Model.Bus 
{
	/// <summary>
	/// 管理员权限表
	/// </summary>
	/// 
	[Serializable]
	public class Usermenu : BaseModel
	{
		
		/// <summary>
		/// The other object must be a Usermenu with the same value in all eleven fields. Strings
		/// compare ordinally, and two nulls count as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null || !(obj is Usermenu)) return false;
			if(obj == this) return true;
			Usermenu objSet= (Usermenu)obj;
			if(!m_Seqno.Equals(objSet.Seqno)) return false;
			if(!string.Equals(m_Id, objSet.Id)) return false;
			if(!string.Equals(m_Title, objSet.Title)) return false;
			if(!string.Equals(m_Navigateurl, objSet.Navigateurl)) return false;
			if(!string.Equals(m_Admintype, objSet.Admintype)) return false;
			if(!m_Show.Equals(objSet.Show)) return false;
			if(!string.Equals(m_Imageurl, objSet.Imageurl)) return false;
			if(!string.Equals(m_Createby, objSet.Createby)) return false;
			// Compares the raw fields, not the Createdate property, so two times that differ only
			// by milliseconds make the objects unequal even though both getters return the same
			// value.
			if(!m_Createdate.Equals(objSet.m_Createdate)) return false;
			if(!m_Parentid.Equals(objSet.Parentid)) return false;
			if(!m_Isdefault.Equals(objSet.Isdefault)) return false;
			return true;
		}

		/// <summary>
		/// Shifts the running hash 8 bits left before each XOR, in field order. With eleven fields
		/// in a 32-bit int, Seqno ends up moved 80 bits and drops out. Only Isdefault, the low 24
		/// bits of Parentid, the low 16 bits of the Createdate hash and the low byte of the
		/// Createby hash remain. The raw Createdate field is used, which keeps the hash consistent
		/// with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			int nHash=0;
			nHash <<= 8;			
			if( m_Seqno!= null)
			{
				nHash ^= m_Seqno.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Id!= null)
			{
				nHash ^= m_Id.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Title!= null)
			{
				nHash ^= m_Title.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Navigateurl!= null)
			{
				nHash ^= m_Navigateurl.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Admintype!= null)
			{
				nHash ^= m_Admintype.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Show!= null)
			{
				nHash ^= m_Show.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Imageurl!= null)
			{
				nHash ^= m_Imageurl.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Createby!= null)
			{
				nHash ^= m_Createby.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Createdate!= null)
			{
				nHash ^= m_Createdate.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Parentid!= null)
			{
				nHash ^= m_Parentid.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Isdefault!= null)
			{
				nHash ^= m_Isdefault.GetHashCode();
			}
			return nHash;
		}

		#region constructors

		/// <summary>
		/// Field initializers run before MarkNew, so a new entry starts with 0, string.Empty and
		/// the field's initial Createdate.
		/// </summary>
		public Usermenu() 
		{
			MarkNew();
		}

		/// <summary>
		/// Returns null when there is no snapshot or the snapshot is not a Usermenu.
		/// </summary>
		public Usermenu GetOldValue()
		{
			return OldValue as Usermenu;
		}

		#endregion
	
		#region properties		
		private int m_Seqno= 0;
		
		/// <summary>
		/// 属性说明:编号
		/// </summary>
		public int Seqno
		{
			get {return m_Seqno;}
			set
			{
				// Assigns and calls MarkUpdated only when the value differs. The string setters
				// below use an ordinal check, and when the current value is null, any assignment,
				// even null, calls MarkUpdated.
				if(!(m_Seqno != null && m_Seqno.Equals(value)))
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}
		private string m_Id= string.Empty;
		
		/// <summary>
		/// 属性说明:id
		/// </summary>
		public string Id
		{
			get {return m_Id;}
			set
			{
				if(!(m_Id != null && m_Id.Equals(value)))
				{
					m_Id = value;
					MarkUpdated();
				}
			}
		}
		private string m_Title= string.Empty;
		
		/// <summary>
		/// 属性说明:标题
		/// </summary>
		public string Title
		{
			get {return m_Title;}
			set
			{
				if(!(m_Title != null && m_Title.Equals(value)))
				{
					m_Title = value;
					MarkUpdated();
				}
			}
		}
		private string m_Navigateurl= string.Empty;
		
		/// <summary>
		/// 属性说明:导航链接地址
		/// </summary>
		public string Navigateurl
		{
			get {return m_Navigateurl;}
			set
			{
				if(!(m_Navigateurl != null && m_Navigateurl.Equals(value)))
				{
					m_Navigateurl = value;
					MarkUpdated();
				}
			}
		}
		private string m_Admintype= string.Empty;
		
		/// <summary>
		/// 属性说明:管理权限编号
		/// </summary>
		public string Admintype
		{
			get {return m_Admintype;}
			set
			{
				if(!(m_Admintype != null && m_Admintype.Equals(value)))
				{
					m_Admintype = value;
					MarkUpdated();
				}
			}
		}
		private int m_Show= 0;
		
		/// <summary>
		/// 属性说明:显示
		/// </summary>
		public int Show
		{
			get {return m_Show;}
			set
			{
				if(!(m_Show != null && m_Show.Equals(value)))
				{
					m_Show = value;
					MarkUpdated();
				}
			}
		}
		private string m_Imageurl= string.Empty;
		
		/// <summary>
		/// 属性说明:图片地址
		/// </summary>
		public string Imageurl
		{
			get {return m_Imageurl;}
			set
			{
				if(!(m_Imageurl != null && m_Imageurl.Equals(value)))
				{
					m_Imageurl = value;
					MarkUpdated();
				}
			}
		}
		private string m_Createby= string.Empty;
		
		/// <summary>
		/// 属性说明:创建者ID
		/// </summary>
		public string Createby
		{
			get {return m_Createby;}
			set
			{
				if(!(m_Createby != null && m_Createby.Equals(value)))
				{
					m_Createby = value;
					MarkUpdated();
				}
			}
		}
		/// <summary>
		/// Dr2Obj assigns this same initial value when the CreateDate column is DBNull.
		/// </summary>
		private DateTime m_Createdate= new DateTime(1900,1,1);
		
		/// <summary>
		/// 属性说明:创建时间
		/// </summary>
		public DateTime Createdate
		{
			// Formats the stored time to whole seconds and parses it back, which drops the
			// fraction: 10:15:30.750 is returned as 10:15:30. FillDataRow writes this trimmed
			// value, while Equals, GetHashCode and CancelEdit use the untrimmed field.
			get {return DateTime.Parse(this.m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));}
			set
			{
				// Compares the full value, so assigning a time that differs only in milliseconds
				// calls MarkUpdated even though the getter's result does not change.
				if(!(m_Createdate != null && m_Createdate.Equals(value)))
				{
					m_Createdate = value;
					MarkUpdated();
				}
			}
		}
		private int m_Parentid= 0;
		
		/// <summary>
		/// 属性说明:父类ID
		/// </summary>
		public int Parentid
		{
			get {return m_Parentid;}
			set
			{
				if(!(m_Parentid != null && m_Parentid.Equals(value)))
				{
					m_Parentid = value;
					MarkUpdated();
				}
			}
		}
		private int m_Isdefault= 0;
		
		/// <summary>
		/// 属性说明:默认选项
		/// </summary>
		public int Isdefault
		{
			get {return m_Isdefault;}
			set
			{
				if(!(m_Isdefault != null && m_Isdefault.Equals(value)))
				{
					m_Isdefault = value;
					MarkUpdated();
				}
			}
		}
		#endregion

		#region functions

		/// <summary>
		/// Gives an empty table with eleven columns named by cne: DBName uses the database
		/// spellings (ID, NavigateUrl, CreateDate, ParentId and so on) and PropertyName uses the
		/// property names. Createdate is typed DateTime. Any other enum value gives a table with no
		/// columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName);
			if(cne == ColumnNameEnum.DBName)
			{
				dt.Columns.Add(new DataColumn("Seqno", typeof(Int32)));
				dt.Columns.Add(new DataColumn("ID", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Title", typeof(System.String)));
				dt.Columns.Add(new DataColumn("NavigateUrl", typeof(System.String)));
				dt.Columns.Add(new DataColumn("AdminType", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Show", typeof(Int32)));
				dt.Columns.Add(new DataColumn("ImageUrl", typeof(System.String)));
				dt.Columns.Add(new DataColumn("CreateBy", typeof(System.String)));
				dt.Columns.Add(new DataColumn("CreateDate", typeof(System.DateTime)));
				dt.Columns.Add(new DataColumn("ParentId", typeof(Int32)));
				dt.Columns.Add(new DataColumn("IsDefault", typeof(Int32)));
			}
			else if(cne == ColumnNameEnum.PropertyName)
			{
				dt.Columns.Add(new DataColumn("Seqno", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Id", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Title", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Navigateurl", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Admintype", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Show", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Imageurl", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Createby", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Createdate", typeof(System.DateTime)));
				dt.Columns.Add(new DataColumn("Parentid", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Isdefault", typeof(Int32)));
			}
			return dt;
		}
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			return CreateDataTable(null, cne);
		}

		/// <summary>
		/// Uses no table name and property-name columns.
		/// </summary>
		public static DataTable CreateDataTable()
		{
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// dr must already have the columns spelled as cne chooses, or the DataRow indexer throws.
		/// Createdate is written through its getter, so the row holds the time at whole-second
		/// precision. For any other enum value nothing is written.
		/// </summary>
		public void FillDataRow(DataRow dr, ColumnNameEnum cne)
		{
			if(dr == null )
			{
				throw new ArgumentNullException("dr");
			}
			if(ColumnNameEnum.DBName == cne)
			{
				dr["Seqno"] = Seqno;
				dr["ID"] = Id;
				dr["Title"] = Title;
				dr["NavigateUrl"] = Navigateurl;
				dr["AdminType"] = Admintype;
				dr["Show"] = Show;
				dr["ImageUrl"] = Imageurl;
				dr["CreateBy"] = Createby;
				dr["CreateDate"] = Createdate;
				dr["ParentId"] = Parentid;
				dr["IsDefault"] = Isdefault;
			}
			else if(ColumnNameEnum.PropertyName == cne)
			{
				dr["Seqno"] = Seqno;
				dr["Id"] = Id;
				dr["Title"] = Title;
				dr["Navigateurl"] = Navigateurl;
				dr["Admintype"] = Admintype;
				dr["Show"] = Show;
				dr["Imageurl"] = Imageurl;
				dr["Createby"] = Createby;
				dr["Createdate"] = Createdate;
				dr["Parentid"] = Parentid;
				dr["Isdefault"] = Isdefault;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Turns DBNull into 0 for numbers, null for strings and the field's initial date for
		/// CreateDate. Values pass through Convert.ChangeType: a long 3 becomes 3, a decimal 2.6
		/// rounds to 3, a string date is parsed into a DateTime, and an Int32 overflow throws. Each
		/// value goes through its setter, so it calls MarkUpdated after the constructor's MarkNew.
		/// </summary>
		public static Usermenu Dr2Obj(DataRow dr,ColumnNameEnum cne)
		{
			if(dr == null )
			{
				throw new ArgumentNullException("dr");
			}
			Usermenu obj = new Usermenu();
			if(ColumnNameEnum.DBName == cne)
			{
				obj.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Seqno"], typeof(Int32));
				obj.Id = dr["ID"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ID"], typeof(System.String));
				obj.Title = dr["Title"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Title"], typeof(System.String));
				obj.Navigateurl = dr["NavigateUrl"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["NavigateUrl"], typeof(System.String));
				obj.Admintype = dr["AdminType"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["AdminType"], typeof(System.String));
				obj.Show = dr["Show"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Show"], typeof(Int32));
				obj.Imageurl = dr["ImageUrl"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ImageUrl"], typeof(System.String));
				obj.Createby = dr["CreateBy"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["CreateBy"], typeof(System.String));
				obj.Createdate = dr["CreateDate"] == Convert.DBNull ? new DateTime(1900,1,1) : (System.DateTime)Convert.ChangeType(dr["CreateDate"], typeof(System.DateTime));
				obj.Parentid = dr["ParentId"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["ParentId"], typeof(Int32));
				obj.Isdefault = dr["IsDefault"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["IsDefault"], typeof(Int32));
			}
			else if(ColumnNameEnum.PropertyName == cne)
			{
				obj.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Seqno"], typeof(Int32));
				obj.Id = dr["Id"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Id"], typeof(System.String));
				obj.Title = dr["Title"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Title"], typeof(System.String));
				obj.Navigateurl = dr["Navigateurl"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Navigateurl"], typeof(System.String));
				obj.Admintype = dr["Admintype"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Admintype"], typeof(System.String));
				obj.Show = dr["Show"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Show"], typeof(Int32));
				obj.Imageurl = dr["Imageurl"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Imageurl"], typeof(System.String));
				obj.Createby = dr["Createby"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Createby"], typeof(System.String));
				obj.Createdate = dr["Createdate"] == Convert.DBNull ? new DateTime(1900,1,1) : (System.DateTime)Convert.ChangeType(dr["Createdate"], typeof(System.DateTime));
				obj.Parentid = dr["Parentid"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Parentid"], typeof(Int32));
				obj.Isdefault = dr["Isdefault"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Isdefault"], typeof(Int32));
			}
			return obj;
		}

		/// <summary>
		/// Defaults to database column names, while the one-argument Dt2Objs, FillDataRow and
		/// FillDataTable default to property names. A table from CreateDataTable() needs the
		/// two-argument form here.
		/// </summary>
		public static Usermenu Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}

		/// <summary>
		/// Converts rows in table order, and an empty table gives an empty list. The first row that
		/// fails conversion throws, and no partial list is returned.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if(dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			ArrayList objs = new ArrayList();
			foreach(DataRow dr in dt.Rows)
			{
                objs.Add(Dr2Obj(dr, cne));
			}
			return objs;
		}

		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Appends one new row per object in list order. The foreach casts each element to
		/// Usermenu, so any other element throws InvalidCastException, and rows added before it
		/// stay in dt.
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs, ColumnNameEnum cne)
		{
			if(dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			if(objs == null)
			{
				throw new ArgumentNullException("objs");
			}
			foreach(Usermenu obj in objs)
			{
				DataRow dr = dt.NewRow();
				obj.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}
		public static void FillDataTable(DataTable dt, IList objs)
		{
			  FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Restores each field from the snapshot through the setters, so only fields that differ go
		/// through MarkUpdated. The snapshot's Createdate comes back from its field, fractions of a
		/// second included. OldValue is cleared last because the copies read from it. Without a
		/// snapshot nothing changes.
		/// </summary>
		public override void CancelEdit()
		{
			Usermenu obj = OldValue as Usermenu;
			if(obj != null)
			{
				Seqno = obj.Seqno;
				Id = obj.Id;
				Title = obj.Title;
				Navigateurl = obj.Navigateurl;
				Admintype = obj.Admintype;
				Show = obj.Show;
				Imageurl = obj.Imageurl;
				Createby = obj.Createby;
				Createdate = obj.m_Createdate;
				Parentid = obj.Parentid;
				Isdefault = obj.Isdefault;
				OldValue = null;
			}
		}
		/// <summary>
		/// Seqno is copied into the new Key, so later changes to this entry do not alter a key
		/// already returned.
		/// </summary>
		public Key GetKey()
		{
			return new Key
			(
				this.Seqno
			);
		}

		#endregion
		#region PrimaryKey

		/// <summary>
		/// Key has no Equals or GetHashCode of its own, so two keys built from the same Seqno
		/// compare unequal under reference equality.
		/// </summary>
		public sealed class Key
		{
			private int m_Seqno;
			/// <summary>
			/// Seqno
			/// </summary>
			public int Seqno
			{
				get{ return m_Seqno; }
				set{ m_Seqno = value; }
			}

			public Key
			(
				 int pSeqno
			)
			{
				m_Seqno = pSeqno;
			}
		}
		#endregion

  }
}
