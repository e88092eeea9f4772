/*
 * Holds one chat tool record (a sequence number, code, name and template) and converts it to and
 * from ADO.NET DataTable rows. Each converter takes a ColumnNameEnum that picks either database
 * column names such as Chat_Tool_CODE or the property names as column names. Setters call
 * MarkUpdated only when a value actually changes, and CancelEdit writes back the snapshot kept in
 * OldValue from BaseModel. Equals and GetHashCode use all four fields, while GetKey wraps only
 * Seqno.
 */
using System;
using System.Data;
namespace RaltaVio.Model.OnlineService
{
	#region BaseChatTools
	/// <summary>
	/// BaseChatTools:實體類別
	/// </summary>
	[Serializable]
	public class BaseChatTools:BaseModel
	{
		#region Equals and HashCode Override
		/// <summary>
		/// Two instances are equal when all four fields match; string.Equals treats two null
		/// strings as equal, so a row read with DBNull strings can still equal another such row.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if(obj == null) return false;
			if(!(obj is BaseChatTools)) return false;
			if (obj == this) return true;

			BaseChatTools casted=(BaseChatTools) obj;
			if(!this.m_Seqno.Equals(casted.Seqno)) return false;
			if(!string.Equals(this.m_ChatToolCode, casted.ChatToolCode)) return false;
			if(!string.Equals(this.m_ChatToolName, casted.ChatToolName)) return false;
			if(!string.Equals(this.m_ChatToolTemplate, casted.ChatToolTemplate)) return false;
				return true;
		}
		
		public override int GetHashCode() 
		{
			int hashCode = 0;
			// The first shift acts on zero and has no effect; each later shift pushes earlier
			// fields left by 8 bits, dropping their high bits. For example, Seqno 5 becomes
			// 0x05000000 after the three later shifts, so only Seqno's low 8 bits survive.
			hashCode <<= 8;
			if (m_Seqno != null)
			{ 
				hashCode ^= m_Seqno.GetHashCode();
			}
			hashCode <<= 8;
			if (m_ChatToolCode != null)
			{ 
				hashCode ^= m_ChatToolCode.GetHashCode();
			}
			hashCode <<= 8;
			if (m_ChatToolName != null)
			{ 
				hashCode ^= m_ChatToolName.GetHashCode();
			}
			hashCode <<= 8;
			if (m_ChatToolTemplate != null)
			{ 
				hashCode ^= m_ChatToolTemplate.GetHashCode();
			}
			return hashCode;
		}
		#endregion Equals and HashCode Override

		#region Attributes& Properteis
		/// <summary>
		/// Defaults are 0 and empty strings, so a new instance differs from one read from a row
		/// with DBNull strings, which become null.
		/// </summary>
		private int m_Seqno=0;
		private string m_ChatToolCode=string.Empty;
		private string m_ChatToolName=string.Empty;
		private string m_ChatToolTemplate=string.Empty;
		
		/// <summary>
		///建構函式
		/// </summary>
		public BaseChatTools()
		{
			// Marking the instance new happens before any setter runs, so later property sets are
			// recorded on top of the new state.
			this.MarkNew();
		}
		public BaseChatTools GetOldValue()
		{
			return this.OldValue as BaseChatTools;
		}
		
		public int Seqno
		{
			set
			{
             // Assigning the value already stored skips MarkUpdated, so repeated identical sets do
             // not flag the record as changed.
             if (!(( m_Seqno!=null) &&  m_Seqno.Equals(value)))
				{
					this.m_Seqno=value;
					this.MarkUpdated();
				}
			}
			get
			{
				return this.m_Seqno;
			}
		}
		
		public string ChatToolCode
		{
			set
			{
             // When the current string is null the condition is true, so any assignment, even
             // null, stores the value and calls MarkUpdated.
             if (!(( m_ChatToolCode!=null) &&  m_ChatToolCode.Equals(value)))
				{
					this.m_ChatToolCode=value;
					this.MarkUpdated();
				}
			}
			get
			{
				return this.m_ChatToolCode;
			}
		}
		
		public string ChatToolName
		{
			set
			{
             if (!(( m_ChatToolName!=null) &&  m_ChatToolName.Equals(value)))
				{
					this.m_ChatToolName=value;
					this.MarkUpdated();
				}
			}
			get
			{
				return this.m_ChatToolName;
			}
		}
		
		public string ChatToolTemplate
		{
			set
			{
             if (!(( m_ChatToolTemplate!=null) &&  m_ChatToolTemplate.Equals(value)))
				{
					this.m_ChatToolTemplate=value;
					this.MarkUpdated();
				}
			}
			get
			{
				return this.m_ChatToolTemplate;
			}
		}
		
		#endregion Accessor

		#region Methods
		/// <summary>
		/// If cne matches neither branch, the table is returned with no columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName,ColumnNameEnum cne)
		{
			DataTable dt=new DataTable(tableName);
			if(ColumnNameEnum.DBName==cne)
			{
					        dt.Columns.Add(new DataColumn("Seqno", typeof( int )));
					           dt.Columns.Add(new DataColumn("Chat_Tool_CODE", typeof( string )));
					           dt.Columns.Add(new DataColumn("Chat_Tool_Name", typeof( string )));
					           dt.Columns.Add(new DataColumn("Chat_Tool_Template", typeof( string )));
					      }
			else if(ColumnNameEnum.PropertyName==cne)
			{
					        dt.Columns.Add(new DataColumn("Seqno", typeof( int )));
					           dt.Columns.Add(new DataColumn("ChatToolCode", typeof( string )));
					           dt.Columns.Add(new DataColumn("ChatToolName", typeof( string )));
					           dt.Columns.Add(new DataColumn("ChatToolTemplate", typeof( string )));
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
		/// The row must already have the columns for the chosen naming, for example from
		/// CreateDataTable with the same cne; if cne matches neither branch, nothing is written.
		/// </summary>
		public void FillDataRow(DataRow dr,ColumnNameEnum cne)
		{
			if (dr==null)
			{
				throw new ArgumentNullException("dr");
			}

			if(ColumnNameEnum.DBName==cne)
			{
					        dr["Seqno"]=this.Seqno;
					           dr["Chat_Tool_CODE"]=this.ChatToolCode;
					           dr["Chat_Tool_Name"]=this.ChatToolName;
					           dr["Chat_Tool_Template"]=this.ChatToolTemplate;
					    }
			else if(ColumnNameEnum.PropertyName==cne)
			{
					        dr["Seqno"]=this.Seqno;
					           dr["ChatToolCode"]=this.ChatToolCode;
					           dr["ChatToolName"]=this.ChatToolName;
					           dr["ChatToolTemplate"]=this.ChatToolTemplate;
					}
		}
		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}	
	
		/// <summary>
		/// Values go through the property setters, so the returned entity has MarkUpdated called
		/// for every field that differs from its default. A column missing from the row makes the
		/// indexer throw, and a value that Convert.ChangeType cannot convert throws as well.
		/// </summary>
		public static BaseChatTools Dr2Obj(DataRow dr,ColumnNameEnum cne)
		{
			if (dr==null)
			{
				throw new ArgumentNullException("dr");
			}

			BaseChatTools entity=new BaseChatTools();
			if(ColumnNameEnum.DBName==cne)
			{
					        // DBNull becomes 0 here but null for the string fields below.
					        entity.Seqno= dr["Seqno"]==System.Convert.DBNull?0:(System.Int32)Convert.ChangeType(dr["Seqno"],typeof(System.Int32));
					           entity.ChatToolCode= dr["Chat_Tool_CODE"]==System.Convert.DBNull?null:(System.String)Convert.ChangeType(dr["Chat_Tool_CODE"],typeof(System.String));
					           entity.ChatToolName= dr["Chat_Tool_Name"]==System.Convert.DBNull?null:(System.String)Convert.ChangeType(dr["Chat_Tool_Name"],typeof(System.String));
					           entity.ChatToolTemplate= dr["Chat_Tool_Template"]==System.Convert.DBNull?null:(System.String)Convert.ChangeType(dr["Chat_Tool_Template"],typeof(System.String));
					    }
			else if(ColumnNameEnum.PropertyName==cne)
			{
					        entity.Seqno= dr["Seqno"]==System.Convert.DBNull?0:(System.Int32)Convert.ChangeType(dr["Seqno"],typeof(System.Int32));
					           entity.ChatToolCode= dr["ChatToolCode"]==System.Convert.DBNull?null:(System.String)Convert.ChangeType(dr["ChatToolCode"],typeof(System.String));
					           entity.ChatToolName= dr["ChatToolName"]==System.Convert.DBNull?null:(System.String)Convert.ChangeType(dr["ChatToolName"],typeof(System.String));
					           entity.ChatToolTemplate= dr["ChatToolTemplate"]==System.Convert.DBNull?null:(System.String)Convert.ChangeType(dr["ChatToolTemplate"],typeof(System.String));
					}

			return entity;
		}
		/// <summary>
		/// This overload defaults to database column names, while the other single-argument
		/// overloads default to property names.
		/// </summary>
		public static BaseChatTools Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr,ColumnNameEnum.DBName);
		}
		/// <summary>
		/// Returns an ArrayList with one entity per row, in row order; an empty table gives an
		/// empty list.
		/// </summary>
		public static System.Collections.IList Dt2Objs(DataTable dt,ColumnNameEnum cne)
		{
			if (dt==null)
			{
				throw new ArgumentNullException("dt");
			}
			System.Collections.ArrayList tList=new System.Collections.ArrayList();
			foreach(DataRow dr in dt.Rows)
			{
				tList.Add(Dr2Obj(dr,cne));
			}
			return tList;
		}
		public static System.Collections.IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt,ColumnNameEnum.PropertyName);
		}
	
		public static void FillDataTable(DataTable dt,System.Collections.IList objs,ColumnNameEnum cne)
		{
			if (dt==null)
			{
				throw new ArgumentNullException("dt");
			}
			if(objs==null)
			{
				throw new ArgumentNullException("objs");
			}
			// The foreach casts each item to BaseChatTools, so an item of another type throws
			// InvalidCastException, and a null item fails when FillDataRow is called on it. Rows
			// already added before the failure stay in the table.
			foreach(BaseChatTools entity in objs)
			{
				DataRow newRow =dt.NewRow();
				entity.FillDataRow(newRow,cne);
				dt.Rows.Add(newRow);
			}
		}
		public static void FillDataTable(DataTable dt,System.Collections.IList objs)
		{
			FillDataTable(dt,objs,ColumnNameEnum.PropertyName);
		}
		#endregion
		
		#region Event Process
		/// <summary>
		/// When OldValue is null or not a BaseChatTools, nothing is restored and OldValue is left
		/// as it is.
		/// </summary>
		public override void CancelEdit()
		{
			BaseChatTools oldvalue = this.OldValue as BaseChatTools;
			if (oldvalue != null)
			{
				// Restoring goes through the setters, so each field that differs from the snapshot
				// triggers MarkUpdated.
				this.Seqno = oldvalue.Seqno;
				this.ChatToolCode = oldvalue.ChatToolCode;
				this.ChatToolName = oldvalue.ChatToolName;
				this.ChatToolTemplate = oldvalue.ChatToolTemplate;
				// Cleared only after all four fields are copied, because the snapshot is read
				// through OldValue until then.
				this.OldValue = null;
			}

		}
		#endregion

		#region GetKey
		public Key GetKey()
		{
			return new BaseChatTools.Key(Seqno );																				
		}
		#endregion
		/// <summary>
		/// Carries only Seqno, so two records with equal Seqno give keys with the same value even
		/// when their other fields differ.
		/// </summary>
		public sealed class Key
		{
			
		private int m_Seqno;
		public int Seqno
		{
			set 
			{ 
				m_Seqno=value;
			}
			get
			{
				return m_Seqno;
			}
		}
		public Key( int pSeqno )
		{
			m_Seqno = pSeqno;
		}
		}
	}
	#endregion
}
