/*
 * Holds one friend-link record (sequence number, title, type, link, file name, language code,
 * creator and creation time) and converts it to and from ADO.NET DataRow and DataTable objects.
 * The constructor calls MarkNew, and each property setter returns early when the value is
 * unchanged and otherwise calls MarkUpdated. The base class is therefore told of every real
 * assignment, including those made by Dr2Obj and CancelEdit. Conversions use one of two
 * column-naming schemes chosen by ColumnNameEnum: upper-case database names or property names,
 * with Licd spelled the same in both. The overloads without a ColumnNameEnum pick different
 * defaults: Dr2Obj uses DBName, while CreateDataTable, FillDataRow, Dt2Objs and FillDataTable use
 * PropertyName.
 */
#region 引用命名
using System;
using System.Data;
using System.Collections;

using RaltaVio.FrameWork;
#endregion
namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// Represents a record of RaltaVio_BUS_Friendlink.
	/// </summary>
	[Serializable()]
	public partial class Friendlink : RaltaVio.Model.BaseModel
	{
		#region override
		/// <summary>
		/// Value equality over all eight fields. The creation time is compared through the raw
		/// fields, so differences below one second count even though the Createdate getter drops
		/// them.
		/// </summary>
		public override bool Equals(Object obj) 
		{
            if ((obj == null) || !(obj is Friendlink)) 
			{
				return false;
			} 
			else 
			{
				// A reference to the same object returns true before the field-by-field
				// comparison.
				if ((object)this == obj)
				{
					return true;
				}
				// Continue with type-specific comparison
				Friendlink theOther = (Friendlink)obj;
				if (!m_Seqno.Equals(theOther.Seqno))
					return false;
				if (!string.Equals(m_Title, theOther.Title))
					return false;
				if (!string.Equals(m_Type, theOther.Type))
					return false;
				if (!string.Equals(m_Link, theOther.Link))
					return false;
				if (!string.Equals(m_Filename, theOther.Filename))
					return false;
				if (!m_Licd.Equals(theOther.Licd))
					return false;
				if (!string.Equals(m_Createby, theOther.Createby))
					return false;
				if (!m_Createdate.Equals(theOther.m_Createdate))
					return false;
				return true;
			}
		}
		/// <summary>
		/// Starts at 0 and, for each field in declaration order, shifts the accumulator left 8 bits
		/// before XORing in that field's hash. A null string field contributes nothing, but the
		/// shift still happens. The same raw fields feed Equals, so objects that Equals calls equal
		/// get equal results.
		/// </summary>
		public override int GetHashCode() 
		{
			int result = 0; 
			result <<= 8; 
			if (m_Seqno!=null)
			{
				result ^= m_Seqno.GetHashCode();
			}
			result <<= 8; 
			if (m_Title!=null)
			{
				result ^= m_Title.GetHashCode();
			}
			result <<= 8; 
			if (m_Type!=null)
			{
				result ^= m_Type.GetHashCode();
			}
			result <<= 8; 
			if (m_Link!=null)
			{
				result ^= m_Link.GetHashCode();
			}
			result <<= 8; 
			if (m_Filename!=null)
			{
				result ^= m_Filename.GetHashCode();
			}
			result <<= 8; 
			if (m_Licd!=null)
			{
				result ^= m_Licd.GetHashCode();
			}
			result <<= 8; 
			if (m_Createby!=null)
			{
				result ^= m_Createby.GetHashCode();
			}
			result <<= 8; 
			if (m_Createdate!=null)
			{
				result ^= m_Createdate.GetHashCode();
			}
			return result;
		} 
		#endregion

        #region Member Variables
		private int m_Seqno=0;
		private string m_Title=string.Empty;
		private string m_Type=string.Empty;
		private string m_Link=string.Empty;
		private string m_Filename=string.Empty;
		private int m_Licd=0;
		private string m_Createby=string.Empty;
		/// <summary>
		/// The creation time starts at a fixed sentinel date, which Dr2Obj also uses when the
		/// CREATEDATE column is DBNull.
		/// </summary>
		private DateTime m_Createdate=new DateTime(1900, 1, 1);
		#endregion

        #region Constructors
        /// <summary> 
		/// Initializes a new instance of the "Friendlink" class.
		/// </summary>
		public Friendlink()
		{
			// Marks the object as new; any later setter call that changes a value then calls
			// MarkUpdated.
			MarkNew();
		}
		/// <summary>
		/// 展现覆盖的基类定义的方法。
		/// </summary>
		/// <returns>被特定对象的修改后，描述对象状态的对象</returns>
		public Friendlink GetOldValue() 
		{
			// Returns the base class's OldValue cast to Friendlink, or null when it is unset or of
			// another type.
			return OldValue as Friendlink;
		}
		#endregion

        #region Public Properties
		/// <summary>
		/// Gets or sets the value of Seqno
		/// </summary>
		public int Seqno
		{
			get 
			{
				return m_Seqno;
			}
			// An unchanged value returns before MarkUpdated, so reassigning the same number does
			// not flag the record as modified.
			set 
			{
				/** 当值没有发生改变 */
				if (m_Seqno!=null && m_Seqno.Equals(value))
				{
					return;
				}		
				m_Seqno = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Title
		/// </summary>
		public string Title
		{
			get 
			{
				return m_Title;
			}
			// For string fields a null current value skips the equality test, so assigning to a
			// null field always stores the value and calls MarkUpdated, even when the new value is
			// also null.
			set 
			{
				/** 当值没有发生改变 */
				if (m_Title!=null && m_Title.Equals(value))
				{
					return;
				}		
				m_Title = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Type
		/// </summary>
		public string Type
		{
			get 
			{
				return m_Type;
			}
			set 
			{
				/** 当值没有发生改变 */
				if (m_Type!=null && m_Type.Equals(value))
				{
					return;
				}		
				m_Type = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Link
		/// </summary>
		public string Link
		{
			get 
			{
				return m_Link;
			}
			set 
			{
				/** 当值没有发生改变 */
				if (m_Link!=null && m_Link.Equals(value))
				{
					return;
				}		
				m_Link = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Filename
		/// </summary>
		public string Filename
		{
			get 
			{
				return m_Filename;
			}
			set 
			{
				/** 当值没有发生改变 */
				if (m_Filename!=null && m_Filename.Equals(value))
				{
					return;
				}		
				m_Filename = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Licd
		/// </summary>
		public int Licd
		{
			get 
			{
				return m_Licd;
			}
			set 
			{
				/** 当值没有发生改变 */
				if (m_Licd!=null && m_Licd.Equals(value))
				{
					return;
				}		
				m_Licd = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Createby
		/// </summary>
		public string Createby
		{
			get 
			{
				return m_Createby;
			}
			set 
			{
				/** 当值没有发生改变 */
				if (m_Createby!=null && m_Createby.Equals(value))
				{
					return;
				}		
				m_Createby = value;
				MarkUpdated();
			}
		}
		/// <summary>
		/// Gets or sets the value of Createdate
		/// </summary>
		public DateTime Createdate
		{
			get 
			{
                // Rounds to whole seconds by formatting and reparsing; for example, a stored time
                // with 500 milliseconds reads back with 0.
                return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));
			}
			set 
			{
				/** 当值没有发生改变 */
				if (m_Createdate!=null && m_Createdate.Equals(value))
				{
					return;
				}		
				m_Createdate = value;
				MarkUpdated();
			}
		}		
		#endregion
        #region Public Methods
		#region utils methods

		/// <summary>
		/// Builds an empty table whose columns match one naming scheme; any other ColumnNameEnum
		/// value gives a table with no columns. The column set matches what FillDataRow writes and
		/// Dr2Obj reads.
		/// </summary>
		public static DataTable CreateDataTable(string tableName,ColumnNameEnum cne)
		{
			DataTable dt=new DataTable(tableName);
			switch(cne) 
			{
				case ColumnNameEnum.DBName:
					dt.Columns.Add(new DataColumn("SEQNO", typeof(int)));
					dt.Columns.Add(new DataColumn("TITLE", typeof(string)));
					dt.Columns.Add(new DataColumn("TYPE", typeof(string)));
					dt.Columns.Add(new DataColumn("LINK", typeof(string)));
					dt.Columns.Add(new DataColumn("FILENAME", typeof(string)));
					dt.Columns.Add(new DataColumn("Licd", typeof(int)));
					dt.Columns.Add(new DataColumn("CREATEBY", typeof(string)));
					dt.Columns.Add(new DataColumn("CREATEDATE", typeof(DateTime)));
					break;
				case ColumnNameEnum.PropertyName:
					dt.Columns.Add(new DataColumn("Seqno", typeof(int)));
					dt.Columns.Add(new DataColumn("Title", typeof(string)));
					dt.Columns.Add(new DataColumn("Type", typeof(string)));
					dt.Columns.Add(new DataColumn("Link", typeof(string)));
					dt.Columns.Add(new DataColumn("Filename", typeof(string)));
					dt.Columns.Add(new DataColumn("Licd", typeof(int)));
					dt.Columns.Add(new DataColumn("Createby", typeof(string)));
					dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));
					break;
			}
			return dt;
		}

		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			// Passes a null table name through to the DataTable constructor.
			return CreateDataTable(null,cne);
		}

		public static DataTable CreateDataTable()
		{
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Writes every property through its getter, so the date column receives the value rounded
		/// to seconds. The row must already have the columns of the chosen scheme, as
		/// CreateDataTable builds them, or the DataRow indexer throws.
		/// </summary>
		public void FillDataRow(DataRow dr,ColumnNameEnum cne)
		{
			if(null==dr)
			{
				throw new ArgumentNullException("dr");
			}
			switch(cne)
			{
				case ColumnNameEnum.DBName:
					dr["SEQNO"] = Seqno;
					dr["TITLE"] = Title;
					dr["TYPE"] = Type;
					dr["LINK"] = Link;
					dr["FILENAME"] = Filename;
					dr["Licd"] = Licd;
					dr["CREATEBY"] = Createby;
					dr["CREATEDATE"] = Createdate;
					break;
				case ColumnNameEnum.PropertyName:
					dr["Seqno"] = Seqno;
					dr["Title"] = Title;
					dr["Type"] = Type;
					dr["Link"] = Link;
					dr["Filename"] = Filename;
					dr["Licd"] = Licd;
					dr["Createby"] = Createby;
					dr["Createdate"] = Createdate;
					break;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr,ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Creates a new Friendlink and assigns each column through the property setters. A DBNull
		/// int becomes 0, a DBNull string becomes null rather than the empty-string default, and a
		/// DBNull date becomes the sentinel the field starts with. Other values go through
		/// Convert.ChangeType, which throws if a column value cannot be converted.
		/// </summary>
		public static Friendlink Dr2Obj(DataRow dr,ColumnNameEnum cne)
		{
			if(null==dr)
			{
				throw new ArgumentNullException("dr");
			}
			// Because setters are used, every column that differs from the field default calls
			// MarkUpdated on this model right after the MarkNew in its constructor.
			Friendlink model=new Friendlink();
			switch(cne)
			{
				case ColumnNameEnum.DBName:
					model.Seqno = (dr["SEQNO"]==Convert.DBNull)?0:(int)Convert.ChangeType(dr["SEQNO"], typeof(int));
					model.Title = (dr["TITLE"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["TITLE"], typeof(string));
					model.Type = (dr["TYPE"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["TYPE"], typeof(string));
					model.Link = (dr["LINK"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["LINK"], typeof(string));
					model.Filename = (dr["FILENAME"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["FILENAME"], typeof(string));
					model.Licd = (dr["Licd"]==Convert.DBNull)?0:(int)Convert.ChangeType(dr["Licd"], typeof(int));
					model.Createby = (dr["CREATEBY"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["CREATEBY"], typeof(string));
					model.Createdate = (dr["CREATEDATE"]==Convert.DBNull)?(new DateTime(1900, 1, 1)):(DateTime)Convert.ChangeType(dr["CREATEDATE"], typeof(DateTime));
					break;
				case ColumnNameEnum.PropertyName:
					model.Seqno = (dr["Seqno"]==Convert.DBNull)?0:(int)Convert.ChangeType(dr["Seqno"], typeof(int));
					model.Title = (dr["Title"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["Title"], typeof(string));
					model.Type = (dr["Type"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["Type"], typeof(string));
					model.Link = (dr["Link"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["Link"], typeof(string));
					model.Filename = (dr["Filename"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["Filename"], typeof(string));
					model.Licd = (dr["Licd"]==Convert.DBNull)?0:(int)Convert.ChangeType(dr["Licd"], typeof(int));
					model.Createby = (dr["Createby"]==Convert.DBNull)?null:(string)Convert.ChangeType(dr["Createby"], typeof(string));
					model.Createdate = (dr["Createdate"]==Convert.DBNull)?(new DateTime(1900, 1, 1)):(DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
					break;
			}
			return model;
		}

		public static Friendlink Dr2Obj(DataRow dr)
		{
			// Defaults to database column names, unlike the other conversion overloads here.
			return Dr2Obj(dr,ColumnNameEnum.DBName);
		}

		/// <summary>
		/// Converts each row, in table order, into an ArrayList; an empty table gives an empty
		/// list.
		/// </summary>
		public static IList Dt2Objs(DataTable dt,ColumnNameEnum cne)
		{
			if(null==dt)
			{
				throw new ArgumentNullException("dt");
			}
			ArrayList objs=new ArrayList();
			foreach(DataRow dr in dt.Rows)
			{
				objs.Add(Dr2Obj(dr,cne));
			}
			return objs;
		}

		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt,ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Appends one new row per list item, in list order, and keeps any rows already in the
		/// table. The foreach casts each item to Friendlink, so an element of any other type throws
		/// InvalidCastException.
		/// </summary>
		public static void FillDataTable(DataTable dt,IList objs,ColumnNameEnum cne)
		{
			if(null==dt)
			{
				throw new ArgumentNullException("dt");
			}
			if(null==objs) 
			{
				throw new ArgumentNullException("objs");
			}
			foreach(Friendlink model in objs)
			{
				DataRow dr=dt.NewRow();
				model.FillDataRow(dr,cne);
				dt.Rows.Add(dr);
			}
		}

		public static void FillDataTable(DataTable dt,IList objs)
		{
			FillDataTable(dt,objs,ColumnNameEnum.PropertyName);
		}
		#endregion
		#region override method

		/// <summary>
		/// Restores every field from OldValue through the setters, then clears OldValue; when
		/// OldValue is null or not a Friendlink, nothing changes. The date is copied from the raw
		/// field, so precision below one second survives the restore.
		/// </summary>
		public override void CancelEdit()
		{
			Friendlink oldModel=OldValue as Friendlink;
			if(null!=oldModel)
			{
				this.Seqno=oldModel.Seqno; 
				this.Title=oldModel.Title; 
				this.Type=oldModel.Type; 
				this.Link=oldModel.Link; 
				this.Filename=oldModel.Filename; 
				this.Licd=oldModel.Licd; 
				this.Createby=oldModel.Createby; 
				this.Createdate=oldModel.m_Createdate; 
				this.OldValue=null;
			}
		}
			
		#endregion
        #endregion

        #region Inner class (Key)
        /// <summary>
        /// Represents the unique identification of this entity.
        /// </summary>
        [Serializable()]
        public sealed class Key
        {
            #region Key Properties
            /// <summary>
            /// Holds only the sequence number, the single value that identifies a record.
            /// </summary>
            private int m_Seqno;
            public int Seqno
            { 
                get 
                {
                    return m_Seqno; 
                }
                set
                {
                    m_Seqno=value;
                }
            }
            #endregion Key Properties

            public Key(
            int pSeqno)
            {
                m_Seqno=pSeqno;
            }
        }
		#endregion
		/// <summary>
		///保留系统主键值
		/// </summary>
		public Friendlink.Key GetKey()
		{
			// A new Key is built on each call, so a key taken earlier keeps the old Seqno if the
			// entity's Seqno later changes.
			return  new Friendlink.Key(this.Seqno);
		}

	}
}
