/*
 * Converts picture records between DataRows and a change-tracked object derived from BaseModel.
 * Dr2Obj and Dt2Objs read rows, while CreateDataTable, FillDataRow and FillDataTable build tables
 * and write objects back. All of them use either database column names or property names, as
 * chosen by ColumnNameEnum. Every property setter calls MarkUpdated when its value changes, and
 * CancelEdit copies back the snapshot that BaseModel holds in OldValue. Key and GetKey wrap only
 * the integer id.
 */
using System;
using System.Data;

namespace RaltaVio.Model.BaseInfoMng
{
	[Serializable]
    public class BaseHomePics : BaseModel
	{
		#region Member Variables
		
		/// <summary>
		/// These defaults differ from what Dr2Obj stores for NULL columns: strings start empty here
		/// but become null from a NULL column, so a fresh object and one read from an all-NULL row
		/// are not Equal.
		/// </summary>
		private int m_BaseHomePicsId = 0;
		private string m_Title = string.Empty;
		private string m_Type = string.Empty;
		private string m_Link = string.Empty;
		private string m_Filename = string.Empty;
		private int m_Licd = 0;
		private string m_Createby = string.Empty;
		/// <summary>
		/// 1900-01-01 acts as the no-date value; Dr2Obj stores the same date when the column is
		/// NULL.
		/// </summary>
		private DateTime m_Createdate = new DateTime(1900,1,1);
        		

		#endregion
		#region Constructors

		public BaseHomePics() 
        { 
			// Setting properties after construction also calls MarkUpdated; how that combines with
			// the new mark is decided in BaseModel.
			this.MarkNew();
		}

		#endregion 
		#region Equals/GetHashCode

        /// <summary>
        /// Compares all eight fields. The static string.Equals makes null equal null but never an
        /// empty string. Createdate is compared through the raw field, so two dates that differ
        /// only below one second are unequal, even though the getter returns the same value for
        /// both.
        /// </summary>
        public override bool Equals(object obj)
        {
            BaseHomePics castObj = obj as BaseHomePics;
            if (castObj == null)
                return false;
            if (ReferenceEquals(this, castObj))
                return true;
            return m_BaseHomePicsId.Equals(castObj.BaseHomePicsId)
                && string.Equals(m_Title, castObj.Title)
                && string.Equals(m_Type, castObj.Type)
                && string.Equals(m_Link, castObj.Link)
                && string.Equals(m_Filename, castObj.Filename)
                && m_Licd.Equals(castObj.Licd)
                && string.Equals(m_Createby, castObj.Createby)
                && m_Createdate.Equals(castObj.m_Createdate);
        }

        /// <summary>
        /// Each field is XORed in after a left shift of 8 bits, so anything added before the last
        /// four shifts leaves the 32-bit int. The result rests on Createdate, Createby, Licd and
        /// the low 8 bits of the Filename hash; equal objects still hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash <<= 8;
            hash ^= m_BaseHomePicsId.GetHashCode();
            hash <<= 8;
            if (m_Title != null)
                hash ^= m_Title.GetHashCode();
            hash <<= 8;
            if (m_Type != null)
                hash ^= m_Type.GetHashCode();
            hash <<= 8;
            if (m_Link != null)
                hash ^= m_Link.GetHashCode();
            hash <<= 8;
            if (m_Filename != null)
                hash ^= m_Filename.GetHashCode();
            hash <<= 8;
            hash ^= m_Licd.GetHashCode();
            hash <<= 8;
            if (m_Createby != null)
                hash ^= m_Createby.GetHashCode();
            hash <<= 8;
            hash ^= m_Createdate.GetHashCode();
            return hash;
        }

		#endregion
		#region Public Properties
        /// <summary>
        /// Returns null both when there is no snapshot and when OldValue holds some other type,
        /// because of the as cast.
        /// </summary>
        public BaseHomePics GetOldValue()
        {
            return this.OldValue as BaseHomePics;
        }
		public int BaseHomePicsId
		{
            get { return m_BaseHomePicsId; }
			// Reassigns and calls MarkUpdated only when the value differs, so writing the same id
			// again leaves the change state untouched.
			set
			{
				if ( (m_BaseHomePicsId == null) || (!m_BaseHomePicsId.Equals(value)) )
				{
					m_BaseHomePicsId = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string Title
		{
            get { return m_Title; }
			set
			{
				// A null current value always counts as a change, even when null is written again.
				if ( (m_Title == null) || (!m_Title.Equals(value)) )
				{
					m_Title = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string Type
		{
            get { return m_Type; }
			set
			{
				if ( (m_Type == null) || (!m_Type.Equals(value)) )
				{
					m_Type = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string Link
		{
            get { return m_Link; }
			set
			{
				if ( (m_Link == null) || (!m_Link.Equals(value)) )
				{
					m_Link = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string Filename
		{
            get { return m_Filename; }
			set
			{
				if ( (m_Filename == null) || (!m_Filename.Equals(value)) )
				{
					m_Filename = value;
					this.MarkUpdated();
				}
			}
		}
			
		public int Licd
		{
            get { return m_Licd; }
			set
			{
				if ( (m_Licd == null) || (!m_Licd.Equals(value)) )
				{
					m_Licd = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string Createby
		{
            get { return m_Createby; }
			set
			{
				if ( (m_Createby == null) || (!m_Createby.Equals(value)) )
				{
					m_Createby = value;
					this.MarkUpdated();
				}
			}
		}
			
		public DateTime Createdate
		{
            get
            {
                // Round-trips the stored value through a whole-second string, so 10:15:30.750
                // comes back as 10:15:30, with DateTimeKind.Unspecified.
                return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
			set
			{
				// Compares at full precision, so a value that differs only in milliseconds still
				// marks the object updated.
				if ( (m_Createdate == null) || (!m_Createdate.Equals(value)) )
				{
					m_Createdate = value;
					this.MarkUpdated();
				}
			}
		}
		#endregion

		#region Implementation of IDAOEntity
        #region CreateDataTable

        /// <summary>
        /// Gives the column set that FillDataRow and Dr2Obj expect for the same ColumnNameEnum; any
        /// other enum value yields a table with no columns.
        /// </summary>
        public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
        {
            DataTable dt = new DataTable(tableName);
            if (cne == ColumnNameEnum.DBName)
            {
                dt.Columns.Add(new DataColumn("Base_Home_Pics_ID", typeof(int)));				
                dt.Columns.Add(new DataColumn("TITLE", typeof(string)));				
                dt.Columns.Add(new DataColumn("TYPE", typeof(string)));				
                dt.Columns.Add(new DataColumn("LINK", typeof(string)));				
                dt.Columns.Add(new DataColumn("FILENAME", typeof(string)));				
                dt.Columns.Add(new DataColumn("Licd", typeof(int)));				
                dt.Columns.Add(new DataColumn("CREATEBY", typeof(string)));				
                dt.Columns.Add(new DataColumn("CREATEDATE", typeof(DateTime)));				
            }
            else if (cne == ColumnNameEnum.PropertyName)
            {
                dt.Columns.Add(new DataColumn("BaseHomePicsId", typeof(int)));				
                dt.Columns.Add(new DataColumn("Title", typeof(string)));				
                dt.Columns.Add(new DataColumn("Type", typeof(string)));				
                dt.Columns.Add(new DataColumn("Link", typeof(string)));				
                dt.Columns.Add(new DataColumn("Filename", typeof(string)));				
                dt.Columns.Add(new DataColumn("Licd", typeof(int)));				
                dt.Columns.Add(new DataColumn("Createby", typeof(string)));				
                dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));				
            }
            return dt;
        }

        public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
            return CreateDataTable(null, cne);
        }

        public static DataTable CreateDataTable()
        {
            return CreateDataTable(ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 把对象数据输出到DataRow
        /// </summary>
        public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {
            // The row must already hold the columns for cne, for example a row from a table made
            // by CreateDataTable with the same cne. Createdate is written through its getter, so
            // fractional seconds are lost, and an unmatched cne writes nothing.
            if (dr == null)
                throw new ArgumentNullException("dr");

            if (ColumnNameEnum.DBName == cne)
            {
				dr["Base_Home_Pics_ID"] = this.BaseHomePicsId;					
				dr["TITLE"] = this.Title;					
				dr["TYPE"] = this.Type;					
				dr["LINK"] = this.Link;					
				dr["FILENAME"] = this.Filename;					
				dr["Licd"] = this.Licd;					
				dr["CREATEBY"] = this.Createby;					
				dr["CREATEDATE"] = this.Createdate;					
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
				dr["BaseHomePicsId"] = this.BaseHomePicsId;					
				dr["Title"] = this.Title;					
				dr["Type"] = this.Type;					
				dr["Link"] = this.Link;					
				dr["Filename"] = this.Filename;					
				dr["Licd"] = this.Licd;					
				dr["Createby"] = this.Createby;					
				dr["Createdate"] = this.Createdate;					
            }
        }

        /// <summary>
        /// Defaults to property-name columns.
        /// </summary>
        public void FillDataRow(DataRow dr)
        {
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }
        #endregion

        #region Dr2Obj
        
		/// <summary>
		/// Assigns each column through the setters. NULL columns become 0, null or 1900-01-01;
		/// other values go through Convert.ChangeType, which throws on values it cannot convert,
		/// such as a number too large for int. A column that is missing from the row makes the
		/// indexer throw.
		/// </summary>
		public static BaseHomePics Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
            if (dr == null)
                throw new ArgumentNullException("dr");

			BaseHomePics obj = new BaseHomePics();

            if (ColumnNameEnum.DBName == cne)
            {

				obj.BaseHomePicsId = 
					(dr["Base_Home_Pics_ID"] == Convert .DBNull) ? 0 :
						(int)Convert.ChangeType(dr["Base_Home_Pics_ID"], typeof(int));
				obj.Title = 
					(dr["TITLE"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["TITLE"], typeof(string));
				obj.Type = 
					(dr["TYPE"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["TYPE"], typeof(string));
				obj.Link = 
					(dr["LINK"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["LINK"], typeof(string));
				obj.Filename = 
					(dr["FILENAME"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["FILENAME"], typeof(string));
				obj.Licd = 
					(dr["Licd"] == Convert .DBNull) ? 0 :
						(int)Convert.ChangeType(dr["Licd"], typeof(int));
				obj.Createby = 
					(dr["CREATEBY"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["CREATEBY"], typeof(string));
				obj.Createdate = 
					(dr["CREATEDATE"] == Convert .DBNull) ? new DateTime(1900,1,1) :
						(DateTime)Convert.ChangeType(dr["CREATEDATE"], typeof(DateTime));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {

				obj.BaseHomePicsId = 
					(dr["BaseHomePicsId"] == Convert .DBNull) ? 0 :
						(int)Convert.ChangeType(dr["BaseHomePicsId"], typeof(int));
				obj.Title = 
					(dr["Title"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Title"], typeof(string));
				obj.Type = 
					(dr["Type"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Type"], typeof(string));
				obj.Link = 
					(dr["Link"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Link"], typeof(string));
				obj.Filename = 
					(dr["Filename"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Filename"], typeof(string));
				obj.Licd = 
					(dr["Licd"] == Convert .DBNull) ? 0 :
						(int)Convert.ChangeType(dr["Licd"], typeof(int));
				obj.Createby = 
					(dr["Createby"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Createby"], typeof(string));
				obj.Createdate = 
					(dr["Createdate"] == Convert .DBNull) ? new DateTime(1900,1,1) :
						(DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
            }			
			return obj;
		}

        /// <summary>
        /// Unlike the other one-argument overloads, this one reads database column names, so a row
        /// from a table made by CreateDataTable() needs the two-argument form.
        /// </summary>
        public static BaseHomePics Dr2Obj(DataRow dr)
        {
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

        /// <summary>
        /// Converts rows in table order, and an empty table gives an empty list. The first row that
        /// Dr2Obj cannot read stops the whole call.
        /// </summary>
        public static System.Collections.IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
        {
            if (dt == null)
                throw new ArgumentNullException("dt");

            System.Collections.ArrayList objs = new System.Collections.ArrayList();

            foreach (DataRow dr in dt.Rows)
            {
                objs.Add(Dr2Obj(dr, cne));
            }

            return objs;
        }

        public static System.Collections.IList Dt2Objs(DataTable dt)
        {
            return Dt2Objs(dt, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Appends one row per item, in list order. The foreach casts each item, so an item of
        /// another type throws InvalidCastException and a null item throws at FillDataRow. Rows
        /// added before the failure stay in the table.
        /// </summary>
        public static void FillDataTable(DataTable dt, System.Collections.IList objs, ColumnNameEnum cne)
        {
            if (dt == null)
                throw new ArgumentNullException("dt");
            if (objs == null)
                throw new ArgumentNullException("objs");

            foreach (BaseHomePics obj in objs)
            {
                DataRow dr = dt.NewRow();
                obj.FillDataRow(dr, cne);
                dt.Rows.Add(dr);
            }
        }

        public static void FillDataTable(DataTable dt, System.Collections.IList objs)
        {
            FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
        }

        #endregion

		#endregion

		/// <summary>
		/// Copies back through the setters, then clears OldValue so a second call does nothing.
		/// Createdate comes from the snapshot's raw field rather than its getter, which keeps
		/// fractional seconds.
		/// </summary>
		public override void CancelEdit()
		{
            BaseHomePics oldValue = this.OldValue as BaseHomePics;
            if (oldValue != null)
            {
				this.BaseHomePicsId = oldValue.BaseHomePicsId;					
				this.Title = oldValue.Title;					
				this.Type = oldValue.Type;					
				this.Link = oldValue.Link;					
				this.Filename = oldValue.Filename;					
				this.Licd = oldValue.Licd;					
				this.Createby = oldValue.Createby;					
				this.Createdate = oldValue.m_Createdate;					
                OldValue = null;
            }
        }

		#region Key
        /// <summary>
        /// Holds only the id and declares no Equals or GetHashCode, so two keys for the same id are
        /// equal only by reference.
        /// </summary>
        public sealed class Key
        {
			private int m_BaseHomePicsId;

			#region Constructors
            public Key(int pBaseHomePicsId)
			{
				m_BaseHomePicsId = pBaseHomePicsId;
			}
			#endregion  Constructors

			#region Public Properties
            public int BaseHomePicsId
			{ 
				get { return m_BaseHomePicsId; }
				set { m_BaseHomePicsId = value; }
			}
			#endregion Public Properties
		}

        /// <summary>
		/// 取得对象的KEY
        /// </summary>
        public BaseHomePics.Key GetKey()
        {
			// Copies the current id, so later changes to BaseHomePicsId do not reach a key already
			// returned.
			return new BaseHomePics.Key(this.BaseHomePicsId);
        }
		#endregion
	}
}
