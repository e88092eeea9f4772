/*
 * Maps one file record between an object and ADO.NET tables: the properties hold the seven
 * columns, and the static helpers build a matching DataTable, turn DataRows or whole tables into
 * FileList objects, and write objects back into rows. Every mapping method takes a ColumnNameEnum
 * that picks database column names (such as key_value or File_Path) or the property names, and a
 * table must be built and read with the same choice. Setters call MarkUpdated only on a real
 * change, and CancelEdit restores values from the inherited OldValue snapshot.
 */
using System;
using System.Collections;

using System.Data;
using System.Collections.Generic;

namespace RaltaVio.Model.Bus 
{
	/// <summary>
	/// 上传文件信息表
	/// </summary>
	/// 
	[Serializable]
	public class FileList : BaseModel
	{
		
		/// <summary>
		/// Two objects are equal when the other is a FileList with the same value in all seven
		/// fields. string.Equals compares ordinally and treats two nulls as equal, which matches
		/// GetHashCode skipping null strings.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null || !(obj is FileList)) return false;
			if(obj == this) return true;
			FileList objSet= (FileList)obj;
			if(!m_Seqno.Equals(objSet.Seqno)) return false;
			if(!m_KeyValue.Equals(objSet.KeyValue)) return false;
			if(!string.Equals(m_KeyType, objSet.KeyType)) return false;
			if(!string.Equals(m_FilePath, objSet.FilePath)) return false;
			if(!string.Equals(m_FileName, objSet.FileName)) return false;
			if(!m_Sequence.Equals(objSet.Sequence)) return false;
			if(!m_Islink.Equals(objSet.Islink)) return false;
			return true;
		}

		/// <summary>
		/// Shifts the running hash 8 bits left before XOR-ing in each field, in field order. In a
		/// 32-bit int the later shifts push early fields out: Seqno is moved 48 bits and leaves no
		/// trace, so only Islink, Sequence, FileName and the low byte of FilePath's hash reach the
		/// result. Equal objects still get equal hashes.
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
			if( m_KeyValue!= null)
			{
				nHash ^= m_KeyValue.GetHashCode();
			}
			nHash <<= 8;			
			if( m_KeyType!= null)
			{
				nHash ^= m_KeyType.GetHashCode();
			}
			nHash <<= 8;			
			if( m_FilePath!= null)
			{
				nHash ^= m_FilePath.GetHashCode();
			}
			nHash <<= 8;			
			if( m_FileName!= null)
			{
				nHash ^= m_FileName.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Sequence!= null)
			{
				nHash ^= m_Sequence.GetHashCode();
			}
			nHash <<= 8;			
			if( m_Islink!= null)
			{
				nHash ^= m_Islink.GetHashCode();
			}
			return nHash;
		}

		#region constructors

		/// <summary>
		/// The field initializers run first, so a new instance starts with 0 for numbers and
		/// string.Empty for strings before MarkNew flags it.
		/// </summary>
		public FileList() 
		{
			MarkNew();
		}

		/// <summary>
		/// Returns null when there is no snapshot or the snapshot is not a FileList.
		/// </summary>
		public FileList GetOldValue()
		{
			return OldValue as FileList;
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
			// Assigns and calls MarkUpdated only when the value differs, so setting the same
			// number again marks nothing. Every setter below follows this pattern.
			set
			{
				if(!(m_Seqno != null && m_Seqno.Equals(value)))
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}
		private int m_KeyValue= 0;
		
		/// <summary>
		/// 属性说明:外键
		/// </summary>
		public int KeyValue
		{
			get {return m_KeyValue;}
			set
			{
				if(!(m_KeyValue != null && m_KeyValue.Equals(value)))
				{
					m_KeyValue = value;
					MarkUpdated();
				}
			}
		}
		private string m_KeyType= string.Empty;
		
		/// <summary>
		/// 属性说明:外键表名
		/// </summary>
		public string KeyType
		{
			get {return m_KeyType;}
			set
			{
				// For strings the check is ordinal. When the current value is null, any assignment
				// calls MarkUpdated, even an assignment of null.
				if(!(m_KeyType != null && m_KeyType.Equals(value)))
				{
					m_KeyType = value;
					MarkUpdated();
				}
			}
		}
		private string m_FilePath= string.Empty;
		
		/// <summary>
		/// 属性说明:图片文件的URL地址 (相对于WEBRESOURCE/CMS路径下的地址)
		/// </summary>
		public string FilePath
		{
			get {return m_FilePath;}
			set
			{
				if(!(m_FilePath != null && m_FilePath.Equals(value)))
				{
					m_FilePath = value;
					MarkUpdated();
				}
			}
		}
		private string m_FileName= string.Empty;
		
		/// <summary>
		/// 属性说明:图片名称
		/// </summary>
		public string FileName
		{
			get {return m_FileName;}
			set
			{
				if(!(m_FileName != null && m_FileName.Equals(value)))
				{
					m_FileName = value;
					MarkUpdated();
				}
			}
		}
		private int m_Sequence= 0;
		
		/// <summary>
		/// 属性说明:排序编号
		/// </summary>
		public int Sequence
		{
			get {return m_Sequence;}
			set
			{
				if(!(m_Sequence != null && m_Sequence.Equals(value)))
				{
					m_Sequence = value;
					MarkUpdated();
				}
			}
		}
		private int m_Islink= 0;
		
		/// <summary>
		/// 属性说明:是否是外链:1是,0不是,
		/// </summary>
		public int Islink
		{
			get {return m_Islink;}
			set
			{
				if(!(m_Islink != null && m_Islink.Equals(value)))
				{
					m_Islink = value;
					MarkUpdated();
				}
			}
		}
		#endregion

		#region functions

		/// <summary>
		/// Gives an empty table whose column names follow cne: DBName uses the database spellings
		/// and PropertyName uses the property names. Any other enum value gives a table with no
		/// columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName);
			if(cne == ColumnNameEnum.DBName)
			{
				dt.Columns.Add(new DataColumn("Seqno", typeof(Int32)));
				dt.Columns.Add(new DataColumn("key_value", typeof(Int32)));
				dt.Columns.Add(new DataColumn("key_Type", typeof(System.String)));
				dt.Columns.Add(new DataColumn("File_Path", typeof(System.String)));
				dt.Columns.Add(new DataColumn("File_Name", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Sequence", typeof(Int32)));
				dt.Columns.Add(new DataColumn("IsLink", typeof(Int32)));
			}
			else if(cne == ColumnNameEnum.PropertyName)
			{
				dt.Columns.Add(new DataColumn("Seqno", typeof(Int32)));
				dt.Columns.Add(new DataColumn("KeyValue", typeof(Int32)));
				dt.Columns.Add(new DataColumn("KeyType", typeof(System.String)));
				dt.Columns.Add(new DataColumn("FilePath", typeof(System.String)));
				dt.Columns.Add(new DataColumn("FileName", typeof(System.String)));
				dt.Columns.Add(new DataColumn("Sequence", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Islink", typeof(Int32)));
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
		/// The columns written must already exist in dr under the spelling chosen by cne, or the
		/// DataRow indexer throws. For any other enum value nothing is written.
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
				dr["key_value"] = KeyValue;
				dr["key_Type"] = KeyType;
				dr["File_Path"] = FilePath;
				dr["File_Name"] = FileName;
				dr["Sequence"] = Sequence;
				dr["IsLink"] = Islink;
			}
			else if(ColumnNameEnum.PropertyName == cne)
			{
				dr["Seqno"] = Seqno;
				dr["KeyValue"] = KeyValue;
				dr["KeyType"] = KeyType;
				dr["FilePath"] = FilePath;
				dr["FileName"] = FileName;
				dr["Sequence"] = Sequence;
				dr["Islink"] = Islink;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Turns DBNull into 0 for numbers and into null, not string.Empty, for strings. Values
		/// pass through Convert.ChangeType, so a long 7 becomes 7, a decimal 2.6 rounds to 3, and a
		/// value outside the Int32 range throws OverflowException. Each value goes through its
		/// setter, so it calls MarkUpdated after the constructor's MarkNew.
		/// </summary>
		public static FileList Dr2Obj(DataRow dr,ColumnNameEnum cne)
		{
			if(dr == null )
			{
				throw new ArgumentNullException("dr");
			}
			FileList obj = new FileList();
			if(ColumnNameEnum.DBName == cne)
			{
				obj.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Seqno"], typeof(Int32));
				obj.KeyValue = dr["key_value"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["key_value"], typeof(Int32));
				obj.KeyType = dr["key_Type"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["key_Type"], typeof(System.String));
				obj.FilePath = dr["File_Path"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["File_Path"], typeof(System.String));
				obj.FileName = dr["File_Name"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["File_Name"], typeof(System.String));
				obj.Sequence = dr["Sequence"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Sequence"], typeof(Int32));
				obj.Islink = dr["IsLink"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["IsLink"], typeof(Int32));
			}
			else if(ColumnNameEnum.PropertyName == cne)
			{
				obj.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Seqno"], typeof(Int32));
				obj.KeyValue = dr["KeyValue"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["KeyValue"], typeof(Int32));
				obj.KeyType = dr["KeyType"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["KeyType"], typeof(System.String));
				obj.FilePath = dr["FilePath"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["FilePath"], typeof(System.String));
				obj.FileName = dr["FileName"] == Convert.DBNull ? null : (System.String)Convert.ChangeType(dr["FileName"], typeof(System.String));
				obj.Sequence = dr["Sequence"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Sequence"], typeof(Int32));
				obj.Islink = dr["Islink"] == Convert.DBNull ? 0 : (Int32)Convert.ChangeType(dr["Islink"], typeof(Int32));
			}
			return obj;
		}

		/// <summary>
		/// Defaults to database column names, while the one-argument Dt2Objs, FillDataRow and
		/// FillDataTable default to property names. A table from CreateDataTable() therefore needs
		/// the two-argument form here.
		/// </summary>
		public static FileList Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}

		/// <summary>
		/// Converts rows in table order, and an empty table gives an empty list. The first failing
		/// row throws, and no partial list is returned.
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
		/// FileList, so any other element throws InvalidCastException, and rows added before it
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
			foreach(FileList obj in objs)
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
		/// The copies run through the setters, so only fields that differ are marked. OldValue is
		/// cleared only after the copies because they read from it. With no snapshot nothing
		/// happens.
		/// </summary>
		public override void CancelEdit()
		{
			FileList obj = OldValue as FileList;
			if(obj != null)
			{
				Seqno = obj.Seqno;
				KeyValue = obj.KeyValue;
				KeyType = obj.KeyType;
				FilePath = obj.FilePath;
				FileName = obj.FileName;
				Sequence = obj.Sequence;
				Islink = obj.Islink;
				OldValue = null;
			}
		}
		/// <summary>
		/// The int is copied into the new Key, so later changes to Seqno do not alter a key already
		/// returned.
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
		/// Key has no Equals or GetHashCode of its own, so two keys with the same Seqno compare
		/// unequal under reference equality.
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
