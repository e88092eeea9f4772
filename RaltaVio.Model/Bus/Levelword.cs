/*
 * Holds one record of nine fields as a change-tracked model and copies it to and from DataTable
 * rows. Each property setter writes the field and calls MarkUpdated when the new value differs
 * from the stored one. CancelEdit rolls the fields back from the OldValue snapshot through those
 * same setters. Every table and row method takes a ColumnNameEnum choosing database column names
 * (DBName) or property names (PropertyName), so a table must be built, filled and read with the
 * same choice. Equals compares all nine fields and GetHashCode mixes their hashes.
 */
using System;
using System.Data;
using System.Collections;
using RaltaVio.FrameWork;

namespace RaltaVio.Model.Bus
{
	[Serializable()]
	public class Levelword : BaseModel
	{
#region Constructors
		/// <summary>
		/// A new object is marked new through the base class; Dr2Obj also creates objects here
		/// before its setters run on the row values.
		/// </summary>
		public Levelword()
		{
			MarkNew();
		}
#endregion

#region Generate Code

        #region Properties

        /// <summary>
        /// Returns the base class snapshot typed as Levelword, or null when no snapshot is held or
        /// it is of another type.
        /// </summary>
        public Levelword GetOldValue()
        {
            return OldValue as Levelword;
        }

		private int m_Levelwordid = 0;
		/// <summary>
		/// Every property below follows this pattern: an assignment equal to the stored value skips
		/// both the write and MarkUpdated, while for string properties a stored null always counts
		/// as a change.
		/// </summary>
		public int Levelwordid
		{
            set
            {
                if (m_Levelwordid == null || !m_Levelwordid.Equals(value))
                {
                    m_Levelwordid = value;
                    MarkUpdated();
                }
            }
			get{return m_Levelwordid;}
		}

		/// <summary>
		/// String fields start empty, but Dr2Obj assigns null for DBNull columns, so any string
		/// property can be null afterwards.
		/// </summary>
		private string m_Title = string.Empty;
		public string Title
		{
            set
            {
                if (m_Title == null || !m_Title.Equals(value))
                {
                    m_Title = value;
                    MarkUpdated();
                }
            }
			get{return m_Title;}
		}

		private string m_Content = string.Empty;
		public string Content
		{
            set
            {
                if (m_Content == null || !m_Content.Equals(value))
                {
                    m_Content = value;
                    MarkUpdated();
                }
            }
			get{return m_Content;}
		}

		private string m_Username = string.Empty;
		public string Username
		{
            set
            {
                if (m_Username == null || !m_Username.Equals(value))
                {
                    m_Username = value;
                    MarkUpdated();
                }
            }
			get{return m_Username;}
		}

		private string m_Typename = string.Empty;
		public string Typename
		{
            set
            {
                if (m_Typename == null || !m_Typename.Equals(value))
                {
                    m_Typename = value;
                    MarkUpdated();
                }
            }
			get{return m_Typename;}
		}

		private string m_Typevalue = string.Empty;
		public string Typevalue
		{
            set
            {
                if (m_Typevalue == null || !m_Typevalue.Equals(value))
                {
                    m_Typevalue = value;
                    MarkUpdated();
                }
            }
			get{return m_Typevalue;}
		}

		private int m_State = 0;
		public int State
		{
            set
            {
                if (m_State == null || !m_State.Equals(value))
                {
                    m_State = value;
                    MarkUpdated();
                }
            }
			get{return m_State;}
		}

		/// <summary>
		/// The 1 January 1900 default is also what Dr2Obj assigns for a DBNull date, so an unset
		/// date and a null column read back the same.
		/// </summary>
		private DateTime m_Createdt = new DateTime(1900, 1, 1);
		public DateTime Createdt
		{
            set
            {
                if (m_Createdt == null || !m_Createdt.Equals(value))
                {
                    m_Createdt = value;
                    MarkUpdated();
                }
            }
            // Formats the stored value to whole seconds and parses it back, so a stored
            // 10:15:30.750 reads as 10:15:30; Equals, GetHashCode and CancelEdit use m_Createdt
            // and keep the fraction.
            get { return DateTime.Parse(m_Createdt.ToString("yyyy-MM-dd HH:mm:ss")); }
        }

		private string m_Ipaddress = string.Empty;
		public string Ipaddress
		{
            set
            {
                if (m_Ipaddress == null || !m_Ipaddress.Equals(value))
                {
                    m_Ipaddress = value;
                    MarkUpdated();
                }
            }
			get{return m_Ipaddress;}
		}

        #endregion Properties

        #region Methods

		/// <summary>
		/// Builds an empty table with one column per property, named as database columns or as
		/// properties; for any other ColumnNameEnum value the table has no columns. These names
		/// must match the ones FillDataRow and Dr2Obj use for the same choice.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName);
            if (ColumnNameEnum.DBName == cne)
            {
                dt.Columns.Add(new DataColumn("LevelWordID", typeof(int)));
                dt.Columns.Add(new DataColumn("Title", typeof(string)));
                dt.Columns.Add(new DataColumn("Content", typeof(string)));
                dt.Columns.Add(new DataColumn("UserName", typeof(string)));
                dt.Columns.Add(new DataColumn("TypeName", typeof(string)));
                dt.Columns.Add(new DataColumn("TypeValue", typeof(string)));
                dt.Columns.Add(new DataColumn("state", typeof(int)));
                dt.Columns.Add(new DataColumn("CreateDt", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("ipAddress", typeof(string)));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                dt.Columns.Add(new DataColumn("Levelwordid", typeof(int)));
                dt.Columns.Add(new DataColumn("Title", typeof(string)));
                dt.Columns.Add(new DataColumn("Content", typeof(string)));
                dt.Columns.Add(new DataColumn("Username", typeof(string)));
                dt.Columns.Add(new DataColumn("Typename", typeof(string)));
                dt.Columns.Add(new DataColumn("Typevalue", typeof(string)));
                dt.Columns.Add(new DataColumn("State", typeof(int)));
                dt.Columns.Add(new DataColumn("Createdt", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("Ipaddress", typeof(string)));
            }
			return dt;
		}

        public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
            return CreateDataTable(null, cne);
        }

        /// <summary>
        /// Defaults to property-name columns, as the one-argument FillDataRow, Dt2Objs and
        /// FillDataTable overloads do.
        /// </summary>
        public static DataTable CreateDataTable()
        {
            return CreateDataTable(ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Copies each property into its column; the row's table must hold every column of the
        /// chosen scheme, as CreateDataTable makes it, or the DataRow indexer throws. Any other
        /// naming value leaves the row unchanged.
        /// </summary>
        public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }

            if (ColumnNameEnum.DBName == cne)
            {
                dr["LevelWordID"] = this.Levelwordid;
                dr["Title"] = this.Title;
                dr["Content"] = this.Content;
                dr["UserName"] = this.Username;
                dr["TypeName"] = this.Typename;
                dr["TypeValue"] = this.Typevalue;
                dr["state"] = this.State;
                dr["CreateDt"] = this.Createdt;
                dr["ipAddress"] = this.Ipaddress;
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                dr["Levelwordid"] = this.Levelwordid;
                dr["Title"] = this.Title;
                dr["Content"] = this.Content;
                dr["Username"] = this.Username;
                dr["Typename"] = this.Typename;
                dr["Typevalue"] = this.Typevalue;
                dr["State"] = this.State;
                dr["Createdt"] = this.Createdt;
                dr["Ipaddress"] = this.Ipaddress;
            }
        }

        public void FillDataRow(DataRow dr)
        {
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }

		/// <summary>
		/// Builds a new object from one row. A DBNull column becomes 0 for numbers, null for
		/// strings and 1 January 1900 for the date; other values pass through Convert.ChangeType,
		/// so the string "42" in LevelWordID becomes 42, and a value that cannot convert throws.
		/// </summary>
		public static Levelword Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }

			Levelword o = new Levelword();			
            if (ColumnNameEnum.DBName == cne)
            {
                o.Levelwordid = dr["LevelWordID"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["LevelWordID"], typeof(System.Int32));
                o.Title = dr["Title"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Title"], typeof(System.String));
                o.Content = dr["Content"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Content"], typeof(System.String));
                o.Username = dr["UserName"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["UserName"], typeof(System.String));
                o.Typename = dr["TypeName"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["TypeName"], typeof(System.String));
                o.Typevalue = dr["TypeValue"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["TypeValue"], typeof(System.String));
                o.State = dr["state"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["state"], typeof(System.Int32));
                o.Createdt = dr["CreateDt"] == DBNull.Value ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["CreateDt"], typeof(System.DateTime));
                o.Ipaddress = dr["ipAddress"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ipAddress"], typeof(System.String));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {

                o.Levelwordid = dr["Levelwordid"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Levelwordid"], typeof(System.Int32));
                o.Title = dr["Title"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Title"], typeof(System.String));
                o.Content = dr["Content"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Content"], typeof(System.String));
                o.Username = dr["Username"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Username"], typeof(System.String));
                o.Typename = dr["Typename"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Typename"], typeof(System.String));
                o.Typevalue = dr["Typevalue"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Typevalue"], typeof(System.String));
                o.State = dr["State"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["State"], typeof(System.Int32));
                o.Createdt = dr["Createdt"] == DBNull.Value ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["Createdt"], typeof(System.DateTime));
                o.Ipaddress = dr["Ipaddress"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Ipaddress"], typeof(System.String));
            }

			return o;
		}

        /// <summary>
        /// Unlike the other one-argument overloads this defaults to database column names, so a row
        /// from a table made by CreateDataTable() needs the PropertyName overload instead.
        /// </summary>
        public static Levelword Dr2Obj(DataRow dr)
        {
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

		/// <summary>
		/// Converts each row in table order and returns the objects in an ArrayList; an empty table
		/// gives an empty list, and a row that fails to convert throws before any list is returned.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
            if (dt == null)
            {
                throw new ArgumentNullException("dt");
            }

			ArrayList liObj = new ArrayList();
			foreach (DataRow dr in dt.Rows)
			{
				liObj.Add(Dr2Obj(dr, cne));
			}
			return liObj;
		}

        public static IList Dt2Objs(DataTable dt)
        {
            return Dt2Objs(dt, ColumnNameEnum.PropertyName);
        }

		/// <summary>
		/// Appends one new row per object, in list order.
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

			// The foreach casts each element to Levelword, so an element of another type throws
			// InvalidCastException; rows added before the failure remain in dt.
			foreach(Levelword o in objs)
			{
				DataRow dr = dt.NewRow();
				o.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}

        public static void FillDataTable(DataTable dt, IList objs)
        {
            FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
        }

		/// <summary>
		/// Restores every field from the OldValue snapshot and then drops it; with no snapshot
		/// nothing changes. Because values go through the setters, each field that differs from the
		/// snapshot calls MarkUpdated again.
		/// </summary>
		public override void CancelEdit()
		{
			Levelword o = OldValue as Levelword;
			if (o != null)
			{
				Levelwordid = o.Levelwordid;
				Title = o.Title;
				Content = o.Content;
				Username = o.Username;
				Typename = o.Typename;
				Typevalue = o.Typevalue;
				State = o.State;
				// Reads the snapshot's raw field rather than the Createdt getter, so fractions of
				// a second come back as stored.
				Createdt = o.m_Createdt;
				Ipaddress = o.Ipaddress;

				// Dropping the snapshot makes a repeated CancelEdit do nothing until OldValue is
				// set again.
				OldValue = null;
			}
		}

        /// <summary>
        /// Key overrides neither Equals nor GetHashCode, so two keys for the same id are distinct
        /// objects when compared or used as dictionary keys.
        /// </summary>
        public Key GetKey()
        {
            return new Key(Levelwordid);
        }

        #endregion Methods

        #region Override Methods
        /// <summary>
        /// True when obj is this instance or any Levelword, a subclass included, whose nine fields
        /// all match. Strings compare ordinally with two nulls equal, and the date compares raw
        /// fields on both sides so sub-second differences count.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is Levelword))
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }
            Levelword co = (Levelword)obj;
            if (!this.m_Levelwordid.Equals(co.Levelwordid))
            {
                return false;
            }
            
            if (!string.Equals(this.m_Title, co.Title))
            {
                return false;
            }
            
            if (!string.Equals(this.m_Content, co.Content))
            {
                return false;
            }
            
            if (!string.Equals(this.m_Username, co.Username))
            {
                return false;
            }
            
            if (!string.Equals(this.m_Typename, co.Typename))
            {
                return false;
            }
            
            if (!string.Equals(this.m_Typevalue, co.Typevalue))
            {
                return false;
            }
            
            if (!this.m_State.Equals(co.State))
            {
                return false;
            }
            
            if (!this.m_Createdt.Equals(co.m_Createdt))
            {
                return false;
            }
            
            if (!string.Equals(this.m_Ipaddress, co.Ipaddress))
            {
                return false;
            }
            
            return true;        
        }

        /// <summary>
        /// Shifts the running result left 8 bits before XORing in each field's hash, with null
        /// strings adding nothing. An int shift drops the top 8 bits, so a hash shifted four more
        /// times is gone: only the low 8 bits of Typevalue, the low 16 of State, the low 24 of
        /// Createdt and all of Ipaddress affect the result. Equal objects still get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {            
            int result = 0;
            
            result = result << 8;
            if (m_Levelwordid != null)
            {
                result = result ^ m_Levelwordid.GetHashCode();
            }
            
            result = result << 8;
            if (m_Title != null)
            {
                result = result ^ m_Title.GetHashCode();
            }
            
            result = result << 8;
            if (m_Content != null)
            {
                result = result ^ m_Content.GetHashCode();
            }
            
            result = result << 8;
            if (m_Username != null)
            {
                result = result ^ m_Username.GetHashCode();
            }
            
            result = result << 8;
            if (m_Typename != null)
            {
                result = result ^ m_Typename.GetHashCode();
            }
            
            result = result << 8;
            if (m_Typevalue != null)
            {
                result = result ^ m_Typevalue.GetHashCode();
            }
            
            result = result << 8;
            if (m_State != null)
            {
                result = result ^ m_State.GetHashCode();
            }
            
            result = result << 8;
            if (m_Createdt != null)
            {
                result = result ^ m_Createdt.GetHashCode();
            }
            
            result = result << 8;
            if (m_Ipaddress != null)
            {
                result = result ^ m_Ipaddress.GetHashCode();
            }

            return result;
        }

        #endregion Override Methods

        #region Inner Class

        /// <summary>
        /// Carries the id that GetKey copies; its setter can change the id later without touching
        /// the model.
        /// </summary>
        public sealed class Key
        {
            private int m_Levelwordid;
            public int Levelwordid
            {
                set { m_Levelwordid = value; }
                get { return m_Levelwordid; }
            }


            public Key(int pLevelwordid)
            {
                this.m_Levelwordid = pLevelwordid;
            }

        }

		#endregion Inner Class

#endregion Generate Code
	}
}
