/*
 * Holds one download file type record (id, name, description, creator, creation time, locale id)
 * as a change-tracked model and copies it to and from ADO.NET rows and tables. The constructor
 * calls MarkNew, and each setter calls MarkUpdated only when the stored value actually changes.
 * CancelEdit puts back the snapshot kept in OldValue. Rows can use either database column names or
 * property names, chosen by ColumnNameEnum, so CreateDataTable, FillDataRow, Dr2Obj, Dt2Objs and
 * FillDataTable must all be given the same scheme. The one-argument Dr2Obj uses DBName, while the
 * other one-argument overloads use PropertyName.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace RaltaVio.Model.DownLoadMgnt
{
	[Serializable]
	public class DownloadFileType : BaseModel
	{

		#region Comparer
		public override bool Equals( Object obj )
		{
			// The test uses is, so an instance of a derived type also passes and is then compared
			// field by field.
			if( obj == null || !( obj is DownloadFileType ) )
				return false;
			if( obj == this )
				return true;

			DownloadFileType c = (DownloadFileType)obj;            			
			if( ! m_DownloadFileTypeId.Equals(c.DownloadFileTypeId ) )
				return false;
			// string.Equals is ordinal and accepts null, but null matches only null. A TypeName
			// set to null by Dr2Obj is therefore not equal to one still holding string.Empty.
			if( ! string.Equals(m_TypeName, c.TypeName ) )
				return false;
			if( ! string.Equals(m_Desc, c.Desc ) )
				return false;
			if( ! string.Equals(m_Createby, c.Createby ) )
				return false;
			// Compares the raw field, not the getter. Two objects whose Createdate getters return
			// the same second still differ if their stored milliseconds differ.
			if( ! m_Createdate.Equals(c.m_Createdate ) )
				return false;
			if( ! m_Lcid.Equals(c.Lcid ) )
				return false;
    
			return true;
		}
		#endregion

		#region Hashcode
		public override int GetHashCode()
		{
			// Each step shifts the running value left by 8 bits and then mixes in the next field.
			// After six fields, the Id contribution has moved 40 bits and TypeName 32 bits, so
			// both fall out of the 32-bit result. Only the low byte of Desc survives, and the
			// result depends on Desc, Createby, Createdate and Lcid.
			int hash = 0;
			hash <<= 8;
			// An int field is never null, so the test passes every time. For the string fields it
			// skips null values, which then add nothing to the hash.
			if(m_DownloadFileTypeId != null ){
			  hash ^= m_DownloadFileTypeId.GetHashCode();
			}
			hash <<= 8;
			if(m_TypeName != null ){
			  hash ^= m_TypeName.GetHashCode();
			}
			hash <<= 8;
			if(m_Desc != null ){
			  hash ^= m_Desc.GetHashCode();
			}
			hash <<= 8;
			if(m_Createby != null ){
			  hash ^= m_Createby.GetHashCode();
			}
			hash <<= 8;
			if(m_Createdate != null ){
			  hash ^= m_Createdate.GetHashCode();
			}
			hash <<= 8;
			if(m_Lcid != null ){
			  hash ^= m_Lcid.GetHashCode();
			}
			return hash;
		}
		#endregion //Hashcode
    
		#region Constructor 
		public DownloadFileType()
		{
			MarkNew();
		}
		#endregion //Constructor

		#region GetOldValue

		public DownloadFileType GetOldValue()
		{
			return OldValue as DownloadFileType;
		}
		#endregion

		#region Properties
    
		/// <summary>
		/// The int and date defaults match what Dr2Obj substitutes for DBNull. The string fields
		/// start as string.Empty, while a DBNull string column becomes null.
		/// </summary>
		private int m_DownloadFileTypeId = 0;
		private string m_TypeName = string.Empty;
		private string m_Desc = string.Empty;
		private string m_Createby = string.Empty;
		private DateTime m_Createdate = new DateTime(1900, 1, 1);
		private int m_Lcid = 0;
		 
		public int DownloadFileTypeId
		{
			set 
			{ 
				// Assigning the value already held skips MarkUpdated, so rewriting unchanged data
				// does not mark the object as updated.
				if( m_DownloadFileTypeId == null || !m_DownloadFileTypeId.Equals(value) )
				{
					m_DownloadFileTypeId = value;
					MarkUpdated();
				}
			}
			get { return m_DownloadFileTypeId; }
		}

		public string TypeName
		{
			set 
			{ 
				// When the field is null, any assignment counts as a change, including assigning
				// null again.
				if( m_TypeName == null || !m_TypeName.Equals(value) )
				{
					m_TypeName = value;
					MarkUpdated();
				}
			}
			get { return m_TypeName; }
		}

		public string Desc
		{
			set 
			{ 
				if( m_Desc == null || !m_Desc.Equals(value) )
				{
					m_Desc = value;
					MarkUpdated();
				}
			}
			get { return m_Desc; }
		}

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
			get { return m_Createby; }
		}

		public DateTime Createdate
		{
			set 
			{ 
				if( m_Createdate == null || !m_Createdate.Equals(value) )
				{
					m_Createdate = value;
					MarkUpdated();
				}
			}
			get
			{ 
				  // Round-trips the value through a format that keeps only whole seconds, so a
				  // stored value with 250 ms comes back with 0 ms. FillDataRow and equality
				  // therefore see different precision.
				  return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));
			 }
		}

		public int Lcid
		{
			set 
			{ 
				if( m_Lcid == null || !m_Lcid.Equals(value) )
				{
					m_Lcid = value;
					MarkUpdated();
				}
			}
			get { return m_Lcid; }
		}
        
		#endregion
    
		#region CreateDataTable
		//Create DataTable
		//cne==ColumnNameEnum.DBName, set Column's Name=DBName
		//cne==ColumnNameEnum.Propertyname, set Column's Name=Propertyname
		public static DataTable CreateDataTable(string tableName,
												BaseModel.ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName);
			// A cne other than DBName or PropertyName produces a table with no columns.
			if (cne == ColumnNameEnum.DBName)
			{
				dt.Columns.Add(new DataColumn("DownLoad_File_Type_ID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Type_Name", typeof(String)));
				// Desc and Lcid have the same column name under both schemes.
				dt.Columns.Add(new DataColumn("Desc", typeof(String)));
				dt.Columns.Add(new DataColumn("CreateBy", typeof(String)));
				dt.Columns.Add(new DataColumn("CreateDate", typeof(DateTime)));
				dt.Columns.Add(new DataColumn("Lcid", typeof(Int32)));
			}
			else if (cne == ColumnNameEnum.PropertyName)
			{
				dt.Columns.Add(new DataColumn("DownloadFileTypeId", typeof(Int32)));
				dt.Columns.Add(new DataColumn("TypeName", typeof(String)));
				dt.Columns.Add(new DataColumn("Desc", typeof(String)));
				dt.Columns.Add(new DataColumn("Createby", typeof(String)));
				dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));
				dt.Columns.Add(new DataColumn("Lcid", typeof(Int32)));
			}
			return dt;
		}

		public static DataTable CreateDataTable(BaseModel.ColumnNameEnum cne)
		{
			return CreateDataTable(null, cne);
		}

		public static DataTable CreateDataTable()
		{
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}

		#endregion

		#region FillDataRow
		//Fill DataRow
		//cn==ColumnName.DBName
		//cn==ColumnName.Propertyname
		public void FillDataRow(DataRow dr,
								BaseModel.ColumnNameEnum cne)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			// The row must already contain these columns, for example from CreateDataTable with
			// the same cne, or the DataRow indexer throws. With any other cne nothing is written.
			if (ColumnNameEnum.DBName == cne)
			{
				dr["DownLoad_File_Type_ID"] = DownloadFileTypeId;
				dr["Type_Name"] = TypeName;
				dr["Desc"] = Desc;
				dr["CreateBy"] = Createby;
				dr["CreateDate"] = Createdate;
				dr["Lcid"] = Lcid;
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				dr["DownloadFileTypeId"] = DownloadFileTypeId;
				dr["TypeName"] = TypeName;
				dr["Desc"] = Desc;
				dr["Createby"] = Createby;
				dr["Createdate"] = Createdate;
				dr["Lcid"] = Lcid;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		#endregion


		#region Dr2Obj
		public static DownloadFileType Dr2Obj(DataRow dr,
											  BaseModel.ColumnNameEnum cne)
		{ 
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
 
			// The object starts in the new state. Each setter below then calls MarkUpdated
			// whenever the row value differs from the field default: a row with Lcid 0 leaves Lcid
			// unflagged, but Lcid 7 flags it.
			DownloadFileType obj = new DownloadFileType();
			if (ColumnNameEnum.DBName == cne)
			{
				// Convert.ChangeType converts a column stored as another numeric type, such as
				// long or decimal, to Int32. It throws when the value cannot be converted or does
				// not fit.
				obj.DownloadFileTypeId = dr["DownLoad_File_Type_ID"] == Convert.DBNull ? 0 : (System.Int32)Convert.ChangeType(dr["DownLoad_File_Type_ID"], typeof(Int32));
				obj.TypeName = dr["Type_Name"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Type_Name"], typeof(String));
				obj.Desc = dr["Desc"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Desc"], typeof(String));
				obj.Createby = dr["CreateBy"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["CreateBy"], typeof(String));
				// DBNull in the date column becomes the same sentinel that the field uses as its
				// default.
				obj.Createdate = dr["CreateDate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["CreateDate"], typeof(DateTime));
				obj.Lcid = dr["Lcid"] == Convert.DBNull ? 0 : (System.Int32)Convert.ChangeType(dr["Lcid"], typeof(Int32));
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				obj.DownloadFileTypeId = dr["DownloadFileTypeId"] == Convert.DBNull ? 0 : (System.Int32)Convert.ChangeType(dr["DownloadFileTypeId"], typeof(Int32));
				obj.TypeName = dr["TypeName"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["TypeName"], typeof(String));
				obj.Desc = dr["Desc"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Desc"], typeof(String));
				obj.Createby = dr["Createby"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Createby"], typeof(String));
				obj.Createdate = dr["Createdate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
				obj.Lcid = dr["Lcid"] == Convert.DBNull ? 0 : (System.Int32)Convert.ChangeType(dr["Lcid"], typeof(Int32));
			}
			return obj;
		}

		public static DownloadFileType Dr2Obj(DataRow dr)
		{
			// Assumes database column names, unlike the other one-argument overloads in this
			// class, which use property names.
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}
		#endregion

		#region Dt2Objs
		//From DataTable To Objects
		//Construct the Collection of Objects
		//cn==ColumnName.DBName
		//cn==ColumnName.Propertyname
		public static IList Dt2Objs(DataTable dt,
									BaseModel.ColumnNameEnum cne)
		{
			if (dt == null)
			{
				throw new ArgumentNullException("dt");
			}

			ArrayList objs = new ArrayList();
			// Converts rows in table order. An empty table gives an empty list, and a row that
			// fails conversion aborts the whole call.
			foreach (DataRow dr in dt.Rows)
			{
				objs.Add(Dr2Obj(dr, cne));
			}

			return objs;
		}

		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt, ColumnNameEnum.PropertyName);
		}

		#endregion

		#region FillDataTable
		//cn==ColumnName.DBName
		//cn==ColumnName.Propertyname
		public static void FillDataTable(DataTable dt,
										 IList objs,
										 BaseModel.ColumnNameEnum cne)
		{
			if (dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			if (objs == null)
			{
				throw new ArgumentNullException("objs");
			}

			// The foreach casts every element, so a list holding any other type throws
			// InvalidCastException partway through. Rows added before that point stay in the
			// table.
			foreach (DownloadFileType obj in objs)
			{
				// NewRow gives a row with the table's schema. It is filled before Rows.Add so it
				// joins the table complete.
				DataRow dr = dt.NewRow();
				obj.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}

		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
		}

		#endregion
    
		#region CancelEdit
		/// <summary>
		/// Values are restored through the setters, so each field that differs calls MarkUpdated.
		/// Createdate is taken from tmp's field, so fractional seconds are restored too.
		/// OldValue is cleared last, so a repeated call does nothing.
		/// </summary>
		public override void CancelEdit()
		{
			// If OldValue is null or holds another type, the cast gives null and nothing is
			// restored.
			DownloadFileType tmp = OldValue as DownloadFileType;
			if (tmp != null)
			{
				DownloadFileTypeId = tmp.DownloadFileTypeId;
				TypeName = tmp.TypeName;
				Desc = tmp.Desc;
				Createby = tmp.Createby;
				Createdate = tmp.m_Createdate;
				Lcid = tmp.Lcid;
				OldValue = null;
			}
		}
		#endregion

		#region GetKey
		/// <summary>
		/// The key carries only the id, so it identifies the record without the other fields.
		/// </summary>
		public Key GetKey()
		{
			return new Key(DownloadFileTypeId);
		}

		/// <summary>
		/// Key does not override Equals or GetHashCode, so two Keys built from the same id compare
		/// by reference.
		/// </summary>
		public sealed class Key
		{
			private int m_DownloadFileTypeId;

			public int DownloadFileTypeId
			{
				set { m_DownloadFileTypeId = value; }
				get { return m_DownloadFileTypeId; }
			}
    
			public Key(int pDownloadFileTypeId)
			{
				m_DownloadFileTypeId = pDownloadFileTypeId;
			}
			}
		#endregion  
	}
}
