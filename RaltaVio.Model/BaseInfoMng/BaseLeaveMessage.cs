/*
 * Holds one record of ten fields as a change-tracked model and moves it between objects and
 * ADO.NET DataTables. Each property setter compares the new value with its field and calls the
 * inherited MarkUpdated only when they differ, after the constructor has called MarkNew. The
 * static CreateDataTable, FillDataTable and Dt2Objs helpers pair with the instance FillDataRow and
 * the static Dr2Obj. Both sides pick column names by ColumnNameEnum: DBName uses underscored names
 * and PropertyName uses the property names. A table must be built with the same enum value its
 * rows are later filled or read with. CancelEdit puts back the snapshot held in the inherited
 * OldValue.
 */
using System;
using System.Data;

namespace RaltaVio.Model.BaseInfoMng
{
    [System.Serializable]
    public class BaseLeaveMessage : BaseModel
    {
        /// <summary>
        /// Compares all ten fields. The type test runs before the cast, so an object of another
        /// type returns false instead of throwing. Dates are compared by field and not through the
        /// truncating getters, so 10:15:30.750 and 10:15:30 are unequal even though their
        /// CreateDate getters read the same. Strings go through static string.Equals, so two nulls
        /// match but null and an empty string do not.
        /// </summary>
        public override bool Equals(Object obj)
        {            
            if (null == obj || ! (obj is BaseLeaveMessage))
                return false;
            if (this == obj)
                return true;

            BaseLeaveMessage dst = (BaseLeaveMessage) obj;        
            if (! m_Seqno.Equals(dst.Seqno)) return false;
            if (! string.Equals(m_UserName, dst.UserName)) return false;
            if (! string.Equals(m_UserEmail, dst.UserEmail)) return false;
            if (! string.Equals(m_Tel, dst.Tel)) return false;
            if (! string.Equals(m_Content, dst.Content)) return false;
            if (! m_IsView.Equals(dst.IsView)) return false;
            if (! string.Equals(m_MyOpinion, dst.MyOpinion)) return false;
            if (! m_CreateDate.Equals(dst.m_CreateDate)) return false;
            if (! m_LasteUpdateDate.Equals(dst.m_LasteUpdateDate)) return false;
            if (! string.Equals(m_SendTo, dst.SendTo)) return false;
            return true;
        }            
        /// <summary>
        /// Before each field's hash is XOR-ed in, the running value is shifted left 8 bits. Fields
        /// are taken in the same order Equals compares them, so two objects that Equals accepts
        /// read the same fields and get the same result. For the int and DateTime fields the null
        /// test is always true, so only a null string field is left out of the mix.
        /// </summary>
        public override int GetHashCode()
        {            
            int hc = 0x00;            
            hc <<= 8;
            if (null != m_Seqno) 
            {
                hc ^= m_Seqno.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_UserName) 
            {
                hc ^= m_UserName.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_UserEmail) 
            {
                hc ^= m_UserEmail.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_Tel) 
            {
                hc ^= m_Tel.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_Content) 
            {
                hc ^= m_Content.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_IsView) 
            {
                hc ^= m_IsView.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_MyOpinion) 
            {
                hc ^= m_MyOpinion.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_CreateDate) 
            {
                hc ^= m_CreateDate.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_LasteUpdateDate) 
            {
                hc ^= m_LasteUpdateDate.GetHashCode(); 
            }
            hc <<= 8;
            if (null != m_SendTo) 
            {
                hc ^= m_SendTo.GetHashCode(); 
            }
            return hc;
        }

        /// <summary>
        /// Defaults are 0 for ints, empty strings, and 1 Jan 1900 for dates. That is the same date
        /// Dr2Obj writes when a date column holds DBNull.
        /// </summary>
        private int m_Seqno = 0;
        private string m_UserName = String.Empty;
        private string m_UserEmail = String.Empty;
        private string m_Tel = String.Empty;
        private string m_Content = String.Empty;
        private int m_IsView = 0;
        private string m_MyOpinion = String.Empty;
        private DateTime m_CreateDate = new DateTime(1900,1,1);
        private DateTime m_LasteUpdateDate = new DateTime(1900,1,1);
        private string m_SendTo = String.Empty;

        /// <summary>
        /// MarkNew runs before any property is set, so every later setter call that changes a
        /// value, as in Dr2Obj, calls MarkUpdated after it.
        /// </summary>
        public BaseLeaveMessage()
        {
            MarkNew();
        }

        /// <summary>
        /// Returns null when OldValue is null or holds an object of another type, because of the as
        /// cast.
        /// </summary>
        public BaseLeaveMessage GetOldValue()
        {
            return OldValue as BaseLeaveMessage;
        }

          
        public int Seqno
        {
            get
            {
                return m_Seqno;
            }
            set
            {
                // Setting the value a field already holds skips MarkUpdated. For example,
                // assigning 0 to Seqno on a fresh object changes nothing.
                if (!(null != m_Seqno && m_Seqno.Equals(value)))
                {
                    this.m_Seqno = value;
                    MarkUpdated();
                }
            }
        }
          
        public  String UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                // A null field always takes the assignment and calls MarkUpdated, even when value
                // is also null. Setting null over a non-null string counts as a change.
                if (!(null != m_UserName && m_UserName.Equals(value)))
                {
                    this.m_UserName = value;
                    MarkUpdated();
                }
            }
        }
          
        public  String UserEmail
        {
            get
            {
                return m_UserEmail;
            }
            set
            {
                if (!(null != m_UserEmail && m_UserEmail.Equals(value)))
                {
                    this.m_UserEmail = value;
                    MarkUpdated();
                }
            }
        }
          
        public  String Tel
        {
            get
            {
                return m_Tel;
            }
            set
            {
                if (!(null != m_Tel && m_Tel.Equals(value)))
                {
                    this.m_Tel = value;
                    MarkUpdated();
                }
            }
        }
          
        public  String Content
        {
            get
            {
                return m_Content;
            }
            set
            {
                if (!(null != m_Content && m_Content.Equals(value)))
                {
                    this.m_Content = value;
                    MarkUpdated();
                }
            }
        }
          
        public int IsView
        {
            get
            {
                return m_IsView;
            }
            set
            {
                if (!(null != m_IsView && m_IsView.Equals(value)))
                {
                    this.m_IsView = value;
                    MarkUpdated();
                }
            }
        }
          
        public  String MyOpinion
        {
            get
            {
                return m_MyOpinion;
            }
            set
            {
                if (!(null != m_MyOpinion && m_MyOpinion.Equals(value)))
                {
                    this.m_MyOpinion = value;
                    MarkUpdated();
                }
            }
        }
          
        public DateTime CreateDate
        {
            get
            {
                // Round-trips through a string with whole seconds only, so a stored 10:15:30.750
                // reads back as 10:15:30. The setter still keeps the full value.
                return DateTime.Parse(m_CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            set
            {
                // The comparison uses the full stored value with its fractional seconds, not the
                // truncated value the getter returns.
                if (!(null != m_CreateDate && m_CreateDate.Equals(value)))
                {
                    this.m_CreateDate = value;
                    MarkUpdated();
                }
            }
        }
          
        public DateTime LasteUpdateDate
        {
            get
            {
                // Drops fractional seconds the same way as CreateDate. Equals and CancelEdit read
                // the field directly to keep them.
                return DateTime.Parse(m_LasteUpdateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            set
            {
                if (!(null != m_LasteUpdateDate && m_LasteUpdateDate.Equals(value)))
                {
                    this.m_LasteUpdateDate = value;
                    MarkUpdated();
                }
            }
        }
          
        public  String SendTo
        {
            get
            {
                return m_SendTo;
            }
            set
            {
                if (!(null != m_SendTo && m_SendTo.Equals(value)))
                {
                    this.m_SendTo = value;
                    MarkUpdated();
                }
            }
        }
        
        /// <summary>
        /// Columns come in the same order, names and types that FillDataRow writes and Dr2Obj reads
        /// for the same enum value. Any other enum value yields a table with no columns.
        /// </summary>
        public static DataTable CreateDataTable(String tableName, ColumnNameEnum cne)
        {            
            DataTable dt = new DataTable(tableName);

            if (cne == ColumnNameEnum.DBName)
            {
                dt.Columns.Add(new DataColumn("Seqno", typeof(int)));     
                dt.Columns.Add(new DataColumn("User_Name", typeof(String)));     
                dt.Columns.Add(new DataColumn("User_Email", typeof(String)));     
                dt.Columns.Add(new DataColumn("Tel", typeof(String)));     
                dt.Columns.Add(new DataColumn("Content", typeof(String)));     
                dt.Columns.Add(new DataColumn("Is_View", typeof(int)));     
                dt.Columns.Add(new DataColumn("My_Opinion", typeof(String)));     
                dt.Columns.Add(new DataColumn("Create_Date", typeof(DateTime)));     
                dt.Columns.Add(new DataColumn("Laste_Update_Date", typeof(DateTime)));     
                dt.Columns.Add(new DataColumn("Send_To", typeof(String)));     
        
            }
            else if (cne == ColumnNameEnum.PropertyName)
            {                
                dt.Columns.Add(new DataColumn("Seqno", typeof(int)));     
                dt.Columns.Add(new DataColumn("UserName", typeof(String)));     
                dt.Columns.Add(new DataColumn("UserEmail", typeof(String)));     
                dt.Columns.Add(new DataColumn("Tel", typeof(String)));     
                dt.Columns.Add(new DataColumn("Content", typeof(String)));     
                dt.Columns.Add(new DataColumn("IsView", typeof(int)));     
                dt.Columns.Add(new DataColumn("MyOpinion", typeof(String)));     
                dt.Columns.Add(new DataColumn("CreateDate", typeof(DateTime)));     
                dt.Columns.Add(new DataColumn("LasteUpdateDate", typeof(DateTime)));     
                dt.Columns.Add(new DataColumn("SendTo", typeof(String)));     
        
            }
            return dt;
        }

        public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
            // Passes null as the table name.
            return CreateDataTable(null, cne);
        }

        public static DataTable CreateDataTable()
        {
            // Defaults to property-style column names.
            return CreateDataTable(ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Writes through the getters, so both dates land without fractional seconds. The row needs
        /// the columns for the chosen cne, or the DataRow indexer throws ArgumentException. With
        /// any other cne the row is left untouched.
        /// </summary>
        public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {            
            if (null == dr)
            {
                throw new ArgumentNullException("dr");
            }

            if (ColumnNameEnum.DBName == cne)
            {
                dr["Seqno"] = Seqno;
                dr["User_Name"] = UserName;
                dr["User_Email"] = UserEmail;
                dr["Tel"] = Tel;
                dr["Content"] = Content;
                dr["Is_View"] = IsView;
                dr["My_Opinion"] = MyOpinion;
                dr["Create_Date"] = CreateDate;
                dr["Laste_Update_Date"] = LasteUpdateDate;
                dr["Send_To"] = SendTo;
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                dr["Seqno"] = Seqno;
                dr["UserName"] = UserName;
                dr["UserEmail"] = UserEmail;
                dr["Tel"] = Tel;
                dr["Content"] = Content;
                dr["IsView"] = IsView;
                dr["MyOpinion"] = MyOpinion;
                dr["CreateDate"] = CreateDate;
                dr["LasteUpdateDate"] = LasteUpdateDate;
                dr["SendTo"] = SendTo;
            }
        }

        public void FillDataRow(DataRow dr)
        {
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }
       
        /// <summary>
        /// DBNull maps to 0 for ints, null for strings and 1 Jan 1900 for dates. Each value goes
        /// through a setter, so a DBNull Seqno gives 0, equal to the default, and skips
        /// MarkUpdated. A DBNull User_Name gives null, which differs from the empty default, and
        /// calls it. ChangeType converts compatible values, e.g. a long 5 becomes int 5, and throws
        /// when a value can't be converted or overflows the target type. Any cne other than the two
        /// handled returns a new object with defaults.
        /// </summary>
        public static BaseLeaveMessage Dr2Obj(DataRow dr, ColumnNameEnum cne)
        {            
            if (null == dr)
            {
                throw new ArgumentNullException("dr");
            }

            BaseLeaveMessage bean = new BaseLeaveMessage();
            if (ColumnNameEnum.DBName == cne)
            {
                bean.Seqno = (dr["Seqno"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Seqno"], typeof(int)));
                bean.UserName = (dr["User_Name"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["User_Name"], typeof(String)));
                bean.UserEmail = (dr["User_Email"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["User_Email"], typeof(String)));
                bean.Tel = (dr["Tel"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["Tel"], typeof(String)));
                bean.Content = (dr["Content"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["Content"], typeof(String)));
                bean.IsView = (dr["Is_View"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Is_View"], typeof(int)));
                bean.MyOpinion = (dr["My_Opinion"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["My_Opinion"], typeof(String)));
                bean.CreateDate = (dr["Create_Date"] == System.Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)System.Convert.ChangeType(dr["Create_Date"], typeof(DateTime)));
                bean.LasteUpdateDate = (dr["Laste_Update_Date"] == System.Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)System.Convert.ChangeType(dr["Laste_Update_Date"], typeof(DateTime)));
                bean.SendTo = (dr["Send_To"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["Send_To"], typeof(String)));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                bean.Seqno = (dr["Seqno"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Seqno"], typeof(int)));
                bean.UserName = (dr["UserName"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["UserName"], typeof(String)));
                bean.UserEmail = (dr["UserEmail"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["UserEmail"], typeof(String)));
                bean.Tel = (dr["Tel"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["Tel"], typeof(String)));
                bean.Content = (dr["Content"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["Content"], typeof(String)));
                bean.IsView = (dr["IsView"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["IsView"], typeof(int)));
                bean.MyOpinion = (dr["MyOpinion"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["MyOpinion"], typeof(String)));
                bean.CreateDate = (dr["CreateDate"] == System.Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)System.Convert.ChangeType(dr["CreateDate"], typeof(DateTime)));
                bean.LasteUpdateDate = (dr["LasteUpdateDate"] == System.Convert.DBNull ? new DateTime(1900,1,1) : (DateTime)System.Convert.ChangeType(dr["LasteUpdateDate"], typeof(DateTime)));
                bean.SendTo = (dr["SendTo"] == System.Convert.DBNull ? null : (String)System.Convert.ChangeType(dr["SendTo"], typeof(String)));
            }
            return bean;
        }

        public static BaseLeaveMessage Dr2Obj(DataRow dr)
        {
            // Defaults to DBName, unlike the other one-argument helpers here, which default to
            // PropertyName.
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }
       
        /// <summary>
        /// Returns a new ArrayList with one object per row in table order. An empty table gives an
        /// empty list, never null.
        /// </summary>
        public static System.Collections.IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
        {            
            if (null == dt)
            {
                throw new System.ArgumentNullException("dt");
            }

            System.Collections.ArrayList ret = new System.Collections.ArrayList();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                ret.Add(Dr2Obj(dr, cne));
            }
            return ret;
        }

        public static System.Collections.IList Dt2Objs(DataTable dt)
        {
            return Dt2Objs(dt, ColumnNameEnum.PropertyName);
        }
                
        /// <summary>
        /// The foreach casts each element to BaseLeaveMessage, so an element of another type throws
        /// InvalidCastException, and a null element fails at FillDataRow. Rows added before the
        /// failure stay in the table. An empty list adds nothing.
        /// </summary>
        public static void FillDataTable(DataTable dt, System.Collections.IList objs, ColumnNameEnum cne)
        {         
            if (null == dt)
            {
                throw new System.ArgumentNullException("dt");
            }
            if (null == objs)
            {
                throw new System.ArgumentNullException("objs");
            }

            foreach (BaseLeaveMessage o in objs)
            {
                // Each row is filled before Rows.Add, so it enters the table complete. It takes
                // dt's schema, which must match cne.
                DataRow dr = dt.NewRow();
                o.FillDataRow(dr, cne);
                dt.Rows.Add(dr);
            }
        }

        public static void FillDataTable(DataTable dt, System.Collections.IList objs)
        {
            FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
        }

        public override void CancelEdit()
        {
            // Does nothing when there is no snapshot. Values go back through the setters, so each
            // field that differs calls MarkUpdated. Dates return with their fractional seconds.
            BaseLeaveMessage dst = OldValue as BaseLeaveMessage;
            if (dst != null)
            {                
                Seqno = dst.Seqno;
                UserName = dst.UserName;
                UserEmail = dst.UserEmail;
                Tel = dst.Tel;
                Content = dst.Content;
                IsView = dst.IsView;
                MyOpinion = dst.MyOpinion;
                // Restores the raw fields, not the truncating getters.
                CreateDate = dst.m_CreateDate;
                LasteUpdateDate = dst.m_LasteUpdateDate;
                SendTo = dst.SendTo;
                // Clearing the snapshot last means a second call finds no snapshot and does
                // nothing.
                OldValue = null;
            }            
        }

        /// <summary>
        /// Builds a new Key from the current Seqno on each call, so later changes to Seqno don't
        /// reach a Key already returned.
        /// </summary>
        public Key GetKey()
        {
            return new Key(Seqno);
        }

        /// <summary>
        /// Wraps only Seqno. It does not override Equals or GetHashCode, so two Key instances
        /// compare by reference.
        /// </summary>
        public sealed class Key
        {
            private int m_Seqno;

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

            public Key(int pSeqno)
            {
                this.m_Seqno = pSeqno;
            }
        }
    }
}
