/*
 * Holds one news-type record as a change-tracked model. Each property setter stores a new value
 * and calls the base class's MarkUpdated only when the value differs, the constructor calls
 * MarkNew, and CancelEdit restores values from the base class's OldValue snapshot. Static helpers
 * map records to and from ADO.NET DataRow and DataTable objects, using either database column
 * names or property names as chosen by ColumnNameEnum. Date properties read back truncated to
 * whole seconds, while Equals, GetHashCode and CancelEdit work with the full-precision date
 * fields. GetKey wraps Seqno in a nested Key object as the primary key.
 */
using System;
using System.Data;
using System.Collections;

namespace RaltaVio.Model.NewsManager
{
	/// <summary>
	/// Newstype 的摘要說明
	/// </summary>
	[Serializable]
    public class Newstype : BaseModel
    {
        /// <summary>
        /// Backing fields start at zero or the empty string, and only the initializers, the setters
        /// and the date reads in Equals, GetHashCode and CancelEdit touch them directly.
        /// </summary>
        private int m_Seqno = 0;
		private string m_Title = string.Empty;
		private string m_Code = string.Empty;
		private int m_Parentid = 0;
		private string m_Content = string.Empty;
		private string m_Showcontent = string.Empty;
		private string m_Createby = string.Empty;
		/// <summary>
		/// Both dates start at the same 1900 value that Dr2Obj uses when a date cell is DBNull, so
		/// a fresh object and a row with null dates carry the same dates.
		/// </summary>
		private DateTime m_Createdate = new DateTime(1900,1,1);
		private string m_Lasteupdateby = string.Empty;
		private DateTime m_Lasteupdatedate = new DateTime(1900,1,1);
		private int m_Licd = 0;


		/// <summary>
		/// Returns false for null or for an object that is not a Newstype, and true for the same
		/// reference. Otherwise all eleven values must match. Strings use ordinal string.Equals, so
		/// two null strings match but null and an empty string do not.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ((obj == null) || !(obj is Newstype)) return false;
			if (obj == this) return true;
			Newstype newstypeObj = (Newstype)obj;
			if (!m_Seqno.Equals(newstypeObj.Seqno)) return false;
			// Equals compares this object's raw fields with the other object's property getters,
			// except the two dates, which are matched field to field with full precision.
			if (!string.Equals(m_Title, newstypeObj.Title)) return false;
			if (!string.Equals(m_Code, newstypeObj.Code)) return false;
			if (!m_Parentid.Equals(newstypeObj.Parentid)) return false;
			if (!string.Equals(m_Content, newstypeObj.Content)) return false;
			if (!string.Equals(m_Showcontent, newstypeObj.Showcontent)) return false;
			if (!string.Equals(m_Createby, newstypeObj.Createby)) return false;
			if (!m_Createdate.Equals(newstypeObj.m_Createdate)) return false;
			if (!string.Equals(m_Lasteupdateby, newstypeObj.Lasteupdateby)) return false;
			if (!m_Lasteupdatedate.Equals(newstypeObj.m_Lasteupdatedate)) return false;
			if (!m_Licd.Equals(newstypeObj.Licd)) return false;
			return true;
		}

		/// <summary>
		/// Builds the hash by shifting the running value left 8 bits before XOR-ing in each field,
		/// in the same order as Equals. A field's bits move 8 places further for each later field,
		/// so after four more shifts they have left the 32-bit int. Only Createdate, Lasteupdateby,
		/// Lasteupdatedate and Licd end up affecting the result. Equal objects still get equal
		/// hashes because the dates are hashed from the same raw fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			int result = 0;
			result <<= 8;
			if (m_Seqno != null) 
			{
				result ^= m_Seqno.GetHashCode();
			}
			result <<= 8;
			if (m_Title != null) 
			{
				result ^= m_Title.GetHashCode();
			}
			result <<= 8;
			if (m_Code != null) 
			{
				result ^= m_Code.GetHashCode();
			}
			result <<= 8;
			if (m_Parentid != null) 
			{
				result ^= m_Parentid.GetHashCode();
			}
			result <<= 8;
			if (m_Content != null) 
			{
				result ^= m_Content.GetHashCode();
			}
			result <<= 8;
			if (m_Showcontent != null) 
			{
				result ^= m_Showcontent.GetHashCode();
			}
			result <<= 8;
			if (m_Createby != null) 
			{
				result ^= m_Createby.GetHashCode();
			}
			result <<= 8;
			if (m_Createdate != null) 
			{
				result ^= m_Createdate.GetHashCode();
			}
			result <<= 8;
			if (m_Lasteupdateby != null) 
			{
				result ^= m_Lasteupdateby.GetHashCode();
			}
			result <<= 8;
			if (m_Lasteupdatedate != null) 
			{
				result ^= m_Lasteupdatedate.GetHashCode();
			}
			result <<= 8;
			if (m_Licd != null) 
			{
				result ^= m_Licd.GetHashCode();
			}
			return result;
		}		

        /// <summary>
        /// 初始化Newstype類的新執行個體
        /// </summary>
        public Newstype()
        {
            // Field initializers set the defaults without going through the setters, so
            // construction makes no MarkUpdated call and MarkNew alone sets the starting state.
            MarkNew();
        }


		/// <summary>
		/// 获取原来对象
		/// </summary>
		/// <returns>原来保存对象值，当状态为：New或Deleted时返回null</returns>
		public Newstype GetOldValue()
		{
			// The as cast returns null both when no snapshot is held and when OldValue holds an
			// object of some other type.
			return (OldValue as Newstype);
		}


		public int Seqno
		{
			get
			{
                return m_Seqno;
            }
			set
			{
                // Assigns and calls MarkUpdated only when the new value differs, so setting the
                // same number again leaves the change state alone. The other setters follow the
                // same pattern.
                if(!(m_Seqno != null && m_Seqno.Equals(value)))
                {
                    m_Seqno = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 新聞標題
        /// </summary>
		public string Title
		{
			get
			{
                return m_Title;
            }
			set
			{
                // For strings, the test also counts a null current value as a change. Setting
                // Title to null twice calls MarkUpdated both times, while setting an equal
                // non-null string does nothing.
                if(!(m_Title != null && m_Title.Equals(value)))
                {
                    m_Title = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 返回數據中的Code字段
        /// </summary>
		public string Code
		{
			get
			{
                return m_Code;
            }
			set
			{
                if(!(m_Code != null && m_Code.Equals(value)))
                {
                    m_Code = value;
                    MarkUpdated();
                }
			}
		}


		public int Parentid
		{
			get
			{
                return m_Parentid;
            }
			set
			{
                if(!(m_Parentid != null && m_Parentid.Equals(value)))
                {
                    m_Parentid = value;
                    MarkUpdated();
                }
			}
		}


		public string Content
		{
			get
			{
                return m_Content;
            }
			set
			{
                if(!(m_Content != null && m_Content.Equals(value)))
                {
                    m_Content = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 返回數據中的ShowContent字段值
        /// </summary>
		public string Showcontent
		{
			get
			{
                return m_Showcontent;
            }
			set
			{
                if(!(m_Showcontent != null && m_Showcontent.Equals(value)))
                {
                    m_Showcontent = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 返回數據中的CreateBy字段
        /// </summary>
		public string Createby
		{
			get
			{
                return m_Createby;
            }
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
        /// 建立日期
        /// </summary>
		public DateTime Createdate
		{
			get
			{
                // Formats the stored value to whole seconds and parses it back, so any fraction of
                // a second is dropped: a stored time of 10:15:30.750 reads as 10:15:30. The parsed
                // result has DateTimeKind.Unspecified whatever kind was stored.
                return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
			set
			{
                // The comparison uses full precision. Reading Createdate and assigning it straight
                // back therefore counts as a change whenever the stored value had a fraction:
                // 10:15:30 differs from 10:15:30.750, so the truncated value is stored and
                // MarkUpdated runs.
                if(!(m_Createdate != null && m_Createdate.Equals(value)))
                {
                    m_Createdate = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 最新編輯人
        /// </summary>
		public string Lasteupdateby
		{
			get
			{
                return m_Lasteupdateby;
            }
			set
			{
                if(!(m_Lasteupdateby != null && m_Lasteupdateby.Equals(value)))
                {
                    m_Lasteupdateby = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 編輯日期
        /// </summary>
		public DateTime Lasteupdatedate
		{
			get
			{
                // Same whole-second round trip as Createdate, with the same loss of fractions and
                // the same Unspecified kind.
                return DateTime.Parse(m_Lasteupdatedate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
			set
			{
                // As with Createdate, writing back a value read from the getter marks the object
                // updated if the stored time had a fraction of a second.
                if(!(m_Lasteupdatedate != null && m_Lasteupdatedate.Equals(value)))
                {
                    m_Lasteupdatedate = value;
                    MarkUpdated();
                }
			}
		}


		public int Licd
		{
			get
			{
                return m_Licd;
            }
			set
			{
                if(!(m_Licd != null && m_Licd.Equals(value)))
                {
                    m_Licd = value;
                    MarkUpdated();
                }
			}
		}


        /// <summary>
        /// 创建一个DataTable的Columns
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="cne">要创建的名称类型</param>
        public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
        {
            // Builds an empty table with eleven columns in field order. The two name sets differ
            // only in the casing of ParentID, ShowContent, CreateBy, CreateDate, LasteUpdateBy and
            // LasteUpdateDate. Any other cne value gives a table with no columns at all.
            DataTable dt = new DataTable(tableName);
            if(ColumnNameEnum.DBName == cne)
            {
                dt.Columns.Add(new DataColumn("Seqno", typeof(int)));
                dt.Columns.Add(new DataColumn("Title", typeof(string)));
                dt.Columns.Add(new DataColumn("Code", typeof(string)));
                dt.Columns.Add(new DataColumn("ParentID", typeof(int)));
                dt.Columns.Add(new DataColumn("Content", typeof(string)));
                dt.Columns.Add(new DataColumn("ShowContent", typeof(string)));
                dt.Columns.Add(new DataColumn("CreateBy", typeof(string)));
                dt.Columns.Add(new DataColumn("CreateDate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("LasteUpdateBy", typeof(string)));
                dt.Columns.Add(new DataColumn("LasteUpdateDate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("Licd", typeof(int)));
            }
            else if(ColumnNameEnum.PropertyName == cne)
            {
                dt.Columns.Add(new DataColumn("Seqno", typeof(int)));
                dt.Columns.Add(new DataColumn("Title", typeof(string)));
                dt.Columns.Add(new DataColumn("Code", typeof(string)));
                dt.Columns.Add(new DataColumn("Parentid", typeof(int)));
                dt.Columns.Add(new DataColumn("Content", typeof(string)));
                dt.Columns.Add(new DataColumn("Showcontent", typeof(string)));
                dt.Columns.Add(new DataColumn("Createby", typeof(string)));
                dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("Lasteupdateby", typeof(string)));
                dt.Columns.Add(new DataColumn("Lasteupdatedate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("Licd", typeof(int)));
            }
            return dt;
        }

        /// <summary>
        /// 创建一个DataTable的Columns
        /// </summary>
        /// <param name="cne">要创建的名称类型</param>
        public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
            // Hands a null table name to the full overload, so the table name is whatever
            // DataTable makes of null.
            return CreateDataTable(null, cne);
        }

        /// <summary>
        /// 创建一个DataTable的Columns,预设为属性名
        /// </summary>
        public static DataTable CreateDataTable()
        {
            return CreateDataTable(ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Object对象传入DataRow
        /// </summary>
        /// <param name="dr">从Object对象组合成一个DataRow再填充</param>
        /// <param name="cne">输入到DataRow中的列名格式</param>
        public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {
            // Rejects a null row before any cell is written, so the row is never partly filled
            // because of a null argument.
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }
            
            // Writes through the property getters, so both dates enter the row truncated to whole
            // seconds. The row needs columns named for the chosen cne, for example a row from a
            // table built by CreateDataTable with the same value. A missing column makes the
            // DataRow indexer throw, and a cne matching neither branch writes nothing.
            if(ColumnNameEnum.DBName == cne)
            {
                dr["Seqno"] = Seqno;
                dr["Title"] = Title;
                dr["Code"] = Code;
                dr["ParentID"] = Parentid;
                dr["Content"] = Content;
                dr["ShowContent"] = Showcontent;
                dr["CreateBy"] = Createby;
                dr["CreateDate"] = Createdate;
                dr["LasteUpdateBy"] = Lasteupdateby;
                dr["LasteUpdateDate"] = Lasteupdatedate;
                dr["Licd"] = Licd;
            }
            else if(ColumnNameEnum.PropertyName == cne)
            {
                dr["Seqno"] = Seqno;
                dr["Title"] = Title;
                dr["Code"] = Code;
                dr["Parentid"] = Parentid;
                dr["Content"] = Content;
                dr["Showcontent"] = Showcontent;
                dr["Createby"] = Createby;
                dr["Createdate"] = Createdate;
                dr["Lasteupdateby"] = Lasteupdateby;
                dr["Lasteupdatedate"] = Lasteupdatedate;
                dr["Licd"] = Licd;
            }
        }

        /// <summary>
        /// 将字段的值填充到已经存在的Columns的DataRow中
        /// </summary>
        public void FillDataRow(DataRow dr)
        {
            // Uses property names, so the row should come from a table built by CreateDataTable()
            // or CreateDataTable(ColumnNameEnum.PropertyName).
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// DataRow转化为Object对象
        /// </summary>
        /// <param name="dr">将DataRow转化为Object对象</param>
        public static Newstype Dr2Obj(DataRow dr, ColumnNameEnum cne)
        {
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }
            
            // Starts from a new object and assigns every value through the setters. Each value
            // that differs from the field default therefore also calls MarkUpdated after the
            // constructor's MarkNew; the resulting state is decided by the base class.
            Newstype result = new Newstype();
            if(ColumnNameEnum.DBName == cne)
            {
                // A DBNull cell becomes 0 for numbers, null for strings (not the empty-string
                // field default) and the 1900 default for dates. Any other value goes through
                // Convert.ChangeType, which throws if the cell cannot be converted, such as a
                // non-numeric string in Seqno.
                result.Seqno = dr["Seqno"] == Convert.DBNull ? default(int) : (int)Convert.ChangeType(dr["Seqno"], typeof(int));
                result.Title = dr["Title"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Title"], typeof(string));
                result.Code = dr["Code"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Code"], typeof(string));
                result.Parentid = dr["ParentID"] == Convert.DBNull ? default(int) : (int)Convert.ChangeType(dr["ParentID"], typeof(int));
                result.Content = dr["Content"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Content"], typeof(string));
                result.Showcontent = dr["ShowContent"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["ShowContent"], typeof(string));
                result.Createby = dr["CreateBy"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["CreateBy"], typeof(string));
                result.Createdate = dr["CreateDate"] == Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)Convert.ChangeType(dr["CreateDate"], typeof(DateTime));
                result.Lasteupdateby = dr["LasteUpdateBy"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["LasteUpdateBy"], typeof(string));
                result.Lasteupdatedate = dr["LasteUpdateDate"] == Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)Convert.ChangeType(dr["LasteUpdateDate"], typeof(DateTime));
                result.Licd = dr["Licd"] == Convert.DBNull ? default(int) : (int)Convert.ChangeType(dr["Licd"], typeof(int));
            }
            else if(ColumnNameEnum.PropertyName == cne)
            {
                // Same conversions as the database-name branch, reading the property-cased column
                // names. A cne matching neither branch returns the fresh object with its defaults.
                result.Seqno = dr["Seqno"] == Convert.DBNull ? default(int) : (int)Convert.ChangeType(dr["Seqno"], typeof(int));
                result.Title = dr["Title"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Title"], typeof(string));
                result.Code = dr["Code"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Code"], typeof(string));
                result.Parentid = dr["Parentid"] == Convert.DBNull ? default(int) : (int)Convert.ChangeType(dr["Parentid"], typeof(int));
                result.Content = dr["Content"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Content"], typeof(string));
                result.Showcontent = dr["Showcontent"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Showcontent"], typeof(string));
                result.Createby = dr["Createby"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Createby"], typeof(string));
                result.Createdate = dr["Createdate"] == Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
                result.Lasteupdateby = dr["Lasteupdateby"] == Convert.DBNull ? default(string) : (string)Convert.ChangeType(dr["Lasteupdateby"], typeof(string));
                result.Lasteupdatedate = dr["Lasteupdatedate"] == Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)Convert.ChangeType(dr["Lasteupdatedate"], typeof(DateTime));
                result.Licd = dr["Licd"] == Convert.DBNull ? default(int) : (int)Convert.ChangeType(dr["Licd"], typeof(int));
            }

            return result;
        }

        /// <summary>
        /// DataRow转化为Object对象,预设为数据库中列名格式
        /// </summary>
        public static Newstype Dr2Obj(DataRow dr)
        {
            // Defaults to database column names, unlike Dt2Objs(dt) and FillDataRow(dr), which
            // default to property names. Rows from a table built by CreateDataTable() therefore
            // need the two-argument overload with PropertyName.
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

        /// <summary>
        /// DataTable转化为List
        /// </summary>
        /// <param name="dt">将DataTable转化为List</param>
        public static System.Collections.IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
        {
            if (dt == null)
            {
                throw new ArgumentNullException("dt");
            }
            
            // Returns an ArrayList of Newstype objects in row order. An empty table gives an empty
            // list, and a row that fails conversion stops the loop with its exception, so no
            // partial list is returned.
            ArrayList result = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                result.Add(Dr2Obj(dr, cne));
            }
            return result;
        }


        /// <summary>
        /// DataTable转化为List,预设为属性名
        /// </summary>
        /// <returns>对象List</returns>
        public static System.Collections.IList Dt2Objs(DataTable dt)
        {
            return Dt2Objs(dt, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Objs对象列表传入DataTable中，分属性或者是数据库名称填充
        /// </summary>
        /// <param name="objs">Objs对列列表传入DataTable中</param>
        /// <param name="cne">Object属性名称表达形式</param>
        public static void FillDataTable(DataTable dt, System.Collections.IList objs, ColumnNameEnum cne)
        {
            if (dt == null)
            {
                throw new ArgumentNullException("dt");
            }
            if (objs == null)
            {
                throw new ArgumentNullException("objs");
            }
            
            // The foreach casts each list element to Newstype, so an element of another type
            // throws InvalidCastException. A null element throws when FillDataRow is called on it.
            // Rows added before such a failure stay in the table.
            foreach (Newstype obj in objs)
            {
                // Each row is filled before Rows.Add, so a row whose fill throws is never attached
                // to the table.
                DataRow dr = dt.NewRow();
                obj.FillDataRow(dr, cne);
                dt.Rows.Add(dr);
            }
        }


        /// <summary>
        /// Objs对象列表传入DataTable中，分属性或者是数据库名称填充,预设为属性名
        /// </summary>
        public static void FillDataTable(DataTable dt, System.Collections.IList objs)
        {
            FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 放弃对象曾经所做的修改，将对象的状态置成传入AcceptChange之前的状态
        /// 仅当调用AcceptChange后该方法才能起作用
        /// </summary>
        public override void CancelEdit()
        {
            // Restores every value through the setters, so each restored value that differs from
            // the current one calls MarkUpdated. OldValue is then cleared, so a second call does
            // nothing. Without a Newstype snapshot the object is left untouched.
            Newstype oldObj = OldValue as Newstype;

            if (oldObj != null)
            {
                Seqno = oldObj.Seqno;
                Title = oldObj.Title;
                Code = oldObj.Code;
                Parentid = oldObj.Parentid;
                Content = oldObj.Content;
                Showcontent = oldObj.Showcontent;
                Createby = oldObj.Createby;
                // Copies the snapshot's raw date fields rather than its getters, so sub-second
                // precision survives the restore and the dates match the snapshot exactly under
                // Equals.
                Createdate = oldObj.m_Createdate;
                Lasteupdateby = oldObj.Lasteupdateby;
                Lasteupdatedate = oldObj.m_Lasteupdatedate;
                Licd = oldObj.Licd;

                // Clearing the snapshot last means every setter above still sees the old snapshot
                // while it runs.
                OldValue = null;
            }
        }


		/// <summary>
		/// 获取主键字段数值
		/// </summary>
		/// <returns>主键对象</returns>
		public Newstype.Key GetKey()
		{
			#region
			// The Key keeps its own copy of Seqno. Changing Key.Seqno later does not touch this
			// object, and a later change to this object's Seqno does not reach a Key already
			// handed out.
			return new Newstype.Key(Seqno);
			#endregion
		}

		/// <summary>
		/// Key defines no Equals or GetHashCode of its own, so two keys holding the same Seqno
		/// compare as different objects.
		/// </summary>
		public sealed class Key
		{
			#region Key Member
			private int m_Seqno;

			/// <summary>
			/// 初始化Key類的新執行個體
			/// </summary>
			/// <param name="pSeqno">Seqno</param>
			public Key(int pSeqno)
			{
				#region
					m_Seqno = pSeqno;
				#endregion
			}

			public int Seqno
			{
				get
				{
					return m_Seqno;
				 }
				set
				{
					// The setter changes only this key's copy of the value and makes no
					// change-tracking call.
					m_Seqno = value;
				}
			}
			#endregion            
		}

	}
}
