/*
 * Holds one published-notice record as a change-tracked entity and converts it to and from ADO.NET
 * DataRow and DataTable shapes. Each property setter assigns and calls MarkUpdated only when the
 * new value differs from the stored one, and the constructor calls MarkNew. So every instance
 * built by Dr2Obj starts new and is then marked updated by any column that differs from the field
 * defaults. The static conversion methods take a ColumnNameEnum that chooses between database
 * column names and property names, and the table, row and object methods must use the same choice
 * for the names to match. CancelEdit restores fields from OldValue, while Equals, GetHashCode and
 * GetKey define identity.
 */
using System;
using System.Data;
using System.Collections;

namespace RaltaVio.Model.BaseInfoMng
{
	/// <summary>
	/// 系統公布消息
	/// </summary>
	[Serializable]
	public class BusIssueInfo : RaltaVio.Model.BaseModel
	{
		#region Variables Declaration
			/// <summary>
			/// Sequence number; GetKey wraps it in a Key, and Dr2Obj maps a DBNull Seqno column to
			/// 0.
			/// </summary>
			int m_Seqno = 0;
			string m_InfoType= string.Empty;
			string m_Title= string.Empty;
			string m_Desc= string.Empty;
			string m_Contents= string.Empty;
			string m_Createby= string.Empty;
			/// <summary>
			/// Both date fields start at 1900-01-01, the same value Dr2Obj gives a DBNull date
			/// column, so a default instance and a row with null dates hold equal dates.
			/// </summary>
			DateTime m_Createdate= Convert.ToDateTime("1900-01-01");
			DateTime m_LasteUpdateDate= Convert.ToDateTime("1900-01-01");
			string m_LasteUpdateBy= string.Empty;
			/// <summary>
			/// Starts at 0, the same value Dr2Obj gives a DBNull Lcid column.
			/// </summary>
			int m_Lcid = 0;
			string m_Code= string.Empty;
			string m_Filename= string.Empty;
		#endregion


		#region Constructor Methord
		
		public BusIssueInfo()
		{
			// Runs once per instance, including each one Dr2Obj creates, before any property is
			// set.
			MarkNew();
		}

	 	#endregion


		#region GetOldValue Methord
		/// <summary>
		/// 返回當前實例改變之前的狀態，並轉換成BusIssueInfo類型
		/// </summary>
		public BusIssueInfo GetOldValue()
		{
			// The as cast yields null when OldValue is null or holds another type, so callers must
			// check the result before reading it.
			return OldValue as BusIssueInfo;
		}
		#endregion	



		#region Properties

				/// <summary>
				/// 系統公布消息
		/// </summary>
		public  int Seqno
		{
			get
			{
				return m_Seqno;
			}
			set
			{
				// Assigns and calls MarkUpdated only on a real change, so setting Seqno to its
				// current value leaves the tracking state alone; every property setter below
				// follows this pattern.
				if( m_Seqno == null || ( !m_Seqno.Equals(value) ) )
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}

				/// <summary>
				/// 公告標題/劇本名稱/圖片名稱
		/// </summary>
		public  string InfoType
		{
			get
			{
				return m_InfoType;
			}
			set
			{
				// A null field always takes the new value and calls MarkUpdated, even when the new
				// value is also null; otherwise string.Equals decides, so "a" to "a" does nothing
				// while "a" to null assigns.
				if( m_InfoType == null || ( !m_InfoType.Equals(value) ) )
				{
					m_InfoType = value;
					MarkUpdated();
				}
			}
		}

				/// <summary>
				/// 記錄標題
		/// </summary>
		public  string Title
		{
			get
			{
				return m_Title;
			}
			set
			{
				if( m_Title == null || ( !m_Title.Equals(value) ) )
				{
					m_Title = value;
					MarkUpdated();
				}
			}
		}

				/// <summary>
				/// 記錄註解
		/// </summary>
		public  string Desc
		{
			get
			{
				return m_Desc;
			}
			set
			{
				if( m_Desc == null || ( !m_Desc.Equals(value) ) )
				{
					m_Desc = value;
					MarkUpdated();
				}
			}
		}

				/// <summary>
				/// 公布消息內容
		/// </summary>
		public  string Contents
		{
			get
			{
				return m_Contents;
			}
			set
			{
				if( m_Contents == null || ( !m_Contents.Equals(value) ) )
				{
					m_Contents = value;
					MarkUpdated();
				}
			}
		}

		public  string Createby
		{
			get
			{
				return m_Createby;
			}
			set
			{
				if( m_Createby == null || ( !m_Createby.Equals(value) ) )
				{
					m_Createby = value;
					MarkUpdated();
				}
			}
		}

		public  DateTime Createdate
		{
			get
			{
				// The round trip through "yyyy-MM-dd HH:mm:ss" drops fractions of a second, so a
				// stored 12:30:45.678 reads back as 12:30:45. Equals and CancelEdit read the other
				// instance's field instead and keep the full value.
				return DateTime.Parse( m_Createdate.ToString("yyyy-MM-dd HH:mm:ss") );
			}
			set
			{
				// Compares the full DateTime, ticks included, so a value that differs only in
				// milliseconds still counts as a change even though the getter shows no
				// difference.
				if( m_Createdate == null || ( !m_Createdate.Equals(value) ) )
				{
					m_Createdate = value;
					MarkUpdated();
				}
			}
		}

		public  DateTime LasteUpdateDate
		{
			get
			{
				// Truncated to whole seconds the same way as Createdate.
				return DateTime.Parse( m_LasteUpdateDate.ToString("yyyy-MM-dd HH:mm:ss") );
			}
			set
			{
				if( m_LasteUpdateDate == null || ( !m_LasteUpdateDate.Equals(value) ) )
				{
					m_LasteUpdateDate = value;
					MarkUpdated();
				}
			}
		}

		public  string LasteUpdateBy
		{
			get
			{
				return m_LasteUpdateBy;
			}
			set
			{
				if( m_LasteUpdateBy == null || ( !m_LasteUpdateBy.Equals(value) ) )
				{
					m_LasteUpdateBy = value;
					MarkUpdated();
				}
			}
		}

		public  int Lcid
		{
			get
			{
				return m_Lcid;
			}
			set
			{
				if( m_Lcid == null || ( !m_Lcid.Equals(value) ) )
				{
					m_Lcid = value;
					MarkUpdated();
				}
			}
		}

		public  string Code
		{
			get
			{
				return m_Code;
			}
			set
			{
				if( m_Code == null || ( !m_Code.Equals(value) ) )
				{
					m_Code = value;
					MarkUpdated();
				}
			}
		}

		public  string Filename
		{
			get
			{
				return m_Filename;
			}
			set
			{
				if( m_Filename == null || ( !m_Filename.Equals(value) ) )
				{
					m_Filename = value;
					MarkUpdated();
				}
			}
		}
		#endregion


		#region Static Methord
		#region CreateDataTable
		/// <summary>
		/// 創建一個存檔BusIssueInfo實例的DataTable，指定ColumnName屬性的類型
		/// </summary>
		public static DataTable CreateDataTable(string tableName, RaltaVio.Model.BaseModel.ColumnNameEnum cne) 
		{

			// The names here must match FillDataRow and Dr2Obj for the same cne, since those
			// methods index rows by column name.
			DataTable dt = new DataTable( tableName );

			// The database-name set differs from the property-name set in Info_Type, CreateBy,
			// CreateDate, Laste_Update_Date, Laste_Update_By, code and FileName; for any other cne
			// value the table gets no columns.
			if( cne == BaseModel.ColumnNameEnum.DBName )
			{
				dt.Columns.Add( new DataColumn("Seqno",typeof(int)) );
				dt.Columns.Add( new DataColumn("Info_Type",typeof(String)) );
				dt.Columns.Add( new DataColumn("Title",typeof(String)) );
				dt.Columns.Add( new DataColumn("Desc",typeof(String)) );
				dt.Columns.Add( new DataColumn("Contents",typeof(String)) );
				dt.Columns.Add( new DataColumn("CreateBy",typeof(String)) );
				dt.Columns.Add( new DataColumn("CreateDate",typeof(DateTime)) );
				dt.Columns.Add( new DataColumn("Laste_Update_Date",typeof(DateTime)) );
				dt.Columns.Add( new DataColumn("Laste_Update_By",typeof(String)) );
				dt.Columns.Add( new DataColumn("Lcid",typeof(Int32)) );
				dt.Columns.Add( new DataColumn("code",typeof(String)) );
				dt.Columns.Add( new DataColumn("FileName",typeof(String)) );
			}
			else if( cne == BaseModel.ColumnNameEnum.PropertyName )
			{
				dt.Columns.Add( new DataColumn("Seqno",typeof(int)) );
				dt.Columns.Add( new DataColumn("InfoType",typeof(String)) );
				dt.Columns.Add( new DataColumn("Title",typeof(String)) );
				dt.Columns.Add( new DataColumn("Desc",typeof(String)) );
				dt.Columns.Add( new DataColumn("Contents",typeof(String)) );
				dt.Columns.Add( new DataColumn("Createby",typeof(String)) );
				dt.Columns.Add( new DataColumn("Createdate",typeof(DateTime)) );
				dt.Columns.Add( new DataColumn("LasteUpdateDate",typeof(DateTime)) );
				dt.Columns.Add( new DataColumn("LasteUpdateBy",typeof(String)) );
				dt.Columns.Add( new DataColumn("Lcid",typeof(Int32)) );
				dt.Columns.Add( new DataColumn("Code",typeof(String)) );
				dt.Columns.Add( new DataColumn("Filename",typeof(String)) );
			}

			return dt;
		}
		/// <summary>
		/// 創建一個存檔BusIssueInfo實例的DataTable，使用默認的表格名稱, 指定ColumnName屬性的類型
		/// </summary>
		public static DataTable CreateDataTable(RaltaVio.Model.BaseModel.ColumnNameEnum cne) 
		{
			// Passes a null table name to the DataTable constructor.
			return CreateDataTable( null, cne);
		}
		/// <summary>
		/// 創建一個存檔BusIssueInfo實例的DataTable，使用默認的表格名稱, 使用ColumnName屬性的默認值
		/// </summary>
		public static DataTable CreateDataTable() 
		{
			// Defaults to property names.
			return CreateDataTable( BaseModel.ColumnNameEnum.PropertyName );
		}
		#endregion

		#region FillDataRow
		/// <summary>
		/// 存檔當前BusIssueInfo實例到dr,  指定ColumnName屬性的類型
		/// </summary>
		public void FillDataRow(DataRow dr, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{

			if( dr == null )
			{
				throw new System.ArgumentNullException("dr");
			}

			// Writes through the getters, so both dates land in the row truncated to whole
			// seconds; dr must already have the columns for this cne, as a row from a table made
			// by CreateDataTable with the same cne does. Any other cne value writes nothing.
			if( BaseModel.ColumnNameEnum.DBName == cne )
			{

				dr["Seqno"] = Seqno;
				dr["Info_Type"] = InfoType;
				dr["Title"] = Title;
				dr["Desc"] = Desc;
				dr["Contents"] = Contents;
				dr["CreateBy"] = Createby;
				dr["CreateDate"] = Createdate;
				dr["Laste_Update_Date"] = LasteUpdateDate;
				dr["Laste_Update_By"] = LasteUpdateBy;
				dr["Lcid"] = Lcid;
				dr["code"] = Code;
				dr["FileName"] = Filename;
			}
			else if( BaseModel.ColumnNameEnum.PropertyName == cne  )
			{

				dr["Seqno"] = Seqno;
				dr["InfoType"] = InfoType;
				dr["Title"] = Title;
				dr["Desc"] = Desc;
				dr["Contents"] = Contents;
				dr["Createby"] = Createby;
				dr["Createdate"] = Createdate;
				dr["LasteUpdateDate"] = LasteUpdateDate;
				dr["LasteUpdateBy"] = LasteUpdateBy;
				dr["Lcid"] = Lcid;
				dr["Code"] = Code;
				dr["Filename"] = Filename;
			}
		}
		/// <summary>
		/// 存檔當前BusIssueInfo實例到dr, 使用ColumnName屬性的默認值
		/// </summary>
		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, BaseModel.ColumnNameEnum.PropertyName);
		}
		#endregion

		#region Dr2Obj
		/// <summary>
		/// 創建一個新的BusIssueInfo實例，指定ColumnName屬性的類型
		/// </summary>
		public static BusIssueInfo Dr2Obj(DataRow dr, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dr == null )
			{
				throw new System.ArgumentNullException("dr");
			}



			// MarkNew has already run; each assignment below goes through a setter, so any value
			// that differs from the field defaults, such as Seqno 7 against 0 or a null string
			// against the empty-string default, also calls MarkUpdated.
			BusIssueInfo result = new BusIssueInfo();

			

			if( BaseModel.ColumnNameEnum.DBName == cne )
			{
				// DBNull becomes 0 for ints, null for strings and 1900-01-01 for dates; other
				// values go through Convert.ChangeType, so a decimal 7 in Seqno becomes the int 7,
				// while a value that cannot convert throws.
				result.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType( dr["Seqno"], typeof(Int32));
				result.InfoType = dr["Info_Type"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Info_Type"], typeof(String));
				result.Title = dr["Title"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Title"], typeof(String));
				result.Desc = dr["Desc"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Desc"], typeof(String));
				result.Contents = dr["Contents"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Contents"], typeof(String));
				result.Createby = dr["CreateBy"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["CreateBy"], typeof(String));
				result.Createdate = dr["CreateDate"] == Convert.DBNull ? Convert.ToDateTime( "1900-01-01" ) : ((DateTime)Convert.ChangeType( dr["CreateDate"], typeof(DateTime)));
				result.LasteUpdateDate = dr["Laste_Update_Date"] == Convert.DBNull ? Convert.ToDateTime( "1900-01-01" ) : ((DateTime)Convert.ChangeType( dr["Laste_Update_Date"], typeof(DateTime)));
				result.LasteUpdateBy = dr["Laste_Update_By"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Laste_Update_By"], typeof(String));
				result.Lcid = dr["Lcid"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType( dr["Lcid"], typeof(Int32));
				result.Code = dr["code"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["code"], typeof(String));
				result.Filename = dr["FileName"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["FileName"], typeof(String));

			}
			else if( BaseModel.ColumnNameEnum.PropertyName == cne )
			{
				// Same mapping as the database-name branch, reading property-named columns.
				result.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType( dr["Seqno"], typeof(Int32));
				result.InfoType = dr["InfoType"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["InfoType"], typeof(String));
				result.Title = dr["Title"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Title"], typeof(String));
				result.Desc = dr["Desc"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Desc"], typeof(String));
				result.Contents = dr["Contents"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Contents"], typeof(String));
				result.Createby = dr["Createby"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Createby"], typeof(String));
				result.Createdate = dr["Createdate"] == Convert.DBNull ? Convert.ToDateTime( "1900-01-01" ) : ((DateTime)Convert.ChangeType( dr["Createdate"], typeof(DateTime)));
				result.LasteUpdateDate = dr["LasteUpdateDate"] == Convert.DBNull ? Convert.ToDateTime( "1900-01-01" ) : ((DateTime)Convert.ChangeType( dr["LasteUpdateDate"], typeof(DateTime)));
				result.LasteUpdateBy = dr["LasteUpdateBy"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["LasteUpdateBy"], typeof(String));
				result.Lcid = dr["Lcid"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType( dr["Lcid"], typeof(Int32));
				result.Code = dr["Code"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Code"], typeof(String));
				result.Filename = dr["Filename"] == Convert.DBNull ? null : (String)Convert.ChangeType( dr["Filename"], typeof(String));

			}



			return result;
		}
		/// <summary>
		/// 創建一個新的BusIssueInfo實例，使用ColumnName屬性的默認值
		/// </summary>
		public static BusIssueInfo Dr2Obj(DataRow dr)
		{
			// This one-argument overload reads database column names, whereas the one-argument
			// CreateDataTable, FillDataRow, Dt2Objs and FillDataTable overloads use property
			// names.
			return Dr2Obj(dr, BaseModel.ColumnNameEnum.DBName);
		}
		#endregion

		#region Dt2Objs
		/// <summary>
		/// 創建一個新的IList實例集合，其中包含BusIssueInfo實例，並且包含dt中的數據， 指定填充ColumnName屬性的類型
		/// </summary>
		public static IList Dt2Objs(DataTable dt, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dt == null )
			{
				throw new System.ArgumentNullException("dt");
			}

			// Builds one instance per row, in row order; an empty table yields an empty list, not
			// null.
			ArrayList result = new ArrayList();

			foreach(DataRow dr in dt.Rows)
			{
				result.Add( Dr2Obj(dr, cne) );
			}

			return result;
		}
		/// <summary>
		/// 創建一個新的IList實例集合，其中包含BusIssueInfo實例，並且包含dt中的數據，使用ColumnName屬性的默認值 
		/// </summary>
		public static IList Dt2Objs(DataTable dt)
		{
			// Passes PropertyName to Dr2Obj, unlike the one-argument Dr2Obj.
			return Dt2Objs(dt, BaseModel.ColumnNameEnum.PropertyName);
		}
		#endregion

		#region FillDataTable

		/// <summary>
		/// 將IList實例集合中的BusIssueInfo實例存檔到DataTable對象中，指定ColumnName屬性的類型 
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dt == null )
			{
				throw new System.ArgumentNullException("dt");
			}

			if( objs == null )
			{
				throw new System.ArgumentNullException("objs");
			}

			// Appends one new row per element after any rows dt already holds. An element that is
			// not a BusIssueInfo makes the cast throw InvalidCastException, and a null element
			// fails inside FillDataRow; rows added before the failure stay in dt.
			IEnumerator etr = objs.GetEnumerator();
			while( etr.MoveNext() )
			{
				BusIssueInfo entity = (BusIssueInfo)etr.Current;
				// NewRow takes dt's schema, so dt needs the columns that CreateDataTable builds
				// for the same cne.
				DataRow dr = dt.NewRow();
				entity.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}
		/// <summary>
		/// 將IList實例集合中的BusIssueInfo實例存檔到DataTable對象中，使用ColumnName屬性的默認值
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable(dt, objs, BaseModel.ColumnNameEnum.PropertyName);
		}
		#endregion
		#endregion

		#region -- #IFNDEF SYBASE_COMPACT Then --
		#region CancelEdit

		/// <summary>
		/// 重寫撤消當前修改的方法
		/// </summary>
		public override void CancelEdit()
		{
			// Nothing happens when OldValue is null or not a BusIssueInfo.
			BusIssueInfo oldInstance = this.OldValue as BusIssueInfo;
			if( oldInstance != null )
			{
				// Restores through the setters, so each field that differs from the saved copy
				// calls MarkUpdated.
				this.Seqno = oldInstance.Seqno;
				this.InfoType = oldInstance.InfoType;
				this.Title = oldInstance.Title;
				this.Desc = oldInstance.Desc;
				this.Contents = oldInstance.Contents;
				this.Createby = oldInstance.Createby;
				this.Createdate = oldInstance.m_Createdate;
				this.LasteUpdateDate = oldInstance.m_LasteUpdateDate;
				this.LasteUpdateBy = oldInstance.LasteUpdateBy;
				this.Lcid = oldInstance.Lcid;
				this.Code = oldInstance.Code;
				this.Filename = oldInstance.Filename;
				// After clearing, a second CancelEdit does nothing and GetOldValue returns null
				// until OldValue is set again.
				OldValue = null;
			}
		}
		#endregion

		#region GetKey()
		public Key GetKey()
		{
			// The key copies Seqno's current value; changing Seqno later leaves an existing key
			// unchanged.
			return new Key(Seqno);
		}

		/// <summary>
		/// Key declares no Equals or GetHashCode, so two keys with the same Seqno compare by
		/// reference; to match keys, compare their Seqno values.
		/// </summary>
		public sealed class Key
		{
			#region Variables Declaration

				private int m_Seqno;
			#endregion

			#region Properties

					/// <summary>
					/// 系統公布消息
			/// </summary>
			public int Seqno
			{
				get
				{
					return m_Seqno;
				}
				set
				{
					m_Seqno = value;
				}
			}
			#endregion


			#region Constructor Methord
			
			public Key(int pSeqno)
			{
				m_Seqno = pSeqno;
			}
				
		 	#endregion





		}
		#endregion

		#region	-- #IFDEF ASPCS then --
				#region OverrideEqualsAndHashCode

				/// <summary>
				/// 判斷當前實例是否與指定的對象相等
		/// </summary>
		public override bool Equals(object obj)
		{
			// Only BusIssueInfo instances, subclasses included, can compare equal.
			if(obj == null || !(obj is BusIssueInfo) )
			{
				return false;
			}
			if( obj == this )
				return true;

			BusIssueInfo instance = (BusIssueInfo)obj;
						// Every field must match. Dates compare by field with full ticks, so two
						// records whose Createdate getters both read 12:30:45 are unequal if one
						// stored 12:30:45.678.
						if( ! m_Seqno.Equals(instance.Seqno) )
				return false;

						if( ! string.Equals(m_InfoType, instance.InfoType) )
				return false;

						if( ! string.Equals(m_Title, instance.Title) )
				return false;

						if( ! string.Equals(m_Desc, instance.Desc) )
				return false;

						if( ! string.Equals(m_Contents, instance.Contents) )
				return false;

						if( ! string.Equals(m_Createby, instance.Createby) )
				return false;

						if( ! m_Createdate.Equals(instance.m_Createdate) )
				return false;

						if( ! m_LasteUpdateDate.Equals(instance.m_LasteUpdateDate) )
				return false;

						if( ! string.Equals(m_LasteUpdateBy, instance.LasteUpdateBy) )
				return false;

						if( ! m_Lcid.Equals(instance.Lcid) )
				return false;

						if( ! string.Equals(m_Code, instance.Code) )
				return false;

						if( ! string.Equals(m_Filename, instance.Filename) )
				return false;

						return true;
		}

		/// <summary>
		/// 獲取當前實例對應的哈希代碼
		/// </summary>
		public override int GetHashCode()
		{
			// Each step shifts the running value left 8 bits and XORs in one field's hash, so four
			// more steps push a field's bits out of the 32-bit int. Only LasteUpdateBy, Lcid, Code
			// and Filename affect the result, and null strings add nothing. Equal instances still
			// get equal hashes because Equals compares those same fields.
			int result = 0;
					result <<= 8;
			if( m_Seqno != null )
			{
				result ^= m_Seqno.GetHashCode();
			}

			result <<= 8;
			if( m_InfoType != null )
			{
				result ^= m_InfoType.GetHashCode();
			}

			result <<= 8;
			if( m_Title != null )
			{
				result ^= m_Title.GetHashCode();
			}

			result <<= 8;
			if( m_Desc != null )
			{
				result ^= m_Desc.GetHashCode();
			}

			result <<= 8;
			if( m_Contents != null )
			{
				result ^= m_Contents.GetHashCode();
			}

			result <<= 8;
			if( m_Createby != null )
			{
				result ^= m_Createby.GetHashCode();
			}

			result <<= 8;
			if( m_Createdate != null )
			{
				result ^= m_Createdate.GetHashCode();
			}

			result <<= 8;
			if( m_LasteUpdateDate != null )
			{
				result ^= m_LasteUpdateDate.GetHashCode();
			}

			result <<= 8;
			if( m_LasteUpdateBy != null )
			{
				result ^= m_LasteUpdateBy.GetHashCode();
			}

			result <<= 8;
			if( m_Lcid != null )
			{
				result ^= m_Lcid.GetHashCode();
			}

			result <<= 8;
			if( m_Code != null )
			{
				result ^= m_Code.GetHashCode();
			}

			result <<= 8;
			if( m_Filename != null )
			{
				result ^= m_Filename.GetHashCode();
			}


			return result;
		}
		#endregion
		#endregion

		#endregion
	}
}
