/*
 * Maps a record holding a sequence number, two integer ids and a type string between ADO.NET
 * DataRow/DataTable form and a change-tracked BaseModel object. The constructor calls MarkNew, and
 * each property setter calls MarkUpdated only when the value really changes, so Dr2Obj's loading
 * goes through the same tracking. ColumnNameEnum chooses one of two column-name layouts, and
 * CreateDataTable, FillDataRow and Dr2Obj must be given the same layout for their column names to
 * match. CancelEdit restores fields from OldValue, and GetKey exposes Seqno as the key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaltaVio.Model.Bus
{
	[Serializable]
	public  class Myallchild : BaseModel
	{
		/// <summary>
		/// Compares all four fields by value; Type uses object.Equals, so two null Types count as
		/// equal. Neither BaseModel state nor OldValue takes part.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null || !( obj is Myallchild ) )
				return false;
			if ( obj == this )
				return true;

			Myallchild _rtnObj = (Myallchild) obj;

			if (!this.m_Seqno.Equals( _rtnObj.Seqno)) return false;
			if (!this.m_Mainid.Equals( _rtnObj.Mainid)) return false;
			if (!this.m_Mychildid.Equals( _rtnObj.Mychildid)) return false;
			if (!object.Equals( this.m_Type, _rtnObj.Type)) return false;
			return true;
		}

		/// <summary>
		/// Before each field's hash is XORed in, the accumulator shifts left 8 bits, so earlier
		/// fields end up in higher bits. Taking an int's hash as its value, Seqno=1, Mainid=2,
		/// Mychildid=3 give 1, then 258, then 66051, then 16909056 XOR the hash of Type. It uses
		/// the same four fields as Equals, so equal objects get equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			int _hashCode = 0;
			unchecked 
			{
				_hashCode <<= 8;
				if( this.m_Seqno != null )
				{
					_hashCode ^= this.m_Seqno.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Mainid != null )
				{
					_hashCode ^= this.m_Mainid.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Mychildid != null )
				{
					_hashCode ^= this.m_Mychildid.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Type != null )
				{
					_hashCode ^= this.m_Type.GetHashCode();
				}
			}		
			return _hashCode;
		}

		#region Local Fields
		private int m_Seqno = 0;
		private int m_Mainid = 0;
		private int m_Mychildid = 0;
		/// <summary>
		/// Starts as an empty string, but Dr2Obj assigns null when the Type column holds DBNull.
		/// </summary>
		private string m_Type = string.Empty;
		#endregion

		#region Constructors
		public Myallchild()
		{
			MarkNew();
		}
		#endregion

		public Myallchild GetOldValue()
		{
			return this.OldValue as Myallchild;
		}

		#region Public Properties

		public int Seqno
		{
			get{ return m_Seqno; }
			set
			{
				// Only a differing value is stored and reported through MarkUpdated; assigning the
				// current value again leaves the tracking untouched.
				if ( m_Seqno == null || !m_Seqno.Equals(value) )
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}

		public int Mainid
		{
			get{ return m_Mainid; }
			set
			{
				if ( m_Mainid == null || !m_Mainid.Equals(value) )
				{
					m_Mainid = value;
					MarkUpdated();
				}
			}
		}

		public int Mychildid
		{
			get{ return m_Mychildid; }
			set
			{
				if ( m_Mychildid == null || !m_Mychildid.Equals(value) )
				{
					m_Mychildid = value;
					MarkUpdated();
				}
			}
		}

		public string Type
		{
			get{ return m_Type; }
			set
			{
				// A null current value always counts as a change, and so does assigning null over
				// a non-null string, because string.Equals(null) returns false.
				if ( m_Type == null || !m_Type.Equals(value) )
				{
					m_Type = value;
					MarkUpdated();
				}
			}
		}
		#endregion

		#region Serializers

		/// <summary>
		/// The DBName layout differs from the PropertyName layout only in its lowercase "seqno"
		/// column; any other enum value returns a table with no columns.
		/// </summary>
		public static DataTable CreateDataTable( string tableName, ColumnNameEnum cne )
		{
			DataTable dt = new DataTable( tableName );
            if( cne == ColumnNameEnum.DBName )
            {

				dt.Columns.Add( new DataColumn( "seqno", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Mainid", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Mychildid", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Type", typeof(string) ) );
            	
			}
			else if( cne == ColumnNameEnum.PropertyName )
			{
				dt.Columns.Add( new DataColumn( "Seqno", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Mainid", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Mychildid", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Type", typeof(string) ) );
			}

			return dt;
		}

		public static DataTable CreateDataTable( ColumnNameEnum cne )
		{
			return CreateDataTable(null, cne );
		}

		public static DataTable CreateDataTable()
		{
			return CreateDataTable( ColumnNameEnum.PropertyName );
		}

		/// <summary>
		/// The row must already hold the columns of the chosen layout, as built by CreateDataTable
		/// with the same cne; if a column is missing, the DataRow indexer throws.
		/// </summary>
		public void FillDataRow( DataRow dr, ColumnNameEnum cne )
		{
			if( dr == null ) 
			{
				throw new ArgumentNullException("dr");
			}

			if( ColumnNameEnum.DBName == cne )
			{
				dr["seqno"] = Seqno;
				dr["Mainid"] = Mainid;
				dr["Mychildid"] = Mychildid;
				dr["Type"] = Type;
				
			}
			else if( ColumnNameEnum.PropertyName == cne )
			{
				dr["Seqno"] = Seqno;
				dr["Mainid"] = Mainid;
				dr["Mychildid"] = Mychildid;
				dr["Type"] = Type;
			}
		}
		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		public static Myallchild Dr2Obj( DataRow dr, ColumnNameEnum cne )
		{
			if( dr == null ) 
			{
				throw new ArgumentNullException("dr");
			}

			Myallchild _myallchild = new Myallchild();
            if( ColumnNameEnum.DBName == cne )
            {

				// A DBNull int column becomes 0 and a DBNull Type becomes null; any other value
				// goes through Convert.ChangeType, which throws when a value can't be converted or
				// overflows int.
				_myallchild.Seqno = dr["seqno"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["seqno"], typeof(int) );
				_myallchild.Mainid = dr["Mainid"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Mainid"], typeof(int) );
				_myallchild.Mychildid = dr["Mychildid"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Mychildid"], typeof(int) );
				_myallchild.Type = dr["Type"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Type"], typeof(string) );
            	
            }
			else if( ColumnNameEnum.PropertyName == cne )
			{
				_myallchild.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Seqno"], typeof(int) );
				_myallchild.Mainid = dr["Mainid"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Mainid"], typeof(int) );
				_myallchild.Mychildid = dr["Mychildid"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Mychildid"], typeof(int) );
				_myallchild.Type = dr["Type"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Type"], typeof(string) );
			}

			return _myallchild;
		}

		public static Myallchild Dr2Obj( DataRow dr )
		{
			// Unlike the other single-argument overloads, this one defaults to the DBName layout.
			return Dr2Obj( dr, ColumnNameEnum.DBName );
		}

		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if( dt == null ) 
			{
				throw new ArgumentNullException("dt");
			}

			// An empty table gives an empty list; each row becomes a new Myallchild.
			IList _list = new ArrayList();
			foreach( DataRow dr in dt.Rows )
			{
				_list.Add( Dr2Obj( dr, cne ) );
			}

			return _list;
		}

		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs( dt, ColumnNameEnum.PropertyName);
		}

		public static void FillDataTable(DataTable dt ,IList objs, ColumnNameEnum cne)
		{
			if( dt == null )
			{
				throw new ArgumentNullException("dt"); 
			}

			if( objs == null )
			{
				throw new ArgumentNullException("objs"); 
			}

			// Each element is cast to Myallchild, so an element of another type throws
			// InvalidCastException; rows added before a failure stay in the table.
			foreach( Myallchild _obj in objs )
			{
				DataRow _dr = dt.NewRow();
				_obj.FillDataRow( _dr, cne );
				dt.Rows.Add( _dr );
			}
		}
		public static void FillDataTable(DataTable dt ,IList objs)
		{
			FillDataTable( dt, objs, ColumnNameEnum.PropertyName );
		}
		#region CancelEdit
		public override void CancelEdit()
		{
			// Restoring through the setters means each field that differs from the old value calls
			// MarkUpdated; clearing OldValue afterwards makes a second call do nothing.
			Myallchild Old = OldValue as Myallchild ;
			if (Old != null)
			{
				this.Seqno = Old.Seqno;
				this.Mainid = Old.Mainid;
				this.Mychildid = Old.Mychildid;
				this.Type = Old.Type;
				OldValue = null;
			}
		}
		#endregion
		#endregion

		#region Key Structure
		/// <summary>
		/// The key holds only Seqno, and Key has no Equals override, so two Key instances with the
		/// same Seqno are not equal under default comparison.
		/// </summary>
		public Key GetKey()
		{
			return new Key(Seqno);
		}

		/// <summary> Key
		/// Programmer-Defined Key Class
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
	}
}
