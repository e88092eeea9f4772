/*
 * Holds one chat tool entry (code, name, number, display name, style, creator and link content,
 * keyed by an int id) as a change-tracked model and converts it to and from ADO.NET rows and
 * tables. Construction calls MarkNew, and every setter calls MarkUpdated only on a real change.
 * CancelEdit restores the values snapshotted in OldValue. Two column-naming schemes, database
 * names or property names, are selected through ColumnNameEnum, so the table builder, row filler
 * and row reader must agree on one. The single-argument Dr2Obj reads database names, whereas the
 * other single-argument overloads use property names.
 */
using System;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace RaltaVio.Model.OnlineService
{
	[Serializable]
	public class BaseMyChatTools : BaseModel
	{

		#region Comparer
		public override bool Equals( Object obj )
		{
			// Because of the is check, a derived-type instance is accepted here and compared on
			// these fields alone.
			if( obj == null || !( obj is BaseMyChatTools ) )
				return false;
			if( obj == this )
				return true;

			BaseMyChatTools c = (BaseMyChatTools)obj;            			
			if( ! m_BaseMyChatToolsId.Equals(c.BaseMyChatToolsId ) )
				return false;
			// Each string is compared ordinally and case-sensitively. Null equals only null, so a
			// value read from a DBNull column (null) is not equal to the string.Empty default.
			if( ! string.Equals(m_ChatToolCode, c.ChatToolCode ) )
				return false;
			if( ! string.Equals(m_ChatToolName, c.ChatToolName ) )
				return false;
			if( ! string.Equals(m_ChatNum, c.ChatNum ) )
				return false;
			if( ! string.Equals(m_ShowName, c.ShowName ) )
				return false;
			if( ! string.Equals(m_ChatStyle, c.ChatStyle ) )
				return false;
			if( ! string.Equals(m_Createby, c.Createby ) )
				return false;
			if( ! string.Equals(m_LinkContent, c.LinkContent ) )
				return false;

			return true;
		}
		#endregion

		#region Hashcode
		public override int GetHashCode()
		{
			// The running hash is shifted left 8 bits before each of the eight fields is XORed in.
			// The first four fields are shifted 32 bits or more and vanish from the 32-bit result.
			// Only the low byte of ShowName survives, so the hash depends on ShowName, ChatStyle,
			// Createby and LinkContent.
			int hash = 0;
			hash <<= 8;
			// The id is an int and cannot be null, so this branch always runs. For the strings
			// that follow, a null field contributes nothing.
			if(m_BaseMyChatToolsId != null ){
			  hash ^= m_BaseMyChatToolsId.GetHashCode();
			}
			hash <<= 8;
			if(m_ChatToolCode != null ){
			  hash ^= m_ChatToolCode.GetHashCode();
			}
			hash <<= 8;
			if(m_ChatToolName != null ){
			  hash ^= m_ChatToolName.GetHashCode();
			}
			hash <<= 8;
			if(m_ChatNum != null ){
			  hash ^= m_ChatNum.GetHashCode();
			}
			hash <<= 8;
			if(m_ShowName != null ){
			  hash ^= m_ShowName.GetHashCode();
			}
			hash <<= 8;
			if(m_ChatStyle != null ){
			  hash ^= m_ChatStyle.GetHashCode();
			}
			hash <<= 8;
			if(m_Createby != null ){
			  hash ^= m_Createby.GetHashCode();
			}
			hash <<= 8;
			if(m_LinkContent != null ){
			  hash ^= m_LinkContent.GetHashCode();
			}
			return hash;
		}
		#endregion //Hashcode
    
		#region Constructor 
		public BaseMyChatTools()
		{
			MarkNew();
		}
		#endregion //Constructor

		#region GetOldValue

		public BaseMyChatTools GetOldValue()
		{
			return OldValue as BaseMyChatTools;
		}
		#endregion

		#region Properties
    
		/// <summary>
		/// Every string starts as string.Empty, but Dr2Obj stores null for a DBNull column, so both
		/// forms can occur.
		/// </summary>
		private int m_BaseMyChatToolsId = 0;
		private string m_ChatToolCode = string.Empty;
		private string m_ChatToolName = string.Empty;
		private string m_ChatNum = string.Empty;
		private string m_ShowName = string.Empty;
		private string m_ChatStyle = string.Empty;
		private string m_Createby = string.Empty;
		private string m_LinkContent = string.Empty;
		 
		public int BaseMyChatToolsId
		{
			set 
			{ 
				// Setting the value already stored does nothing, so reloading identical data does
				// not flag the object as updated.
				if( m_BaseMyChatToolsId == null || !m_BaseMyChatToolsId.Equals(value) )
				{
					m_BaseMyChatToolsId = value;
					MarkUpdated();
				}
			}
			get { return m_BaseMyChatToolsId; }
		}

		public string ChatToolCode
		{
			set 
			{ 
				// A null field is always replaced and flagged, even when the incoming value is
				// also null.
				if( m_ChatToolCode == null || !m_ChatToolCode.Equals(value) )
				{
					m_ChatToolCode = value;
					MarkUpdated();
				}
			}
			get { return m_ChatToolCode; }
		}

		public string ChatToolName
		{
			set 
			{ 
				if( m_ChatToolName == null || !m_ChatToolName.Equals(value) )
				{
					m_ChatToolName = value;
					MarkUpdated();
				}
			}
			get { return m_ChatToolName; }
		}

		public string ChatNum
		{
			set 
			{ 
				if( m_ChatNum == null || !m_ChatNum.Equals(value) )
				{
					m_ChatNum = value;
					MarkUpdated();
				}
			}
			get { return m_ChatNum; }
		}

		public string ShowName
		{
			set 
			{ 
				if( m_ShowName == null || !m_ShowName.Equals(value) )
				{
					m_ShowName = value;
					MarkUpdated();
				}
			}
			get { return m_ShowName; }
		}

		public string ChatStyle
		{
			set 
			{ 
				if( m_ChatStyle == null || !m_ChatStyle.Equals(value) )
				{
					m_ChatStyle = value;
					MarkUpdated();
				}
			}
			get { return m_ChatStyle; }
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

		public string LinkContent
		{
			set 
			{ 
				if( m_LinkContent == null || !m_LinkContent.Equals(value) )
				{
					m_LinkContent = value;
					MarkUpdated();
				}
			}
			get { return m_LinkContent; }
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
			// With any cne outside these two branches, the returned table has no columns.
			if (cne == ColumnNameEnum.DBName)
			{
				dt.Columns.Add(new DataColumn("Base_My_Chat_Tools_ID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Chat_Tool_CODE", typeof(String)));
				dt.Columns.Add(new DataColumn("Chat_Tool_Name", typeof(String)));
				dt.Columns.Add(new DataColumn("Chat_Num", typeof(String)));
				dt.Columns.Add(new DataColumn("Show_Name", typeof(String)));
				dt.Columns.Add(new DataColumn("Chat_Style", typeof(String)));
				// Createby keeps the same column name in both naming schemes.
				dt.Columns.Add(new DataColumn("Createby", typeof(String)));
				dt.Columns.Add(new DataColumn("Link_Content", typeof(String)));
			}
			else if (cne == ColumnNameEnum.PropertyName)
			{
				dt.Columns.Add(new DataColumn("BaseMyChatToolsId", typeof(Int32)));
				dt.Columns.Add(new DataColumn("ChatToolCode", typeof(String)));
				dt.Columns.Add(new DataColumn("ChatToolName", typeof(String)));
				dt.Columns.Add(new DataColumn("ChatNum", typeof(String)));
				dt.Columns.Add(new DataColumn("ShowName", typeof(String)));
				dt.Columns.Add(new DataColumn("ChatStyle", typeof(String)));
				dt.Columns.Add(new DataColumn("Createby", typeof(String)));
				dt.Columns.Add(new DataColumn("LinkContent", typeof(String)));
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
			// Each column named here must exist in the row's table, or the DataRow indexer throws.
			// Building the table with CreateDataTable and the same cne satisfies this.
			if (ColumnNameEnum.DBName == cne)
			{
				dr["Base_My_Chat_Tools_ID"] = BaseMyChatToolsId;
				dr["Chat_Tool_CODE"] = ChatToolCode;
				dr["Chat_Tool_Name"] = ChatToolName;
				dr["Chat_Num"] = ChatNum;
				dr["Show_Name"] = ShowName;
				dr["Chat_Style"] = ChatStyle;
				dr["Createby"] = Createby;
				dr["Link_Content"] = LinkContent;
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				dr["BaseMyChatToolsId"] = BaseMyChatToolsId;
				dr["ChatToolCode"] = ChatToolCode;
				dr["ChatToolName"] = ChatToolName;
				dr["ChatNum"] = ChatNum;
				dr["ShowName"] = ShowName;
				dr["ChatStyle"] = ChatStyle;
				dr["Createby"] = Createby;
				dr["LinkContent"] = LinkContent;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		#endregion


		#region Dr2Obj
		public static BaseMyChatTools Dr2Obj(DataRow dr,
											 BaseModel.ColumnNameEnum cne)
		{ 
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}
 
			// The constructor marks the object new. Each assignment then runs through its setter,
			// so MarkUpdated fires for every column whose value differs from the field default.
			BaseMyChatTools obj = new BaseMyChatTools();
			if (ColumnNameEnum.DBName == cne)
			{
				// DBNull yields 0 for the id and null for each string. Other values go through
				// Convert.ChangeType, which throws if the cell cannot become the target type.
				obj.BaseMyChatToolsId = dr["Base_My_Chat_Tools_ID"] == Convert.DBNull ? 0 : (System.Int32)Convert.ChangeType(dr["Base_My_Chat_Tools_ID"], typeof(Int32));
				obj.ChatToolCode = dr["Chat_Tool_CODE"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Chat_Tool_CODE"], typeof(String));
				obj.ChatToolName = dr["Chat_Tool_Name"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Chat_Tool_Name"], typeof(String));
				obj.ChatNum = dr["Chat_Num"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Chat_Num"], typeof(String));
				obj.ShowName = dr["Show_Name"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Show_Name"], typeof(String));
				obj.ChatStyle = dr["Chat_Style"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Chat_Style"], typeof(String));
				obj.Createby = dr["Createby"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Createby"], typeof(String));
				obj.LinkContent = dr["Link_Content"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Link_Content"], typeof(String));
			}
			else if (ColumnNameEnum.PropertyName == cne)
			{
				obj.BaseMyChatToolsId = dr["BaseMyChatToolsId"] == Convert.DBNull ? 0 : (System.Int32)Convert.ChangeType(dr["BaseMyChatToolsId"], typeof(Int32));
				obj.ChatToolCode = dr["ChatToolCode"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ChatToolCode"], typeof(String));
				obj.ChatToolName = dr["ChatToolName"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ChatToolName"], typeof(String));
				obj.ChatNum = dr["ChatNum"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ChatNum"], typeof(String));
				obj.ShowName = dr["ShowName"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ShowName"], typeof(String));
				obj.ChatStyle = dr["ChatStyle"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["ChatStyle"], typeof(String));
				obj.Createby = dr["Createby"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["Createby"], typeof(String));
				obj.LinkContent = dr["LinkContent"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["LinkContent"], typeof(String));
			}
			return obj;
		}

		public static BaseMyChatTools Dr2Obj(DataRow dr)
		{
			// Defaults to database column names, not to property names as Dt2Objs, FillDataRow and
			// CreateDataTable do.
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
			// Rows are read in table order. No rows gives an empty list, and the first row that
			// fails to convert stops the call with its exception.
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

			// Each element is cast to BaseMyChatTools. A foreign element throws after the earlier
			// rows were already added to the table.
			foreach (BaseMyChatTools obj in objs)
			{
				// The row is built from the table's schema, filled, and only then added.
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
		public override void CancelEdit()
		{
			// The as-cast yields null when no snapshot exists or it has another type, and then
			// nothing is restored.
			BaseMyChatTools tmp = OldValue as BaseMyChatTools;
			if (tmp != null)
			{
				// Restoring goes through the setters, so each field that differs is flagged again
				// by MarkUpdated. OldValue is cleared last, so a second call has no effect.
				BaseMyChatToolsId = tmp.BaseMyChatToolsId;
				ChatToolCode = tmp.ChatToolCode;
				ChatToolName = tmp.ChatToolName;
				ChatNum = tmp.ChatNum;
				ShowName = tmp.ShowName;
				ChatStyle = tmp.ChatStyle;
				Createby = tmp.Createby;
				LinkContent = tmp.LinkContent;
				OldValue = null;
			}
		}
		#endregion

		#region GetKey
		/// <summary>
		/// Builds a key from the id alone, leaving out the other fields.
		/// </summary>
		public Key GetKey()
		{
			return new Key(BaseMyChatToolsId);
		}

		/// <summary>
		/// With no Equals or GetHashCode override, two Key instances for the same id are equal only
		/// by reference.
		/// </summary>
		public sealed class Key
		{
			private int m_BaseMyChatToolsId;

			public int BaseMyChatToolsId
			{
				set { m_BaseMyChatToolsId = value; }
				get { return m_BaseMyChatToolsId; }
			}
    
			public Key(int pBaseMyChatToolsId)
			{
				m_BaseMyChatToolsId = pBaseMyChatToolsId;
			}
			}
		#endregion  
	}
}
