/*
 * Maps a payment configuration record (name, state, logo, return, request and config URLs, fee,
 * currency type, code) between ADO.NET DataRow/DataTable form and a change-tracked BaseModel
 * object. The constructor calls MarkNew, and each property setter calls MarkUpdated only on a real
 * change, so Dr2Obj's loading is tracked the same way. The two ColumnNameEnum layouts differ in
 * the casing of four column names, so CreateDataTable, FillDataRow and Dr2Obj must use the same
 * layout. CancelEdit copies values back from OldValue, and GetKey wraps Seqno as the identifying
 * key.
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
	public  class Paymentapi : BaseModel
	{
		/// <summary>
		/// Compares all ten fields by value. Strings use object.Equals, so two nulls match. Fee
		/// uses double.Equals, which also treats NaN as equal to NaN. BaseModel state and OldValue
		/// are not compared.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null || !( obj is Paymentapi ) )
				return false;
			if ( obj == this )
				return true;

			Paymentapi _rtnObj = (Paymentapi) obj;

			if (!this.m_Seqno.Equals( _rtnObj.Seqno)) return false;
			if (!object.Equals( this.m_Name, _rtnObj.Name)) return false;
			if (!object.Equals( this.m_State, _rtnObj.State)) return false;
			if (!object.Equals( this.m_Logo, _rtnObj.Logo)) return false;
			if (!object.Equals( this.m_Returnurl, _rtnObj.Returnurl)) return false;
			if (!object.Equals( this.m_Requesturl, _rtnObj.Requesturl)) return false;
			if (!this.m_Fee.Equals( _rtnObj.Fee)) return false;
			if (!object.Equals( this.m_Currencytype, _rtnObj.Currencytype)) return false;
			if (!object.Equals( this.m_Code, _rtnObj.Code)) return false;
			if (!object.Equals( this.m_Configurl, _rtnObj.Configurl)) return false;
			return true;
		}

		/// <summary>
		/// The accumulator shifts left 8 bits before each of the ten XORs, so a field's hash is
		/// shifted 8 bits for each field after it. Requesturl's hash is shifted four times, 32 bits
		/// in all, and drops out completely, as do the five fields before it. Only Fee (its low 8
		/// bits, moved to bits 24-31), Currencytype, Code and Configurl affect the result. Equal
		/// objects still hash equally.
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
				if( this.m_Name != null )
				{
					_hashCode ^= this.m_Name.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_State != null )
				{
					_hashCode ^= this.m_State.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Logo != null )
				{
					_hashCode ^= this.m_Logo.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Returnurl != null )
				{
					_hashCode ^= this.m_Returnurl.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Requesturl != null )
				{
					_hashCode ^= this.m_Requesturl.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Fee != null )
				{
					_hashCode ^= this.m_Fee.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Currencytype != null )
				{
					_hashCode ^= this.m_Currencytype.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Code != null )
				{
					_hashCode ^= this.m_Code.GetHashCode();
				}
				_hashCode <<= 8;
				if( this.m_Configurl != null )
				{
					_hashCode ^= this.m_Configurl.GetHashCode();
				}
			}		
			return _hashCode;
		}

		#region Local Fields
		private int m_Seqno = 0;
		private string m_Name = string.Empty;
		private string m_State = string.Empty;
		private string m_Logo = string.Empty;
		private string m_Returnurl = string.Empty;
		private string m_Requesturl = string.Empty;
		/// <summary>
		/// Defaults to 0, and Dr2Obj also sets 0 when the Fee column holds DBNull.
		/// </summary>
		private double m_Fee = 0;
		private string m_Currencytype = string.Empty;
		private string m_Code = string.Empty;
		/// <summary>
		/// String fields start empty, but Dr2Obj sets them to null when their column holds DBNull.
		/// </summary>
		private string m_Configurl = string.Empty;
		#endregion

		#region Constructors
		public Paymentapi()
		{
			MarkNew();
		}
		#endregion

		public Paymentapi GetOldValue()
		{
			return this.OldValue as Paymentapi;
		}

		#region Public Properties

		public int Seqno
		{
			get{ return m_Seqno; }
			set
			{
				// Only a differing value is stored and reported through MarkUpdated; assigning the
				// current value again is a no-op.
				if ( m_Seqno == null || !m_Seqno.Equals(value) )
				{
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}

		public string Name
		{
			get{ return m_Name; }
			set
			{
				// A null current value always counts as a change; assigning null over a non-null
				// string also does, because string.Equals(null) returns false.
				if ( m_Name == null || !m_Name.Equals(value) )
				{
					m_Name = value;
					MarkUpdated();
				}
			}
		}

		public string State
		{
			get{ return m_State; }
			set
			{
				if ( m_State == null || !m_State.Equals(value) )
				{
					m_State = value;
					MarkUpdated();
				}
			}
		}

		public string Logo
		{
			get{ return m_Logo; }
			set
			{
				if ( m_Logo == null || !m_Logo.Equals(value) )
				{
					m_Logo = value;
					MarkUpdated();
				}
			}
		}

		public string Returnurl
		{
			get{ return m_Returnurl; }
			set
			{
				if ( m_Returnurl == null || !m_Returnurl.Equals(value) )
				{
					m_Returnurl = value;
					MarkUpdated();
				}
			}
		}

		public string Requesturl
		{
			get{ return m_Requesturl; }
			set
			{
				if ( m_Requesturl == null || !m_Requesturl.Equals(value) )
				{
					m_Requesturl = value;
					MarkUpdated();
				}
			}
		}

		public double Fee
		{
			get{ return m_Fee; }
			set
			{
				// double.Equals treats NaN as equal to NaN, so assigning NaN over NaN does not
				// call MarkUpdated, while 0.0 and -0.0 also compare equal here.
				if ( m_Fee == null || !m_Fee.Equals(value) )
				{
					m_Fee = value;
					MarkUpdated();
				}
			}
		}

		public string Currencytype
		{
			get{ return m_Currencytype; }
			set
			{
				if ( m_Currencytype == null || !m_Currencytype.Equals(value) )
				{
					m_Currencytype = value;
					MarkUpdated();
				}
			}
		}

		public string Code
		{
			get{ return m_Code; }
			set
			{
				if ( m_Code == null || !m_Code.Equals(value) )
				{
					m_Code = value;
					MarkUpdated();
				}
			}
		}

		public string Configurl
		{
			get{ return m_Configurl; }
			set
			{
				if ( m_Configurl == null || !m_Configurl.Equals(value) )
				{
					m_Configurl = value;
					MarkUpdated();
				}
			}
		}
		#endregion

		#region Serializers

		/// <summary>
		/// The DBName layout spells four columns ReturnUrl, RequestUrl, CurrencyType and ConfigUrl;
		/// the PropertyName layout matches the property names exactly. Any other enum value returns
		/// a table with no columns.
		/// </summary>
		public static DataTable CreateDataTable( string tableName, ColumnNameEnum cne )
		{
			DataTable dt = new DataTable( tableName );
            if( cne == ColumnNameEnum.DBName )
            {

				dt.Columns.Add( new DataColumn( "Seqno", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Name", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "State", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Logo", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "ReturnUrl", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "RequestUrl", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Fee", typeof(double) ) );
				dt.Columns.Add( new DataColumn( "CurrencyType", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Code", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "ConfigUrl", typeof(string) ) );
            	
			}
			else if( cne == ColumnNameEnum.PropertyName )
			{
				dt.Columns.Add( new DataColumn( "Seqno", typeof(int) ) );
				dt.Columns.Add( new DataColumn( "Name", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "State", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Logo", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Returnurl", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Requesturl", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Fee", typeof(double) ) );
				dt.Columns.Add( new DataColumn( "Currencytype", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Code", typeof(string) ) );
				dt.Columns.Add( new DataColumn( "Configurl", typeof(string) ) );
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
		/// The row must already hold the columns of the chosen layout; a missing column makes the
		/// DataRow indexer throw, and fields assigned before that stay set.
		/// </summary>
		public void FillDataRow( DataRow dr, ColumnNameEnum cne )
		{
			if( dr == null ) 
			{
				throw new ArgumentNullException("dr");
			}

			if( ColumnNameEnum.DBName == cne )
			{
				dr["Seqno"] = Seqno;
				dr["Name"] = Name;
				dr["State"] = State;
				dr["Logo"] = Logo;
				dr["ReturnUrl"] = Returnurl;
				dr["RequestUrl"] = Requesturl;
				dr["Fee"] = Fee;
				dr["CurrencyType"] = Currencytype;
				dr["Code"] = Code;
				dr["ConfigUrl"] = Configurl;
				
			}
			else if( ColumnNameEnum.PropertyName == cne )
			{
				dr["Seqno"] = Seqno;
				dr["Name"] = Name;
				dr["State"] = State;
				dr["Logo"] = Logo;
				dr["Returnurl"] = Returnurl;
				dr["Requesturl"] = Requesturl;
				dr["Fee"] = Fee;
				dr["Currencytype"] = Currencytype;
				dr["Code"] = Code;
				dr["Configurl"] = Configurl;
			}
		}
		/// <summary>
		/// Defaults to PropertyName, matching CreateDataTable().
		/// </summary>
		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Each column is checked for DBNull first: 0 for Seqno and Fee, null for strings.
		/// Otherwise Convert.ChangeType converts the value and throws when it can't be converted or
		/// doesn't fit. Each assignment goes through a setter, so every value that differs from the
		/// default calls MarkUpdated after the constructor's MarkNew.
		/// </summary>
		public static Paymentapi Dr2Obj( DataRow dr, ColumnNameEnum cne )
		{
			if( dr == null ) 
			{
				throw new ArgumentNullException("dr");
			}

			Paymentapi _paymentapi = new Paymentapi();
            if( ColumnNameEnum.DBName == cne )
            {

				_paymentapi.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Seqno"], typeof(int) );
				_paymentapi.Name = dr["Name"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Name"], typeof(string) );
				_paymentapi.State = dr["State"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["State"], typeof(string) );
				_paymentapi.Logo = dr["Logo"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Logo"], typeof(string) );
				_paymentapi.Returnurl = dr["ReturnUrl"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["ReturnUrl"], typeof(string) );
				_paymentapi.Requesturl = dr["RequestUrl"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["RequestUrl"], typeof(string) );
				_paymentapi.Fee = dr["Fee"] == Convert.DBNull ? 0 : 
					(double)Convert.ChangeType( dr["Fee"], typeof(double) );
				_paymentapi.Currencytype = dr["CurrencyType"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["CurrencyType"], typeof(string) );
				_paymentapi.Code = dr["Code"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Code"], typeof(string) );
				_paymentapi.Configurl = dr["ConfigUrl"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["ConfigUrl"], typeof(string) );
            	
            }
			else if( ColumnNameEnum.PropertyName == cne )
			{
				_paymentapi.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : 
					(int)Convert.ChangeType( dr["Seqno"], typeof(int) );
				_paymentapi.Name = dr["Name"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Name"], typeof(string) );
				_paymentapi.State = dr["State"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["State"], typeof(string) );
				_paymentapi.Logo = dr["Logo"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Logo"], typeof(string) );
				_paymentapi.Returnurl = dr["Returnurl"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Returnurl"], typeof(string) );
				_paymentapi.Requesturl = dr["Requesturl"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Requesturl"], typeof(string) );
				_paymentapi.Fee = dr["Fee"] == Convert.DBNull ? 0 : 
					(double)Convert.ChangeType( dr["Fee"], typeof(double) );
				_paymentapi.Currencytype = dr["Currencytype"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Currencytype"], typeof(string) );
				_paymentapi.Code = dr["Code"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Code"], typeof(string) );
				_paymentapi.Configurl = dr["Configurl"] == Convert.DBNull ? null : 
					(string)Convert.ChangeType( dr["Configurl"], typeof(string) );
			}

			return _paymentapi;
		}

		/// <summary>
		/// Unlike the other single-argument overloads, this one defaults to the DBName layout, so
		/// its column names match CreateDataTable(ColumnNameEnum.DBName), not CreateDataTable().
		/// </summary>
		public static Paymentapi Dr2Obj( DataRow dr )
		{
			return Dr2Obj( dr, ColumnNameEnum.DBName );
		}

		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if( dt == null ) 
			{
				throw new ArgumentNullException("dt");
			}

			// An empty table gives an empty list; each row becomes a new Paymentapi.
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

			// Each element is cast to Paymentapi, so an element of another type throws
			// InvalidCastException; rows added before a failure stay in the table.
			foreach( Paymentapi _obj in objs )
			{
				// The row is filled before it is added, so a fill that throws does not leave a
				// partly set row in the table.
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
		/// <summary>
		/// Does nothing unless OldValue holds a Paymentapi. Restoring through the setters calls
		/// MarkUpdated for each field that differs; clearing OldValue afterwards makes a second
		/// call do nothing.
		/// </summary>
		public override void CancelEdit()
		{
			Paymentapi Old = OldValue as Paymentapi ;
			if (Old != null)
			{
				this.Seqno = Old.Seqno;
				this.Name = Old.Name;
				this.State = Old.State;
				this.Logo = Old.Logo;
				this.Returnurl = Old.Returnurl;
				this.Requesturl = Old.Requesturl;
				this.Fee = Old.Fee;
				this.Currencytype = Old.Currencytype;
				this.Code = Old.Code;
				this.Configurl = Old.Configurl;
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
