/*
 * Holds one five-field record as a change-tracked model and copies it to and from DataTable rows.
 * Each property setter writes its field and calls MarkUpdated when the value differs. CancelEdit
 * restores the fields from the OldValue snapshot through those setters. Every table and row method
 * takes a ColumnNameEnum choosing underscore-style database column names or property names, so one
 * table must be built, filled and read with the same choice. Equals compares all five fields.
 */
using System;
using System.Data;
using System.Collections;
using RaltaVio.FrameWork;

namespace RaltaVio.Model.OnlineService
{
	[Serializable()]
	public class BaseChatToolsStyle : BaseModel
	{
#region Constructors
		/// <summary>
		/// Marks the object new through the base class; Dr2Obj also starts from this state before
		/// assigning the row values.
		/// </summary>
		public BaseChatToolsStyle()
		{
			MarkNew();
		}
#endregion

#region Generate Code

        #region Properties

        /// <summary>
        /// Returns the base class snapshot typed as this class, or null when there is none or it
        /// has another type.
        /// </summary>
        public BaseChatToolsStyle GetOldValue()
        {
            return OldValue as BaseChatToolsStyle;
        }

		private int m_BaseChatToolsStyleId = 0;
		/// <summary>
		/// Every property below skips the write and MarkUpdated when given its stored value, while
		/// for strings a stored null always counts as a change.
		/// </summary>
		public int BaseChatToolsStyleId
		{
            set
            {
                if (m_BaseChatToolsStyleId == null || !m_BaseChatToolsStyleId.Equals(value))
                {
                    m_BaseChatToolsStyleId = value;
                    MarkUpdated();
                }
            }
			get{return m_BaseChatToolsStyleId;}
		}

		/// <summary>
		/// Starts empty, but Dr2Obj assigns null for a DBNull column, so this and the other string
		/// properties can be null.
		/// </summary>
		private string m_ChatStyleCode = string.Empty;
		public string ChatStyleCode
		{
            set
            {
                if (m_ChatStyleCode == null || !m_ChatStyleCode.Equals(value))
                {
                    m_ChatStyleCode = value;
                    MarkUpdated();
                }
            }
			get{return m_ChatStyleCode;}
		}

		private string m_ChatStyleSrc = string.Empty;
		public string ChatStyleSrc
		{
            set
            {
                if (m_ChatStyleSrc == null || !m_ChatStyleSrc.Equals(value))
                {
                    m_ChatStyleSrc = value;
                    MarkUpdated();
                }
            }
			get{return m_ChatStyleSrc;}
		}

		private string m_ChatToolCode = string.Empty;
		public string ChatToolCode
		{
            set
            {
                if (m_ChatToolCode == null || !m_ChatToolCode.Equals(value))
                {
                    m_ChatToolCode = value;
                    MarkUpdated();
                }
            }
			get{return m_ChatToolCode;}
		}

		private string m_ChatStyleName = string.Empty;
		public string ChatStyleName
		{
            set
            {
                if (m_ChatStyleName == null || !m_ChatStyleName.Equals(value))
                {
                    m_ChatStyleName = value;
                    MarkUpdated();
                }
            }
			get{return m_ChatStyleName;}
		}

        #endregion Properties

        #region Methods

		/// <summary>
		/// Builds an empty table with one column per property, named as database columns or as
		/// properties; for any other ColumnNameEnum value it has no columns. These names must match
		/// FillDataRow and Dr2Obj for the same choice.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName);
            if (ColumnNameEnum.DBName == cne)
            {
                dt.Columns.Add(new DataColumn("Base_Chat_Tools_Style_ID", typeof(int)));
                dt.Columns.Add(new DataColumn("Chat_Style_Code", typeof(string)));
                dt.Columns.Add(new DataColumn("Chat_Style_Src", typeof(string)));
                dt.Columns.Add(new DataColumn("Chat_Tool_CODE", typeof(string)));
                dt.Columns.Add(new DataColumn("Chat_Style_Name", typeof(string)));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                dt.Columns.Add(new DataColumn("BaseChatToolsStyleId", typeof(int)));
                dt.Columns.Add(new DataColumn("ChatStyleCode", typeof(string)));
                dt.Columns.Add(new DataColumn("ChatStyleSrc", typeof(string)));
                dt.Columns.Add(new DataColumn("ChatToolCode", typeof(string)));
                dt.Columns.Add(new DataColumn("ChatStyleName", typeof(string)));
            }
			return dt;
		}

        public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
            return CreateDataTable(null, cne);
        }

        /// <summary>
        /// Defaults to property-name columns, like the one-argument FillDataRow, Dt2Objs and
        /// FillDataTable overloads.
        /// </summary>
        public static DataTable CreateDataTable()
        {
            return CreateDataTable(ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Writes each property into its column; a table lacking any column of the chosen scheme
        /// makes the DataRow indexer throw, and any other naming value leaves the row unchanged.
        /// </summary>
        public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }

            if (ColumnNameEnum.DBName == cne)
            {
                dr["Base_Chat_Tools_Style_ID"] = this.BaseChatToolsStyleId;
                dr["Chat_Style_Code"] = this.ChatStyleCode;
                dr["Chat_Style_Src"] = this.ChatStyleSrc;
                dr["Chat_Tool_CODE"] = this.ChatToolCode;
                dr["Chat_Style_Name"] = this.ChatStyleName;
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                dr["BaseChatToolsStyleId"] = this.BaseChatToolsStyleId;
                dr["ChatStyleCode"] = this.ChatStyleCode;
                dr["ChatStyleSrc"] = this.ChatStyleSrc;
                dr["ChatToolCode"] = this.ChatToolCode;
                dr["ChatStyleName"] = this.ChatStyleName;
            }
        }

        public void FillDataRow(DataRow dr)
        {
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }

		/// <summary>
		/// A DBNull column becomes 0 for the id and null for strings; other values go through
		/// Convert.ChangeType, so the string "7" in the id column becomes 7, and one that cannot
		/// convert throws.
		/// </summary>
		public static BaseChatToolsStyle Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }

			BaseChatToolsStyle o = new BaseChatToolsStyle();			
            if (ColumnNameEnum.DBName == cne)
            {
                o.BaseChatToolsStyleId = dr["Base_Chat_Tools_Style_ID"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Base_Chat_Tools_Style_ID"], typeof(System.Int32));
                o.ChatStyleCode = dr["Chat_Style_Code"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Chat_Style_Code"], typeof(System.String));
                o.ChatStyleSrc = dr["Chat_Style_Src"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Chat_Style_Src"], typeof(System.String));
                o.ChatToolCode = dr["Chat_Tool_CODE"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Chat_Tool_CODE"], typeof(System.String));
                o.ChatStyleName = dr["Chat_Style_Name"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Chat_Style_Name"], typeof(System.String));
            }
            else if (ColumnNameEnum.PropertyName == cne)
            {

                o.BaseChatToolsStyleId = dr["BaseChatToolsStyleId"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["BaseChatToolsStyleId"], typeof(System.Int32));
                o.ChatStyleCode = dr["ChatStyleCode"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ChatStyleCode"], typeof(System.String));
                o.ChatStyleSrc = dr["ChatStyleSrc"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ChatStyleSrc"], typeof(System.String));
                o.ChatToolCode = dr["ChatToolCode"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ChatToolCode"], typeof(System.String));
                o.ChatStyleName = dr["ChatStyleName"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ChatStyleName"], typeof(System.String));
            }

			return o;
		}

        /// <summary>
        /// Defaults to database column names, unlike the other one-argument overloads, so rows from
        /// CreateDataTable() need the PropertyName overload.
        /// </summary>
        public static BaseChatToolsStyle Dr2Obj(DataRow dr)
        {
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

		/// <summary>
		/// Returns one object per row, in table order, in an ArrayList; an empty table gives an
		/// empty list, and a row that fails to convert throws before any list is returned.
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

			// The foreach casts each element, so one of another type throws InvalidCastException
			// after the earlier rows were already added to dt.
			foreach(BaseChatToolsStyle o in objs)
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
		/// Restores each field from the snapshot and then drops it; with no snapshot nothing
		/// happens. Fields that differ from the snapshot call MarkUpdated as they are set back.
		/// </summary>
		public override void CancelEdit()
		{
			BaseChatToolsStyle o = OldValue as BaseChatToolsStyle;
			if (o != null)
			{
				BaseChatToolsStyleId = o.BaseChatToolsStyleId;
				ChatStyleCode = o.ChatStyleCode;
				ChatStyleSrc = o.ChatStyleSrc;
				ChatToolCode = o.ChatToolCode;
				ChatStyleName = o.ChatStyleName;

				// Without the snapshot a repeated CancelEdit does nothing until OldValue is set
				// again.
				OldValue = null;
			}
		}

        /// <summary>
        /// Key has no Equals or GetHashCode override, so two keys for one id compare as different
        /// objects.
        /// </summary>
        public Key GetKey()
        {
            return new Key(BaseChatToolsStyleId);
        }

        #endregion Methods

        #region Override Methods
        /// <summary>
        /// True for this same instance, or for any instance of this class or a subclass with all
        /// five fields equal; strings compare ordinally and two nulls count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is BaseChatToolsStyle))
            {
                return false;
            }

            if (obj == this)
            {
                return true;
            }
            BaseChatToolsStyle co = (BaseChatToolsStyle)obj;
            if (!this.m_BaseChatToolsStyleId.Equals(co.BaseChatToolsStyleId))
            {
                return false;
            }
            
            if (!string.Equals(this.m_ChatStyleCode, co.ChatStyleCode))
            {
                return false;
            }
            
            if (!string.Equals(this.m_ChatStyleSrc, co.ChatStyleSrc))
            {
                return false;
            }
            
            if (!string.Equals(this.m_ChatToolCode, co.ChatToolCode))
            {
                return false;
            }
            
            if (!string.Equals(this.m_ChatStyleName, co.ChatStyleName))
            {
                return false;
            }
            

            return true;        
        }

        /// <summary>
        /// Shifts left 8 bits before XORing in each field's hash. An int shift drops its top 8
        /// bits, so the id hash, shifted four more times, no longer affects the result, and only
        /// the low 8 bits of ChatStyleCode remain. Equal objects still hash alike.
        /// </summary>
        public override int GetHashCode()
        {            
            int result = 0;
            
            result = result << 8;
            if (m_BaseChatToolsStyleId != null)
            {
                result = result ^ m_BaseChatToolsStyleId.GetHashCode();
            }
            
            result = result << 8;
            if (m_ChatStyleCode != null)
            {
                result = result ^ m_ChatStyleCode.GetHashCode();
            }
            
            result = result << 8;
            if (m_ChatStyleSrc != null)
            {
                result = result ^ m_ChatStyleSrc.GetHashCode();
            }
            
            result = result << 8;
            if (m_ChatToolCode != null)
            {
                result = result ^ m_ChatToolCode.GetHashCode();
            }
            
            result = result << 8;
            if (m_ChatStyleName != null)
            {
                result = result ^ m_ChatStyleName.GetHashCode();
            }
            

            return result;
        }

        #endregion Override Methods

        #region Inner Class

        /// <summary>
        /// Carries the id copied by GetKey; setting it later does not affect the model.
        /// </summary>
        public sealed class Key
        {
            private int m_BaseChatToolsStyleId;
            public int BaseChatToolsStyleId
            {
                set { m_BaseChatToolsStyleId = value; }
                get { return m_BaseChatToolsStyleId; }
            }


            public Key(int pBaseChatToolsStyleId)
            {
                this.m_BaseChatToolsStyleId = pBaseChatToolsStyleId;
            }

        }

		#endregion Inner Class

#endregion Generate Code
	}
}
