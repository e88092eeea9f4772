/*
 * Converts login records, each made of a sequence number, an address, a time and a name, between
 * DataRows and a change-tracked BaseModel object. ColumnNameEnum chooses database names such as
 * Ip_Address or property names such as IpAddress for reading rows, building tables and writing
 * rows. Setters call MarkUpdated on each change, and CancelEdit restores the OldValue snapshot.
 * Key wraps only Seqno.
 */
using System;
using System.Data;

namespace RaltaVio.Model.BaseInfoMng
{
	[Serializable]
    public class LoginInfo : BaseModel
	{
		#region Member Variables
		
		private int m_Seqno = 0;
		private string m_IpAddress = string.Empty;
		/// <summary>
		/// Dr2Obj stores this same date for a NULL login time, so it reads as the no-time value.
		/// </summary>
		private DateTime m_LoginTime = new DateTime(1900,1,1);
		private string m_LoginName = string.Empty;
        		

		#endregion
		#region Constructors

		public LoginInfo() 
        { 
			this.MarkNew();
		}

		#endregion 
		#region Equals/GetHashCode

        /// <summary>
        /// LoginTime is compared through the raw field, so fractional seconds count. A null string
        /// never equals an empty one.
        /// </summary>
        public override bool Equals(object obj)
        {
            LoginInfo castObj = obj as LoginInfo;
            if (castObj == null)
                return false;
            if (ReferenceEquals(this, castObj))
                return true;
            return m_Seqno.Equals(castObj.Seqno)
                && string.Equals(m_IpAddress, castObj.IpAddress)
                && m_LoginTime.Equals(castObj.m_LoginTime)
                && string.Equals(m_LoginName, castObj.LoginName);
        }

        /// <summary>
        /// With four 8-bit shifts, only the low 8 bits of Seqno and the low 16 bits of the
        /// IpAddress hash remain. For example, Seqno 5 and 261 give the same hash when the other
        /// fields match.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;
            hash <<= 8;
            hash ^= m_Seqno.GetHashCode();
            hash <<= 8;
            if (m_IpAddress != null)
                hash ^= m_IpAddress.GetHashCode();
            hash <<= 8;
            hash ^= m_LoginTime.GetHashCode();
            hash <<= 8;
            if (m_LoginName != null)
                hash ^= m_LoginName.GetHashCode();
            return hash;
        }

		#endregion
		#region Public Properties
        /// <summary>
        /// Returns null when there is no snapshot or when OldValue holds another type.
        /// </summary>
        public LoginInfo GetOldValue()
        {
            return this.OldValue as LoginInfo;
        }
		public int Seqno
		{
            get { return m_Seqno; }
			set
			{
				// MarkUpdated runs only when the value changes.
				if ( (m_Seqno == null) || (!m_Seqno.Equals(value)) )
				{
					m_Seqno = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string IpAddress
		{
            get { return m_IpAddress; }
			set
			{
				// A null current address always counts as a change.
				if ( (m_IpAddress == null) || (!m_IpAddress.Equals(value)) )
				{
					m_IpAddress = value;
					this.MarkUpdated();
				}
			}
		}
			
		public DateTime LoginTime
		{
            get
            {
                // Drops fractional seconds by formatting to whole seconds and parsing back.
                return DateTime.Parse(m_LoginTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
			set
			{
				if ( (m_LoginTime == null) || (!m_LoginTime.Equals(value)) )
				{
					m_LoginTime = value;
					this.MarkUpdated();
				}
			}
		}
			
		public string LoginName
		{
            get { return m_LoginName; }
			set
			{
				if ( (m_LoginName == null) || (!m_LoginName.Equals(value)) )
				{
					m_LoginName = value;
					this.MarkUpdated();
				}
			}
		}
		#endregion

		#region Implementation of IDAOEntity
        #region CreateDataTable

        /// <summary>
        /// Seqno has the same column name under both schemes; any other enum value gives a table
        /// with no columns.
        /// </summary>
        public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
        {
            DataTable dt = new DataTable(tableName);
            if (cne == ColumnNameEnum.DBName)
            {
                dt.Columns.Add(new DataColumn("Seqno", typeof(int)));				
                dt.Columns.Add(new DataColumn("Ip_Address", typeof(string)));				
                dt.Columns.Add(new DataColumn("Login_Time", typeof(DateTime)));				
                dt.Columns.Add(new DataColumn("Login_Name", typeof(string)));				
            }
            else if (cne == ColumnNameEnum.PropertyName)
            {
                dt.Columns.Add(new DataColumn("Seqno", typeof(int)));				
                dt.Columns.Add(new DataColumn("IpAddress", typeof(string)));				
                dt.Columns.Add(new DataColumn("LoginTime", typeof(DateTime)));				
                dt.Columns.Add(new DataColumn("LoginName", typeof(string)));				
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
            // Needs a row with the columns for cne. LoginTime is written through its truncating
            // getter.
            if (dr == null)
                throw new ArgumentNullException("dr");

            if (ColumnNameEnum.DBName == cne)
            {
				dr["Seqno"] = this.Seqno;					
				dr["Ip_Address"] = this.IpAddress;					
				dr["Login_Time"] = this.LoginTime;					
				dr["Login_Name"] = this.LoginName;					
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
				dr["Seqno"] = this.Seqno;					
				dr["IpAddress"] = this.IpAddress;					
				dr["LoginTime"] = this.LoginTime;					
				dr["LoginName"] = this.LoginName;					
            }
        }

        public void FillDataRow(DataRow dr)
        {
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }
        #endregion

        #region Dr2Obj
        
		/// <summary>
		/// NULL columns become 0, null or 1900-01-01; Convert.ChangeType throws on values it cannot
		/// convert, and a missing column makes the indexer throw.
		/// </summary>
		public static LoginInfo Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
            if (dr == null)
                throw new ArgumentNullException("dr");

			LoginInfo obj = new LoginInfo();

            if (ColumnNameEnum.DBName == cne)
            {

				obj.Seqno = 
					(dr["Seqno"] == Convert .DBNull) ? 0 :
						(int)Convert.ChangeType(dr["Seqno"], typeof(int));
				obj.IpAddress = 
					(dr["Ip_Address"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Ip_Address"], typeof(string));
				obj.LoginTime = 
					(dr["Login_Time"] == Convert .DBNull) ? new DateTime(1900,1,1) :
						(DateTime)Convert.ChangeType(dr["Login_Time"], typeof(DateTime));
				obj.LoginName = 
					(dr["Login_Name"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["Login_Name"], typeof(string));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {

				obj.Seqno = 
					(dr["Seqno"] == Convert .DBNull) ? 0 :
						(int)Convert.ChangeType(dr["Seqno"], typeof(int));
				obj.IpAddress = 
					(dr["IpAddress"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["IpAddress"], typeof(string));
				obj.LoginTime = 
					(dr["LoginTime"] == Convert .DBNull) ? new DateTime(1900,1,1) :
						(DateTime)Convert.ChangeType(dr["LoginTime"], typeof(DateTime));
				obj.LoginName = 
					(dr["LoginName"] == Convert .DBNull) ? null :
						(string)Convert.ChangeType(dr["LoginName"], typeof(string));
            }			
			return obj;
		}

        /// <summary>
        /// Reads database column names, while the other one-argument overloads use property names.
        /// </summary>
        public static LoginInfo Dr2Obj(DataRow dr)
        {
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

        /// <summary>
        /// Keeps table order, returns an empty list for an empty table, and stops at the first row
        /// Dr2Obj rejects.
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
        /// A null item or an item of another type throws partway through, and rows already appended
        /// stay in the table.
        /// </summary>
        public static void FillDataTable(DataTable dt, System.Collections.IList objs, ColumnNameEnum cne)
        {
            if (dt == null)
                throw new ArgumentNullException("dt");
            if (objs == null)
                throw new ArgumentNullException("objs");

            foreach (LoginInfo obj in objs)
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
		/// Restores through the setters, using the snapshot's raw LoginTime to keep fractional
		/// seconds, then clears OldValue so repeated calls do nothing.
		/// </summary>
		public override void CancelEdit()
		{
            LoginInfo oldValue = this.OldValue as LoginInfo;
            if (oldValue != null)
            {
				this.Seqno = oldValue.Seqno;					
				this.IpAddress = oldValue.IpAddress;					
				this.LoginTime = oldValue.m_LoginTime;					
				this.LoginName = oldValue.LoginName;					
                OldValue = null;
            }
        }

		#region Key
        /// <summary>
        /// Without Equals or GetHashCode, keys with the same Seqno compare only by reference.
        /// </summary>
        public sealed class Key
        {
			private int m_Seqno;

			#region Constructors
            public Key(int pSeqno)
			{
				m_Seqno = pSeqno;
			}
			#endregion  Constructors

			#region Public Properties
            public int Seqno
			{ 
				get { return m_Seqno; }
				set { m_Seqno = value; }
			}
			#endregion Public Properties
		}

        /// <summary>
		/// 取得对象的KEY
        /// </summary>
        public LoginInfo.Key GetKey()
        {
			// The key copies Seqno at call time and does not follow later changes.
			return new LoginInfo.Key(this.Seqno);
        }
		#endregion
	}
}
