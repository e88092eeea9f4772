/*
 * Serializable news record that tracks its own edits and converts to and from ADO.NET rows. Each
 * property setter compares the new value with the stored one and calls MarkUpdated only when it
 * differs, while CancelEdit copies fields back from an OldValue snapshot. CreateDataTable,
 * FillDataRow, Dr2Obj, Dt2Objs and FillDataTable share one column layout chosen by ColumnNameEnum:
 * DBName uses names such as valid_Data and show_idx, PropertyName uses the property names, and a
 * row must be read with the layout it was built with. Date getters drop fractional seconds, but
 * Equals, GetHashCode and CancelEdit work on the raw fields.
 */
using System;
using System.Data;
using System.Collections;

namespace RaltaVio.Model.NewsManager
{
	/// <summary>
	/// Model层
	/// </summary>
	[System.Serializable()]
	public class News : BaseModel
	{		
		/// <summary>
		/// Ints start at 0 and strings at empty text, but Dr2Obj turns a DBNull into 0 or null, so
		/// a loaded record can hold null strings where a fresh one holds empty ones.
		/// </summary>
		private int m_Seqno=0;
		private string m_Title=string.Empty;
		private int m_Type=0;
		private string m_Code=string.Empty;
		private string m_Content=string.Empty;
		private string m_Showdescr=string.Empty;
		/// <summary>
		/// 1900-01-01 is also the value Dr2Obj puts in place of a DBNull date, so a date never set
		/// and one read from a null column look the same.
		/// </summary>
		private DateTime m_ValidData=new DateTime( 1900, 1, 1 );
		private string m_Createby=string.Empty;
		private DateTime m_Createdate=new DateTime( 1900, 1, 1 );
		private string m_Lasteupdateby=string.Empty;
		private DateTime m_Lasteupdatedate=new DateTime( 1900, 1, 1 );
		private int m_ScanTimes=0;
		private int m_IsValid=0;
		private int m_Licd=0;
		private string m_Filename=string.Empty;
		private int m_Isfist=0;
		private int m_Ishot=0;
		private int m_ShowIdx=0;
		
		#region 构造函数
		/// <summary>
		/// MarkNew runs after the base constructor and before any property is set, so the setter
		/// calls that Dr2Obj makes afterwards act on an object already marked new.
		/// </summary>
		public News():base()
		{
			MarkNew();
		}
		#endregion
		
		#region Equals方法和HashCode方法
		/// <summary>
		/// Two records are equal only when all eighteen fields match; a null obj or any non-News
		/// type reaches the final false. Strings go through the static Equals, so null matches null
		/// but null does not match empty text.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if( obj is News )
			{
				if(obj == this)
				{
					return true;
				}
				else
				{
					News _news = (News)obj;
		
					if( !m_Seqno.Equals(_news.Seqno) ) return false;
					if( !Equals(m_Title, _news.Title) ) return false;
					if( !m_Type.Equals(_news.Type) ) return false;
					if( !Equals(m_Code, _news.Code) ) return false;
					if( !Equals(m_Content, _news.Content) ) return false;
					if( !Equals(m_Showdescr, _news.Showdescr) ) return false;
					// Dates are compared by their raw fields, not the getters, so 10:30:15.250 and
					// 10:30:15.750 are unequal even though ValidData returns 10:30:15 for both.
					if( !m_ValidData.Equals(_news.m_ValidData) ) return false;
					if( !Equals(m_Createby, _news.Createby) ) return false;
					if( !m_Createdate.Equals(_news.m_Createdate) ) return false;
					if( !Equals(m_Lasteupdateby, _news.Lasteupdateby) ) return false;
					if( !m_Lasteupdatedate.Equals(_news.m_Lasteupdatedate) ) return false;
					if( !m_ScanTimes.Equals(_news.ScanTimes) ) return false;
					if( !m_IsValid.Equals(_news.IsValid) ) return false;
					if( !m_Licd.Equals(_news.Licd) ) return false;
					if( !Equals(m_Filename, _news.Filename) ) return false;
					if( !m_Isfist.Equals(_news.Isfist) ) return false;
					if( !m_Ishot.Equals(_news.Ishot) ) return false;
					if( !m_ShowIdx.Equals(_news.ShowIdx) ) return false;
					
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Every field is xored in after an 8-bit left shift, and each later field shifts it 8 bits
		/// further; once a value has been shifted 32 bits in total it has left the int, so only the
		/// low 8 bits of Filename's hash, the low 16 of Isfist, the low 24 of Ishot and all of
		/// ShowIdx reach the result. Equal records still hash alike because Equals compares these
		/// same fields. A null string adds nothing beyond its shift.
		/// </summary>
		public override int GetHashCode()
		{
			int _hashCode = 0;
		
			_hashCode <<=8;
			if( m_Seqno != null )
			{
				_hashCode ^= m_Seqno.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Title != null )
			{
				_hashCode ^= m_Title.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Type != null )
			{
				_hashCode ^= m_Type.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Code != null )
			{
				_hashCode ^= m_Code.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Content != null )
			{
				_hashCode ^= m_Content.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Showdescr != null )
			{
				_hashCode ^= m_Showdescr.GetHashCode();
			}
			_hashCode <<=8;
			if( m_ValidData != null )
			{
				_hashCode ^= m_ValidData.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Createby != null )
			{
				_hashCode ^= m_Createby.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Createdate != null )
			{
				_hashCode ^= m_Createdate.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Lasteupdateby != null )
			{
				_hashCode ^= m_Lasteupdateby.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Lasteupdatedate != null )
			{
				_hashCode ^= m_Lasteupdatedate.GetHashCode();
			}
			_hashCode <<=8;
			if( m_ScanTimes != null )
			{
				_hashCode ^= m_ScanTimes.GetHashCode();
			}
			_hashCode <<=8;
			if( m_IsValid != null )
			{
				_hashCode ^= m_IsValid.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Licd != null )
			{
				_hashCode ^= m_Licd.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Filename != null )
			{
				_hashCode ^= m_Filename.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Isfist != null )
			{
				_hashCode ^= m_Isfist.GetHashCode();
			}
			_hashCode <<=8;
			if( m_Ishot != null )
			{
				_hashCode ^= m_Ishot.GetHashCode();
			}
			_hashCode <<=8;
			if( m_ShowIdx != null )
			{
				_hashCode ^= m_ShowIdx.GetHashCode();
			}
			
			return _hashCode ;
		}
		#endregion
		
		#region 保持旧值方法
		/// <summary>
		/// Returns OldValue as a News, or null when OldValue is null or holds another type; within
		/// this class OldValue is only ever cleared, in CancelEdit.
		/// </summary>
		public News GetOldValue()
		{
			return OldValue as News;
		}
		#endregion
		
		#region 属性定义
		///<summary>
		///流水号
		///</summary>
		public int Seqno
		{
			set
			{
				// For an int both tests reduce to one inequality, so MarkUpdated fires only when
				// the number actually changes; assigning the current value leaves the record
				// unmarked.
				if( (value != null && !value.Equals(m_Seqno)) || (m_Seqno != null && !m_Seqno.Equals(value)))
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Seqno;
			}
		}

		///<summary>
		///新闻标题
		///</summary>
		public string Title
		{
			set
			{
				// While the field is null any assignment counts as a change, even null again;
				// otherwise string equality decides, so setting the same text twice calls
				// MarkUpdated only once.
				if( m_Title == null || !m_Title.Equals(value) )
				{
					m_Title = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Title;
			}
		}

		///<summary>
		///类型 Type_New_Class 1-新闻2-公告3-微论坛
		///</summary>
		public int Type
		{
			set
			{
				if( (value != null && !value.Equals(m_Type)) || (m_Type != null && !m_Type.Equals(value)))
				{
					m_Type = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Type;
			}
		}

		///<summary>
		///文章编码
		///</summary>
		public string Code
		{
			set
			{
				if( m_Code == null || !m_Code.Equals(value) )
				{
					m_Code = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Code;
			}
		}

		///<summary>
		///内容
		///</summary>
		public string Content
		{
			set
			{
				if( m_Content == null || !m_Content.Equals(value) )
				{
					m_Content = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Content;
			}
		}

		///<summary>
		///首页显示简介
		///</summary>
		public string Showdescr
		{
			set
			{
				if( m_Showdescr == null || !m_Showdescr.Equals(value) )
				{
					m_Showdescr = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Showdescr;
			}
		}

		///<summary>
		///有效日期
		///</summary>
		public DateTime ValidData
		{
			set
			{
				// The comparison uses full ticks, so a value differing only in milliseconds still
				// counts as a change and calls MarkUpdated.
				if( (value != null && !value.Equals(m_ValidData)) || (m_ValidData != null && !m_ValidData.Equals(value)))
				{
					m_ValidData = value;
					MarkUpdated();
				}
			}
			get
			{
				// Formatting to whole seconds and parsing back drops fractional seconds and
				// returns a Kind of Unspecified: a stored 10:30:15.750 comes back as 10:30:15.
				return DateTime.Parse( m_ValidData.ToString( "yyyy-MM-dd HH:mm:ss" ) );
			}
		}

		///<summary>
		///创建人
		///</summary>
		public string Createby
		{
			set
			{
				if( m_Createby == null || !m_Createby.Equals(value) )
				{
					m_Createby = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Createby;
			}
		}

		///<summary>
		///创建时间
		///</summary>
		public DateTime Createdate
		{
			set
			{
				if( (value != null && !value.Equals(m_Createdate)) || (m_Createdate != null && !m_Createdate.Equals(value)))
				{
					m_Createdate = value;
					MarkUpdated();
				}
			}
			get
			{
				// Same whole-second truncation as ValidData; FillDataRow writes this truncated
				// value into the row.
				return DateTime.Parse( m_Createdate.ToString( "yyyy-MM-dd HH:mm:ss" ) );
			}
		}

		///<summary>
		///上一次操作人
		///</summary>
		public string Lasteupdateby
		{
			set
			{
				if( m_Lasteupdateby == null || !m_Lasteupdateby.Equals(value) )
				{
					m_Lasteupdateby = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Lasteupdateby;
			}
		}

		///<summary>
		///上一次操作时间
		///</summary>
		public DateTime Lasteupdatedate
		{
			set
			{
				if( (value != null && !value.Equals(m_Lasteupdatedate)) || (m_Lasteupdatedate != null && !m_Lasteupdatedate.Equals(value)))
				{
					m_Lasteupdatedate = value;
					MarkUpdated();
				}
			}
			get
			{
				// Truncated to whole seconds like the other date getters.
				return DateTime.Parse( m_Lasteupdatedate.ToString( "yyyy-MM-dd HH:mm:ss" ) );
			}
		}

		///<summary>
		///浏览次数
		///</summary>
		public int ScanTimes
		{
			set
			{
				if( (value != null && !value.Equals(m_ScanTimes)) || (m_ScanTimes != null && !m_ScanTimes.Equals(value)))
				{
					m_ScanTimes = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_ScanTimes;
			}
		}

		///<summary>
		///是否双语 0 否 1 是
		///</summary>
		public int IsValid
		{
			set
			{
				if( (value != null && !value.Equals(m_IsValid)) || (m_IsValid != null && !m_IsValid.Equals(value)))
				{
					m_IsValid = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_IsValid;
			}
		}

		///<summary>
		///语言类型 czhdoc.calc_ddlanguage 1999 中文 2000 英文简体 2001
		///</summary>
		public int Licd
		{
			set
			{
				if( (value != null && !value.Equals(m_Licd)) || (m_Licd != null && !m_Licd.Equals(value)))
				{
					m_Licd = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Licd;
			}
		}

		///<summary>
		///模板名称
		///</summary>
		public string Filename
		{
			set
			{
				if( m_Filename == null || !m_Filename.Equals(value) )
				{
					m_Filename = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Filename;
			}
		}

		///<summary>
		///首页标题滚动 0否 1滚动
		///</summary>
		public int Isfist
		{
			set
			{
				if( (value != null && !value.Equals(m_Isfist)) || (m_Isfist != null && !m_Isfist.Equals(value)))
				{
					m_Isfist = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Isfist;
			}
		}

		///<summary>
		///是否为最热新闻
		///</summary>
		public int Ishot
		{
			set
			{
				if( (value != null && !value.Equals(m_Ishot)) || (m_Ishot != null && !m_Ishot.Equals(value)))
				{
					m_Ishot = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_Ishot;
			}
		}

		///<summary>
		///列表是否显示 0 不显示 1 显示
		///</summary>
		public int ShowIdx
		{
			set
			{
				if( (value != null && !value.Equals(m_ShowIdx)) || (m_ShowIdx != null && !m_ShowIdx.Equals(value)))
				{
					m_ShowIdx = value;
					MarkUpdated();
				}
			}
			get
			{
				return m_ShowIdx;
			}
		}

		#endregion
		
		#region CreateDataTable
		/// <summary>
		/// Builds an empty table whose eighteen columns and types match the properties; the two
		/// layouts differ only in the names ShowDescr, valid_Data, CreateDate, LasteUpdateBy,
		/// LasteUpdateDate, scan_Times, Is_Valid, FileName, IsFist, IsHot and show_idx. Any other
		/// cne value yields a table with no columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable dt = new DataTable( tableName );
			if( cne == ColumnNameEnum.DBName )
			{
				dt.Columns.Add( new DataColumn( "Seqno", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Title", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Type", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Code", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Content", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "ShowDescr", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "valid_Data", typeof( DateTime ) ) );
			dt.Columns.Add( new DataColumn( "Createby", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "CreateDate", typeof( DateTime ) ) );
			dt.Columns.Add( new DataColumn( "LasteUpdateBy", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "LasteUpdateDate", typeof( DateTime ) ) );
			dt.Columns.Add( new DataColumn( "scan_Times", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Is_Valid", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Licd", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "FileName", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "IsFist", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "IsHot", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "show_idx", typeof( int ) ) );
			}
			else if( cne == ColumnNameEnum.PropertyName )
			{
				dt.Columns.Add( new DataColumn( "Seqno", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Title", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Type", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Code", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Content", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Showdescr", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "ValidData", typeof( DateTime ) ) );
			dt.Columns.Add( new DataColumn( "Createby", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Createdate", typeof( DateTime ) ) );
			dt.Columns.Add( new DataColumn( "Lasteupdateby", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Lasteupdatedate", typeof( DateTime ) ) );
			dt.Columns.Add( new DataColumn( "ScanTimes", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "IsValid", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Licd", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Filename", typeof( string ) ) );
			dt.Columns.Add( new DataColumn( "Isfist", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "Ishot", typeof( int ) ) );
			dt.Columns.Add( new DataColumn( "ShowIdx", typeof( int ) ) );
			}
			return dt;
		}
		
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			return CreateDataTable( null, cne );
		}
		
		/// <summary>
		/// Defaults to property names, matching FillDataRow(dr), Dt2Objs(dt) and FillDataTable(dt,
		/// objs) but not Dr2Obj(dr).
		/// </summary>
		public static DataTable CreateDataTable()
		{
			return CreateDataTable( ColumnNameEnum.PropertyName );
		}
		#endregion
		
		#region FillDataRow
		/// <summary>
		/// Writes each property into the column named for the chosen layout; dr must belong to a
		/// table that has all those columns, or the DataRow indexer throws ArgumentException, and
		/// an unknown cne writes nothing. Dates are written through the getters, so the row
		/// receives them without fractional seconds.
		/// </summary>
		public void FillDataRow(DataRow dr, ColumnNameEnum cne)
		{
			if( dr == null )
			{
				throw new ArgumentNullException( "dr" );
			}
			if( ColumnNameEnum.DBName == cne )
			{
				dr[ "Seqno" ] = Seqno;
			dr[ "Title" ] = Title;
			dr[ "Type" ] = Type;
			dr[ "Code" ] = Code;
			dr[ "Content" ] = Content;
			dr[ "ShowDescr" ] = Showdescr;
			dr[ "valid_Data" ] = ValidData;
			dr[ "Createby" ] = Createby;
			dr[ "CreateDate" ] = Createdate;
			dr[ "LasteUpdateBy" ] = Lasteupdateby;
			dr[ "LasteUpdateDate" ] = Lasteupdatedate;
			dr[ "scan_Times" ] = ScanTimes;
			dr[ "Is_Valid" ] = IsValid;
			dr[ "Licd" ] = Licd;
			dr[ "FileName" ] = Filename;
			dr[ "IsFist" ] = Isfist;
			dr[ "IsHot" ] = Ishot;
			dr[ "show_idx" ] = ShowIdx;
			}
			else if( ColumnNameEnum.PropertyName == cne )
			{
				dr[ "Seqno" ] = Seqno;
			dr[ "Title" ] = Title;
			dr[ "Type" ] = Type;
			dr[ "Code" ] = Code;
			dr[ "Content" ] = Content;
			dr[ "Showdescr" ] = Showdescr;
			dr[ "ValidData" ] = ValidData;
			dr[ "Createby" ] = Createby;
			dr[ "Createdate" ] = Createdate;
			dr[ "Lasteupdateby" ] = Lasteupdateby;
			dr[ "Lasteupdatedate" ] = Lasteupdatedate;
			dr[ "ScanTimes" ] = ScanTimes;
			dr[ "IsValid" ] = IsValid;
			dr[ "Licd" ] = Licd;
			dr[ "Filename" ] = Filename;
			dr[ "Isfist" ] = Isfist;
			dr[ "Ishot" ] = Ishot;
			dr[ "ShowIdx" ] = ShowIdx;
			}
		}
		
		public void FillDataRow(DataRow dr)
		{
			FillDataRow( dr, ColumnNameEnum.PropertyName );
		}
		#endregion
		
		#region Dr2Obj
		/// <summary>
		/// Reads every column of the chosen layout into a fresh News through its setters, mapping
		/// DBNull to 0 for ints, null for strings and 1900-01-01 for dates; ChangeType converts
		/// other stored types, so a decimal 5 or the text "5" in Seqno becomes 5. Because the
		/// setters run after MarkNew, each value that differs from the constructor defaults also
		/// triggers MarkUpdated. An unknown cne returns a record holding only defaults.
		/// </summary>
		public static News Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
			if( dr == null )
			{
				throw new ArgumentNullException( "dr" );
			}
			News m = new News();
			if( ColumnNameEnum.DBName == cne )
			{
				m.Seqno = dr[ "Seqno" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Seqno" ], typeof( int ) );
			m.Title = dr[ "Title" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Title" ], typeof( string ) );
			m.Type = dr[ "Type" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Type" ], typeof( int ) );
			m.Code = dr[ "Code" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Code" ], typeof( string ) );
			m.Content = dr[ "Content" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Content" ], typeof( string ) );
			m.Showdescr = dr[ "ShowDescr" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "ShowDescr" ], typeof( string ) );
			m.ValidData = dr[ "valid_Data" ] == System.Convert.DBNull ? new DateTime( 1900, 1, 1 ) : (DateTime)System.Convert.ChangeType( dr[ "valid_Data" ], typeof( DateTime ) );
			m.Createby = dr[ "Createby" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Createby" ], typeof( string ) );
			m.Createdate = dr[ "CreateDate" ] == System.Convert.DBNull ? new DateTime( 1900, 1, 1 ) : (DateTime)System.Convert.ChangeType( dr[ "CreateDate" ], typeof( DateTime ) );
			m.Lasteupdateby = dr[ "LasteUpdateBy" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "LasteUpdateBy" ], typeof( string ) );
			m.Lasteupdatedate = dr[ "LasteUpdateDate" ] == System.Convert.DBNull ? new DateTime( 1900, 1, 1 ) : (DateTime)System.Convert.ChangeType( dr[ "LasteUpdateDate" ], typeof( DateTime ) );
			m.ScanTimes = dr[ "scan_Times" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "scan_Times" ], typeof( int ) );
			m.IsValid = dr[ "Is_Valid" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Is_Valid" ], typeof( int ) );
			m.Licd = dr[ "Licd" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Licd" ], typeof( int ) );
			m.Filename = dr[ "FileName" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "FileName" ], typeof( string ) );
			m.Isfist = dr[ "IsFist" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "IsFist" ], typeof( int ) );
			m.Ishot = dr[ "IsHot" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "IsHot" ], typeof( int ) );
			m.ShowIdx = dr[ "show_idx" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "show_idx" ], typeof( int ) );
			}
			else if( ColumnNameEnum.PropertyName == cne )
			{
				m.Seqno = dr[ "Seqno" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Seqno" ], typeof( int ) );
			m.Title = dr[ "Title" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Title" ], typeof( string ) );
			m.Type = dr[ "Type" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Type" ], typeof( int ) );
			m.Code = dr[ "Code" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Code" ], typeof( string ) );
			m.Content = dr[ "Content" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Content" ], typeof( string ) );
			m.Showdescr = dr[ "Showdescr" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Showdescr" ], typeof( string ) );
			m.ValidData = dr[ "ValidData" ] == System.Convert.DBNull ? new DateTime( 1900, 1, 1 ) : (DateTime)System.Convert.ChangeType( dr[ "ValidData" ], typeof( DateTime ) );
			m.Createby = dr[ "Createby" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Createby" ], typeof( string ) );
			m.Createdate = dr[ "Createdate" ] == System.Convert.DBNull ? new DateTime( 1900, 1, 1 ) : (DateTime)System.Convert.ChangeType( dr[ "Createdate" ], typeof( DateTime ) );
			m.Lasteupdateby = dr[ "Lasteupdateby" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Lasteupdateby" ], typeof( string ) );
			m.Lasteupdatedate = dr[ "Lasteupdatedate" ] == System.Convert.DBNull ? new DateTime( 1900, 1, 1 ) : (DateTime)System.Convert.ChangeType( dr[ "Lasteupdatedate" ], typeof( DateTime ) );
			m.ScanTimes = dr[ "ScanTimes" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "ScanTimes" ], typeof( int ) );
			m.IsValid = dr[ "IsValid" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "IsValid" ], typeof( int ) );
			m.Licd = dr[ "Licd" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Licd" ], typeof( int ) );
			m.Filename = dr[ "Filename" ] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType( dr[ "Filename" ], typeof( string ) );
			m.Isfist = dr[ "Isfist" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Isfist" ], typeof( int ) );
			m.Ishot = dr[ "Ishot" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "Ishot" ], typeof( int ) );
			m.ShowIdx = dr[ "ShowIdx" ] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType( dr[ "ShowIdx" ], typeof( int ) );
			}
			return m;
		}
		
		/// <summary>
		/// Unlike the other single-argument helpers this one reads DBName columns, so it fits rows
		/// in the database layout, not tables made by CreateDataTable().
		/// </summary>
		public static News Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}
		#endregion
		
		#region Dt2Objs
		/// <summary>
		/// Converts rows in table order into an ArrayList of News; an empty table gives an empty
		/// list, and the first row that fails conversion ends the call with no list returned.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if( dt == null )
			{
				throw new ArgumentNullException( "dt" );
			}
			ArrayList list = new ArrayList();
			foreach( DataRow dr in dt.Rows )
			{
				list.Add( Dr2Obj( dr, cne ) );
			}
			
			return list;
		}
		
		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs( dt, ColumnNameEnum.PropertyName );
		}
		#endregion
		
		#region FillDataTable
		/// <summary>
		/// Appends one row per element of objs in list order, filling it before Rows.Add; each
		/// element must be a non-null News, otherwise the cast or FillDataRow throws and rows
		/// already added stay in the table. An empty list adds nothing.
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs, ColumnNameEnum cne)
		{
			if( dt == null )
			{
				throw new ArgumentNullException( "dt" );
			}
			if( objs == null )
			{
				throw new ArgumentNullException( "objs" );
			}
			foreach( News m in objs )
			{
				DataRow dr = dt.NewRow();
				m.FillDataRow( dr, cne );
				dt.Rows.Add( dr );
			}
		}
		
		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable( dt, objs, ColumnNameEnum.PropertyName );
		}
		#endregion
	
		#region CancelEdit
		/// <summary>
		/// When OldValue holds a News, every field is restored through the setters, so each field
		/// that actually differs calls MarkUpdated; OldValue is then cleared, so a second call
		/// without a new snapshot does nothing.
		/// </summary>
		public override void CancelEdit()
		{
			News temp = OldValue as News;
			if( temp != null)
			{
				Seqno = temp.Seqno;
			Title = temp.Title;
			Type = temp.Type;
			Code = temp.Code;
			Content = temp.Content;
			Showdescr = temp.Showdescr;
			// Dates are copied from the snapshot's raw fields rather than its getters, keeping the
			// fractional seconds the getters would drop.
			ValidData = temp.m_ValidData;
			Createby = temp.Createby;
			Createdate = temp.m_Createdate;
			Lasteupdateby = temp.Lasteupdateby;
			Lasteupdatedate = temp.m_Lasteupdatedate;
			ScanTimes = temp.ScanTimes;
			IsValid = temp.IsValid;
			Licd = temp.Licd;
			Filename = temp.Filename;
			Isfist = temp.Isfist;
			Ishot = temp.Ishot;
			ShowIdx = temp.ShowIdx;
				
				OldValue = null;
			}
		}
		#endregion
		
		/// <summary>
		/// Each call builds a new Key holding only Seqno; Key overrides neither Equals nor
		/// GetHashCode, so two keys for the same Seqno are separate objects to any collection.
		/// </summary>
		public News.Key GetKey()
		{
			return new News.Key( Seqno );
		}
		
		#region Key 结构
		/// <summary>
		/// 作为记录的键，限定不能重复, 多个属性可以作为一个Key。
		/// </summary>
		public sealed class Key
		{
			//key 字段
			private int m_Seqno;
			/// <summary>
			/// Changing this setter's value moves only the Key to another number; the News it came
			/// from keeps its own Seqno.
			/// </summary>
			public int Seqno
			{
				set{ m_Seqno = value; }
				get{ return m_Seqno; }
			}
			
			public Key(int pSeqno)
			{
				m_Seqno = pSeqno;
			}
		}
		#endregion
	}
}
