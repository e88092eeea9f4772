/*
 * Holds one product-type record with change tracking and converts it to and from ADO.NET rows and
 * tables. The constructor calls MarkNew. Each property setter calls MarkUpdated only when the
 * stored value actually changes, and CancelEdit copies values back from the OldValue snapshot. The
 * static helpers build a DataTable, fill rows from instances and read instances back from rows.
 * They support two column-naming schemes chosen by ColumnNameEnum: DBName uses database spellings
 * such as "ShowDescr" and "code", and PropertyName uses the property names. Equality covers all
 * fourteen fields, while only the last four fields shape the hash code.
 */
using System;
using System.Collections;
using System.Data;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// Serializable entity whose fields start as 0, String.Empty or 1900-01-01 rather than null, so
	/// a fresh instance never returns null until a setter or Dr2Obj assigns one.
	/// </summary>
	[Serializable]
	public class ProductsType : BaseModel
	{

		#region self define function
		//---------------------------------------------------------------------------------------- Equals
		/// <summary>
		///传入一个obj对象与其类型进行对比，判断两个对象是否相等
		///</summary>
		public override bool  Equals(object obj)
		{
			// Null and any object that is not a ProductsType are unequal; a subclass instance can
			// still pass this check.
			if (null == obj || !(obj is ProductsType))
				return false;
			// Same reference means equal, so the field comparisons are skipped.
			if (obj == this)
				return true;
			ProductsType temp = (ProductsType)obj; 
			// Fields are compared one by one and the first mismatch returns false; string.Equals
			// compares ordinally and treats two nulls as equal.
			if (!this.m_Seqno.Equals(temp.Seqno))
				return false;
			if (!string.Equals(this.m_Title, temp.Title))
				return false;
			if (!this.m_Parentid.Equals(temp.Parentid))
				return false;
			if (!this.m_Level.Equals(temp.Level))
				return false;
			if (!string.Equals(this.m_Showdescr, temp.Showdescr))
				return false;
			if (!string.Equals(this.m_Code, temp.Code))
				return false;
			if (!string.Equals(this.m_Keyword, temp.Keyword))
				return false;
			if (!string.Equals(this.m_Content, temp.Content))
				return false;
			if (!string.Equals(this.m_Filename, temp.Filename))
				return false;
			if (!this.m_Licd.Equals(temp.Licd))
				return false;
			// The other object's raw field is read here, not the Createdate property, so
			// fractional seconds count: 10:15:30.250 and 10:15:30.750 are unequal.
			if (!this.m_Createdate.Equals(temp.m_Createdate))
				return false;
			if (!string.Equals(this.m_Createby, temp.Createby))
				return false;
			if (!this.m_Lastupdatedate.Equals(temp.m_Lastupdatedate))
				return false;
			if (!string.Equals(this.m_Lastupdateby, temp.Lastupdateby))
				return false;
			return true;
		}

		//------------------------------------------------------------------------------------- GetHashCode
		public override int GetHashCode()
		{
			// Before each field the hash shifts left 8 bits and then XORs in that field's hash.
			int hash = 0;
			// Because a 32-bit int loses its top byte on each shift, any field XORed in four or
			// more shifts before the end is pushed out entirely. Only Createdate (top byte),
			// Createby, Lastupdatedate and Lastupdateby reach the result.
			hash <<= 8;
			if (null != m_Seqno)
			{
				hash ^= this.Seqno.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Title)
			{
				hash ^= this.Title.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Parentid)
			{
				hash ^= this.Parentid.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Level)
			{
				hash ^= this.Level.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Showdescr)
			{
				hash ^= this.Showdescr.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Code)
			{
				hash ^= this.Code.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Keyword)
			{
				hash ^= this.Keyword.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Content)
			{
				hash ^= this.Content.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Filename)
			{
				hash ^= this.Filename.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Licd)
			{
				hash ^= this.Licd.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Createdate)
			{
				hash ^= this.Createdate.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Createby)
			{
				hash ^= this.Createby.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Lastupdatedate)
			{
				hash ^= this.Lastupdatedate.GetHashCode();
			}
			hash <<= 8;
			if (null != m_Lastupdateby)
			{
				hash ^= this.Lastupdateby.GetHashCode();
			}
			// Equal objects share identical date ticks, so their truncated Createdate and
			// Lastupdatedate hashes match as well, keeping this consistent with Equals.
			return hash;
		}
		#endregion " Self define function "


		#region Class Attributes
		///<summary>
        ///类唯一标示
        /// type: int
        /// length: 4
        /// desc: 
        ///</summary>
		private int m_Seqno = 0;
		///<summary>
		///名称
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
        private string m_Title = String.Empty;
		///<summary>
		///父类ID
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
        private int m_Parentid = 0;
		///<summary>
		///Level
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
        private int m_Level = 0;
		///<summary>
		///注释
        /// type: string
        /// length: 200
        /// desc: 
		///</summary>
        private string m_Showdescr = String.Empty;
		///<summary>
		///类别
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
        private string m_Code = String.Empty;
		///<summary>
		///keyword
        /// type: string
        /// length: 200
        /// desc: 
		///</summary>
        private string m_Keyword = String.Empty;
		///<summary>
		///Content
        /// type: string
        /// length: 200
        /// desc: 
		///</summary>
        private string m_Content = String.Empty;
		///<summary>
		///Filename
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
        private string m_Filename = String.Empty;
		///<summary>
		///语言
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
        private int m_Licd = 0;
		///<summary>
		///CreateDate
        /// type: datetime
        /// length: 8
        /// desc: 
		///</summary>
        private DateTime m_Createdate = new DateTime(1900, 1, 1);
		///<summary>
		///CreateBy
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
        private string m_Createby = String.Empty;
		///<summary>
		///LastupdateDate
        /// type: datetime
        /// length: 8
        /// desc: 
		///</summary>
        private DateTime m_Lastupdatedate = new DateTime(1900, 1, 1);
		///<summary>
		///LastupdateBy
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
        private string m_Lastupdateby = String.Empty;
		#endregion

		#region Constructor
		/// <summary>
        ///构造函数
		/// </summary>
		public ProductsType()
		{
			// New instances start in the new state; Dr2Obj also goes through this constructor
			// before assigning columns.
			this.MarkNew();
		}

		/// <summary>
		/// 获取原先值，仅在update和save是使用
		/// </summary>
		public ProductsType GetOldValue()
		{
			// Returns null when no snapshot exists or when the snapshot is not a ProductsType.
			return this.OldValue as ProductsType;
		}
		#endregion
	
		#region Public Properties
		///<summary>
		///主键
        /// allow null: false
        /// primary key: true
        /// identify: false
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
		public int Seqno
		{ 
			get { return m_Seqno; }
			set { 
				// Assigning the value already held does not call MarkUpdated, so re-setting equal
				// data leaves the tracking state as it was.
				if (null == m_Seqno || !(m_Seqno.Equals(value)) )
				{
					m_Seqno = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///名称
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
		public string Title
		{ 
			get { return m_Title; }
			set { 
				// A null field, or a value that differs ordinally, counts as a change; replacing
				// "" with null therefore calls MarkUpdated.
				if (null == m_Title || !(m_Title.Equals(value)) )
				{
					m_Title = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///父类ID
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
		public int Parentid
		{ 
			get { return m_Parentid; }
			set { 
				if (null == m_Parentid || !(m_Parentid.Equals(value)) )
				{
					m_Parentid = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///Level
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
		public int Level
		{ 
			get { return m_Level; }
			set { 
				if (null == m_Level || !(m_Level.Equals(value)) )
				{
					m_Level = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///注释
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 200
        /// desc: 
		///</summary>
		public string Showdescr
		{ 
			get { return m_Showdescr; }
			set { 
				if (null == m_Showdescr || !(m_Showdescr.Equals(value)) )
				{
					m_Showdescr = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///类别
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
		public string Code
		{ 
			get { return m_Code; }
			set { 
				if (null == m_Code || !(m_Code.Equals(value)) )
				{
					m_Code = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///keyword
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 200
        /// desc: 
		///</summary>
		public string Keyword
		{ 
			get { return m_Keyword; }
			set { 
				if (null == m_Keyword || !(m_Keyword.Equals(value)) )
				{
					m_Keyword = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///Content
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 200
        /// desc: 
		///</summary>
		public string Content
		{ 
			get { return m_Content; }
			set { 
				if (null == m_Content || !(m_Content.Equals(value)) )
				{
					m_Content = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///Filename
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
		public string Filename
		{ 
			get { return m_Filename; }
			set { 
				if (null == m_Filename || !(m_Filename.Equals(value)) )
				{
					m_Filename = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///语言
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: int
        /// length: 4
        /// desc: 
		///</summary>
        public int Licd
        {
            get { return m_Licd; }
            set
            {
                if (null == m_Licd || !(m_Licd.Equals(value)))
                {
                    m_Licd = value;
                    this.MarkUpdated();
                }
            }
        }

		///<summary>
		///CreateDate
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: datetime
        /// length: 8
        /// desc: 
		///</summary>
		public DateTime Createdate
		{ 
			// Formatting to "yyyy-MM-dd HH:mm:ss" and parsing back drops fractions of a second: a
			// stored 10:15:30.750 reads as 10:15:30.
			get { return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss")); }
			set { 
				// The setter keeps the full value including milliseconds; only the getter
				// truncates.
				if (null == m_Createdate || !(m_Createdate.Equals(value)) )
				{
					m_Createdate = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///CreateBy
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
		public string Createby
		{ 
			get { return m_Createby; }
			set { 
				if (null == m_Createby || !(m_Createby.Equals(value)) )
				{
					m_Createby = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///LastupdateDate
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: datetime
        /// length: 8
        /// desc: 
		///</summary>
		public DateTime Lastupdatedate
		{ 
			// Same truncation as Createdate: the getter drops fractional seconds and the field
			// keeps them.
			get { return DateTime.Parse(m_Lastupdatedate.ToString("yyyy-MM-dd HH:mm:ss")); }
			set { 
				if (null == m_Lastupdatedate || !(m_Lastupdatedate.Equals(value)) )
				{
					m_Lastupdatedate = value;
					this.MarkUpdated();
				}
			}
		}

		///<summary>
		///LastupdateBy
        /// allow null: false
        /// primary key: false
        /// identify: false
        /// type: string
        /// length: 50
        /// desc: 
		///</summary>
		public string Lastupdateby
		{ 
			get { return m_Lastupdateby; }
			set { 
				if (null == m_Lastupdateby || !(m_Lastupdateby.Equals(value)) )
				{
					m_Lastupdateby = value;
					this.MarkUpdated();
				}
			}
		}
		#endregion

		#region 自定义部分

		#region static 传参方式：无参数，列名字符串类型枚举
		/// <summary>
		/// Builds an empty table with one typed column per property, using the spelling scheme
		/// chosen by cne.
		/// </summary>
		public static System.Data.DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			System.Data.DataTable dt = new System.Data.DataTable(tableName);
			// DBName spellings differ from property names only in letter case, for example
			// "ShowDescr", "code", "KeyWord", "FileName", "CreateDate".
			if (cne == ColumnNameEnum.DBName)
			{
				dt.Columns.Add(new System.Data.DataColumn("Seqno", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("Title", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Parentid", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("Level", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("ShowDescr", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("code", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("KeyWord", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Content", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("FileName", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Licd", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("CreateDate", typeof(DateTime)));
				dt.Columns.Add(new System.Data.DataColumn("CreateBy", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("LastupdateDate", typeof(DateTime)));
				dt.Columns.Add(new System.Data.DataColumn("LastupdateBy", typeof(string)));
			}
			else if (cne == ColumnNameEnum.PropertyName)
			{
				dt.Columns.Add(new System.Data.DataColumn("Seqno", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("Title", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Parentid", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("Level", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("Showdescr", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Code", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Keyword", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Content", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Filename", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Licd", typeof(int)));
				dt.Columns.Add(new System.Data.DataColumn("Createdate", typeof(DateTime)));
				dt.Columns.Add(new System.Data.DataColumn("Createby", typeof(string)));
				dt.Columns.Add(new System.Data.DataColumn("Lastupdatedate", typeof(DateTime)));
				dt.Columns.Add(new System.Data.DataColumn("Lastupdateby", typeof(string)));
			}
			// Any cne value other than DBName or PropertyName returns a table with no columns.
			return dt;
		}
		public static System.Data.DataTable CreateDataTable(ColumnNameEnum cne)
		{
			// The table is created with a null name.
			return CreateDataTable(null, cne);
		}
		public static System.Data.DataTable CreateDataTable()
		{
			// The parameterless overload uses PropertyName spellings, matching FillDataRow(dr) and
			// Dt2Objs(dt).
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}
		#endregion

		#region 自定义方法
		/// <summary>
		/// Writes every property into dr using the column names for cne; dr must already contain
		/// those columns, and any other cne value leaves the row untouched.
		/// </summary>
		public void FillDataRow(DataRow dr, ColumnNameEnum cne)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			if (ColumnNameEnum.DBName == cne)
			{
				dr["Seqno"] = this.Seqno;
				dr["Title"] = this.Title;
				dr["Parentid"] = this.Parentid;
				dr["Level"] = this.Level;
				dr["ShowDescr"] = this.Showdescr;
				dr["code"] = this.Code;
				dr["KeyWord"] = this.Keyword;
				dr["Content"] = this.Content;
				dr["FileName"] = this.Filename;
				dr["Licd"] = this.Licd;
				// Dates go through the property getters, so the row receives them truncated to
				// whole seconds.
				dr["CreateDate"] = this.Createdate;
				dr["CreateBy"] = this.Createby;
				dr["LastupdateDate"] = this.Lastupdatedate;
				dr["LastupdateBy"] = this.Lastupdateby;
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				dr["Seqno"] = this.Seqno;
				dr["Title"] = this.Title;
				dr["Parentid"] = this.Parentid;
				dr["Level"] = this.Level;
				dr["Showdescr"] = this.Showdescr;
				dr["Code"] = this.Code;
				dr["Keyword"] = this.Keyword;
				dr["Content"] = this.Content;
				dr["Filename"] = this.Filename;
				dr["Licd"] = this.Licd;
				dr["Createdate"] = this.Createdate;
				dr["Createby"] = this.Createby;
				dr["Lastupdatedate"] = this.Lastupdatedate;
				dr["Lastupdateby"] = this.Lastupdateby;
			}
		}
		/// <summary>
		/// Uses PropertyName columns, matching the table from CreateDataTable().
		/// </summary>
		public void FillDataRow(DataRow dr)
		{
			this.FillDataRow(dr,ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Builds a new instance from dr, reading the columns named by cne; any other cne value
		/// returns an instance with default field values.
		/// </summary>
		public static ProductsType Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			// Each later assignment goes through a setter, so any column that differs from the
			// default calls MarkUpdated on top of the new state.
			ProductsType entity = new ProductsType();
			if (ColumnNameEnum.DBName == cne)
			{
				// DBNull integers become 0; other values go through Convert.ChangeType, which
				// throws when a value such as "abc" cannot become an int.
				entity.Seqno = (dr["Seqno"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Seqno"], typeof(int));
				// DBNull strings become null rather than String.Empty, so instances read from rows
				// can hold null text.
				entity.Title = (dr["Title"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Title"], typeof(string));
				entity.Parentid = (dr["Parentid"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Parentid"], typeof(int));
				entity.Level = (dr["Level"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Level"], typeof(int));
				entity.Showdescr = (dr["ShowDescr"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["ShowDescr"], typeof(string));
				entity.Code = (dr["code"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["code"], typeof(string));
				entity.Keyword = (dr["KeyWord"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["KeyWord"], typeof(string));
				entity.Content = (dr["Content"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Content"], typeof(string));
				entity.Filename = (dr["FileName"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["FileName"], typeof(string));
				entity.Licd = (dr["Licd"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Licd"], typeof(int));
				// DBNull dates fall back to 1900-01-01, the same value a fresh instance holds.
				entity.Createdate = (dr["CreateDate"] == Convert.DBNull) ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["CreateDate"], typeof(DateTime));
				entity.Createby = (dr["CreateBy"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["CreateBy"], typeof(string));
				entity.Lastupdatedate = (dr["LastupdateDate"] == Convert.DBNull) ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["LastupdateDate"], typeof(DateTime));
				entity.Lastupdateby = (dr["LastupdateBy"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["LastupdateBy"], typeof(string));
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				entity.Seqno = (dr["Seqno"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Seqno"], typeof(int));
				entity.Title = (dr["Title"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Title"], typeof(string));
				entity.Parentid = (dr["Parentid"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Parentid"], typeof(int));
				entity.Level = (dr["Level"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Level"], typeof(int));
				entity.Showdescr = (dr["Showdescr"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Showdescr"], typeof(string));
				entity.Code = (dr["Code"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Code"], typeof(string));
				entity.Keyword = (dr["Keyword"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Keyword"], typeof(string));
				entity.Content = (dr["Content"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Content"], typeof(string));
				entity.Filename = (dr["Filename"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Filename"], typeof(string));
				entity.Licd = (dr["Licd"] == Convert.DBNull) ? 0 : (int)Convert.ChangeType(dr["Licd"], typeof(int));
				entity.Createdate = (dr["Createdate"] == Convert.DBNull) ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
				entity.Createby = (dr["Createby"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Createby"], typeof(string));
				entity.Lastupdatedate = (dr["Lastupdatedate"] == Convert.DBNull) ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["Lastupdatedate"], typeof(DateTime));
				entity.Lastupdateby = (dr["Lastupdateby"] == Convert.DBNull) ? null : (string)Convert.ChangeType(dr["Lastupdateby"], typeof(string));
			}
			return entity;
		}

		public static ProductsType Dr2Obj(DataRow dr)
		{
			// Unlike the other single-argument overloads, this one reads DBName columns, so rows
			// from a CreateDataTable() table need Dr2Obj(dr, ColumnNameEnum.PropertyName).
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}

		/// <summary>
		/// Converts each row through Dr2Obj and returns an ArrayList of ProductsType.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if (dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			ArrayList list = new ArrayList();
			// Items keep the table's row order; an empty table yields an empty list.
			foreach (DataRow dr in dt.Rows)
			{
				list.Add(Dr2Obj(dr, cne));
			}
			return list;
		}
		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt, ColumnNameEnum.PropertyName);
		}
		/// <summary>
		/// Appends one new row per object in objs to dt; existing rows stay.
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs, ColumnNameEnum cne)
		{
			if (dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			if (objs == null)
			{
				throw new ArgumentNullException("objs");
			}
			// foreach casts each item, so an item of another type throws InvalidCastException and
			// a null item throws when FillDataRow is called on it.
			foreach (ProductsType entity in objs)
			{
				// NewRow takes dt's schema, so dt needs the columns for the chosen cne, for
				// example a table from CreateDataTable(cne).
				DataRow dr = dt.NewRow();
				entity.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}
		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable(dt, objs,ColumnNameEnum.PropertyName);
		}
		#endregion

		#region 子类自定义CancelEdit
		/// <summary>
		/// 取消UPDATE回滚
		/// </summary>
		public override void CancelEdit() 
		{ 
			// Rolls back to the OldValue snapshot; with no snapshot, or one of another type,
			// nothing changes.
			ProductsType temp = this.OldValue as ProductsType;
			if ( null != temp )
			{
				// Restoring through the setters means each field that differs from the snapshot
				// calls MarkUpdated again.
				this.Seqno = temp.Seqno;
				this.Title = temp.Title;
				this.Parentid = temp.Parentid;
				this.Level = temp.Level;
				this.Showdescr = temp.Showdescr;
				this.Code = temp.Code;
				this.Keyword = temp.Keyword;
				this.Content = temp.Content;
				this.Filename = temp.Filename;
				this.Licd = temp.Licd;
				// Dates come from the snapshot's fields, so fractional seconds are restored too.
				this.Createdate = temp.m_Createdate;
				this.Createby = temp.Createby;
				this.Lastupdatedate = temp.m_Lastupdatedate;
				this.Lastupdateby = temp.Lastupdateby;
				// Clearing the snapshot makes a second CancelEdit call do nothing.
				this.OldValue = null;
			}
		}
		#endregion

		#region 子类自定义Key类型
		/// <summary>
		/// Each call builds a new Key from the current Seqno, so a later change to Seqno does not
		/// reach keys already returned.
		/// </summary>
		public Key GetKey()
		{
			return new Key(this.Seqno);
		}

		/// <summary>
		/// Carries only Seqno; it declares no Equals or GetHashCode, so two keys with the same
		/// Seqno compare as different references.
		/// </summary>
		public sealed class Key
		{
			private int m_Seqno;

			public int Seqno
			{
				get { return m_Seqno; }
				set { m_Seqno = value; }
			}
			public Key(int pSeqno)
			{
				m_Seqno = pSeqno;
			}
		}
		#endregion

		#endregion

	}
}
