/*
 * Maps one record between three forms: a change-tracked object, a DataRow keyed by database column
 * names, and a DataRow keyed by property names. Dr2Obj reads a row into a new instance,
 * FillDataRow writes an instance back into a row, and Dt2Objs and FillDataTable apply those two
 * methods to every row of a table or every item of a list. CreateDataTable builds a table whose
 * columns match what FillDataRow writes for the same ColumnNameEnum. Each property setter reports
 * real changes through MarkUpdated, and CancelEdit restores the values held in OldValue.
 */
using System;
using System.Collections;
using System.Data;
using RaltaVio.FrameWork;

namespace RaltaVio.Model.Bus
{
	/**
	 * 表对应的实体类定义
	 **/
	[Serializable]
	public class LeaveMsgMgnt : BaseModel
	{
		public override bool Equals(object obj)
		{
			// The type test accepts subclasses as well, so a derived instance with equal fields
			// compares equal.
			if (obj == null || !(obj is LeaveMsgMgnt))
				return false;

			if (obj == this)
				return true;

			// Compares this object's stored fields with the other object's property getters; the
			// dates are compared field to field.
			LeaveMsgMgnt _other = (LeaveMsgMgnt)obj;			
			// string.Equals treats two nulls as equal but null and empty as different, so a row
			// read with DBNull text (stored as null) does not equal a fresh instance whose text
			// fields start empty.
			if(!m_MsgId.Equals(_other.MsgId))
					return false;
			if(!string.Equals(m_KeyType, _other.KeyType))
					return false;
			if(!string.Equals(m_KeyValue, _other.KeyValue))
					return false;
			if(!string.Equals(m_MsgContent, _other.MsgContent))
					return false;
			if(!string.Equals(m_MsgTitle, _other.MsgTitle))
					return false;
			if(!string.Equals(m_Ip, _other.Ip))
					return false;
			if(!m_Status.Equals(_other.Status))
					return false;
			if(!m_ParentId.Equals(_other.ParentId))
					return false;
			if(!m_Rating.Equals(_other.Rating))
					return false;
			if(!m_CreateDate.Equals(_other.m_CreateDate))
					return false;
			if(!string.Equals(m_CreateBy, _other.CreateBy))
					return false;
			if(!m_LastUpdateDate.Equals(_other.m_LastUpdateDate))
					return false;
			if(!string.Equals(m_LastUpdateBy, _other.LastUpdateBy))
					return false;
			if(!string.Equals(m_ReceiverId, _other.ReceiverId))
					return false;
			if(!m_IsViewed.Equals(_other.IsViewed))
					return false;
			if(!m_Havenews.Equals(_other.Havenews))
					return false;
			if(!m_Mainid.Equals(_other.Mainid))
					return false;
			return true;
		}

		/// <summary>
		/// Works from the raw fields rather than the getters, so the stored dates keep their
		/// fractional seconds.
		/// </summary>
		public override int GetHashCode()
		{
			int _hc=0;
			// Each step shifts the running value left 8 bits and then XORs in the next field's
			// hash. Across 32 bits, a field's hash leaves the result once it has been shifted four
			// times, so only ReceiverId (low 8 bits), IsViewed, Havenews and Mainid can still
			// affect the value returned.
			_hc <<= 8;
			if(m_MsgId!=null)
			{
				_hc^=m_MsgId.GetHashCode();
			}
			_hc <<= 8;
			if(m_KeyType!=null)
			{
				_hc^=m_KeyType.GetHashCode();
			}
			_hc <<= 8;
			if(m_KeyValue!=null)
			{
				_hc^=m_KeyValue.GetHashCode();
			}
			_hc <<= 8;
			if(m_MsgContent!=null)
			{
				_hc^=m_MsgContent.GetHashCode();
			}
			_hc <<= 8;
			if(m_MsgTitle!=null)
			{
				_hc^=m_MsgTitle.GetHashCode();
			}
			_hc <<= 8;
			if(m_Ip!=null)
			{
				_hc^=m_Ip.GetHashCode();
			}
			_hc <<= 8;
			// The int and DateTime fields are value types, so for them this null test always
			// passes and their hash is always mixed in.
			if(m_Status!=null)
			{
				_hc^=m_Status.GetHashCode();
			}
			_hc <<= 8;
			if(m_ParentId!=null)
			{
				_hc^=m_ParentId.GetHashCode();
			}
			_hc <<= 8;
			if(m_Rating!=null)
			{
				_hc^=m_Rating.GetHashCode();
			}
			_hc <<= 8;
			if(m_CreateDate!=null)
			{
				_hc^=m_CreateDate.GetHashCode();
			}
			_hc <<= 8;
			if(m_CreateBy!=null)
			{
				_hc^=m_CreateBy.GetHashCode();
			}
			_hc <<= 8;
			if(m_LastUpdateDate!=null)
			{
				_hc^=m_LastUpdateDate.GetHashCode();
			}
			_hc <<= 8;
			if(m_LastUpdateBy!=null)
			{
				_hc^=m_LastUpdateBy.GetHashCode();
			}
			_hc <<= 8;
			if(m_ReceiverId!=null)
			{
				_hc^=m_ReceiverId.GetHashCode();
			}
			_hc <<= 8;
			if(m_IsViewed!=null)
			{
				_hc^=m_IsViewed.GetHashCode();
			}
			_hc <<= 8;
			if(m_Havenews!=null)
			{
				_hc^=m_Havenews.GetHashCode();
			}
			_hc <<= 8;
			if(m_Mainid!=null)
			{
				_hc^=m_Mainid.GetHashCode();
			}
			return _hc;
		}


        #region 私有变量
        
		/// <summary>
		/// Defaults match what Dr2Obj substitutes for DBNull numbers and dates, but the text fields
		/// start empty, while Dr2Obj stores null for DBNull text.
		/// </summary>
		private int m_MsgId = 0;		
		private string m_KeyType = string.Empty;		
		private string m_KeyValue = string.Empty;		
		private string m_MsgContent = string.Empty;		
		private string m_MsgTitle = string.Empty;		
		private string m_Ip = string.Empty;		
		private int m_Status = 0;		
		private int m_ParentId = 0;		
		private int m_Rating = 0;		
		/// <summary>
		/// 1900-01-01 serves as the "no date" value, both here and in Dr2Obj when a date column
		/// holds DBNull.
		/// </summary>
		private DateTime m_CreateDate = new DateTime( 1900,1,1 );
		private string m_CreateBy = string.Empty;		
		private DateTime m_LastUpdateDate = new DateTime( 1900,1,1 );
		private string m_LastUpdateBy = string.Empty;		
		private string m_ReceiverId = string.Empty;		
		private int m_IsViewed = 0;		
		private int m_Havenews = 0;		
		private int m_Mainid = 0;		

		#endregion


        #region 构造方法

        /// <summary>
        /// Every new instance, including those built by Dr2Obj, starts marked as new before any
        /// property is set.
        /// </summary>
        public LeaveMsgMgnt()
		{
			// 标记为新添加状态
			base.MarkNew();
		}

		#endregion

		#region 属性
        /// <summary>
        /// Returns null when OldValue is unset or holds some other type.
        /// </summary>
        public LeaveMsgMgnt GetOldValue()
        {
            return OldValue as LeaveMsgMgnt;
        }

		#region MsgId 	
		public int MsgId
		{
			get { return m_MsgId; }
			set
			{
				// MarkUpdated runs only when the value actually changes; setting the same value
				// again leaves the change state as it is.
				if ((m_MsgId == null) || (m_MsgId.Equals(value)==false))
				{
					m_MsgId = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region KeyType 	
		public string KeyType
		{
			get { return m_KeyType; }
			set
			{
				// For text the setter also fires when the current value is null; setting null over
				// a non-null value fires too, since Equals(null) is false.
				if ((m_KeyType == null) || (m_KeyType.Equals(value)==false))
				{
					m_KeyType = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region KeyValue 	
		public string KeyValue
		{
			get { return m_KeyValue; }
			set
			{
				if ((m_KeyValue == null) || (m_KeyValue.Equals(value)==false))
				{
					m_KeyValue = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region MsgContent 	
		public string MsgContent
		{
			get { return m_MsgContent; }
			set
			{
				if ((m_MsgContent == null) || (m_MsgContent.Equals(value)==false))
				{
					m_MsgContent = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region MsgTitle 	
		public string MsgTitle
		{
			get { return m_MsgTitle; }
			set
			{
				if ((m_MsgTitle == null) || (m_MsgTitle.Equals(value)==false))
				{
					m_MsgTitle = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region Ip 	
		public string Ip
		{
			get { return m_Ip; }
			set
			{
				if ((m_Ip == null) || (m_Ip.Equals(value)==false))
				{
					m_Ip = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region Status 	
		public int Status
		{
			get { return m_Status; }
			set
			{
				if ((m_Status == null) || (m_Status.Equals(value)==false))
				{
					m_Status = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region ParentId 	
		public int ParentId
		{
			get { return m_ParentId; }
			set
			{
				if ((m_ParentId == null) || (m_ParentId.Equals(value)==false))
				{
					m_ParentId = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region Rating 	
		public int Rating
		{
			get { return m_Rating; }
			set
			{
				if ((m_Rating == null) || (m_Rating.Equals(value)==false))
				{
					m_Rating = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region CreateDate 	
		public DateTime CreateDate
		{
			// Formats to whole seconds and parses the text back, which drops fractional seconds: a
			// stored 10:15:30.750 is returned as 10:15:30. Parsing uses the current culture, and
			// the result's Kind is Unspecified.
			get { return System.DateTime.Parse(m_CreateDate.ToString("yyyy-MM-dd HH:mm:ss")); }
			set
			{
				// The raw field is compared, not the truncated getter value, so a value that
				// differs only in milliseconds still counts as a change.
				if ((m_CreateDate == null) || (m_CreateDate.Equals(value)==false))
				{
					m_CreateDate = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region CreateBy 	
		public string CreateBy
		{
			get { return m_CreateBy; }
			set
			{
				if ((m_CreateBy == null) || (m_CreateBy.Equals(value)==false))
				{
					m_CreateBy = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region LastUpdateDate 	
		public DateTime LastUpdateDate
		{
			// Truncated to whole seconds exactly as CreateDate is; Equals and CancelEdit read the
			// field directly and keep the full precision.
			get { return System.DateTime.Parse(m_LastUpdateDate.ToString("yyyy-MM-dd HH:mm:ss")); }
			set
			{
				if ((m_LastUpdateDate == null) || (m_LastUpdateDate.Equals(value)==false))
				{
					m_LastUpdateDate = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region LastUpdateBy 	
		public string LastUpdateBy
		{
			get { return m_LastUpdateBy; }
			set
			{
				if ((m_LastUpdateBy == null) || (m_LastUpdateBy.Equals(value)==false))
				{
					m_LastUpdateBy = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region ReceiverId 	
		public string ReceiverId
		{
			get { return m_ReceiverId; }
			set
			{
				if ((m_ReceiverId == null) || (m_ReceiverId.Equals(value)==false))
				{
					m_ReceiverId = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region IsViewed 	
		public int IsViewed
		{
			get { return m_IsViewed; }
			set
			{
				if ((m_IsViewed == null) || (m_IsViewed.Equals(value)==false))
				{
					m_IsViewed = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region Havenews 	
		public int Havenews
		{
			get { return m_Havenews; }
			set
			{
				if ((m_Havenews == null) || (m_Havenews.Equals(value)==false))
				{
					m_Havenews = value;
					MarkUpdated();
				}
			}
		}

		#endregion

		#region Mainid 	
		public int Mainid
		{
			get { return m_Mainid; }
			set
			{
				if ((m_Mainid == null) || (m_Mainid.Equals(value)==false))
				{
					m_Mainid = value;
					MarkUpdated();
				}
			}
		}
		#endregion
		#endregion

		#region static 函数
		
		/// <summary>
		/// Column names and types are the ones FillDataRow writes and Dr2Obj reads for the same
		/// cne. If cne is neither DBName nor PropertyName, the table is returned with no columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable _dt=new DataTable(tableName);
			if(cne==ColumnNameEnum.DBName)
			{
				_dt.Columns.Add(new DataColumn("Msg_ID",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Key_Type",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Key_Value",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Msg_Content",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Msg_Title",typeof(string) ));
				_dt.Columns.Add(new DataColumn("IP",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Status",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Parent_ID",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Rating",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Create_Date",typeof(DateTime) ));
				_dt.Columns.Add(new DataColumn("Create_By",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Last_update_Date",typeof(DateTime) ));
				_dt.Columns.Add(new DataColumn("Last_update_By",typeof(string) ));
				_dt.Columns.Add(new DataColumn("receiver_id",typeof(string) ));
				_dt.Columns.Add(new DataColumn("is_viewed",typeof(int) ));
				_dt.Columns.Add(new DataColumn("HaveNews",typeof(int) ));
				_dt.Columns.Add(new DataColumn("MainId",typeof(int) ));
			}
			else if(cne==ColumnNameEnum.PropertyName)
			{
				_dt.Columns.Add(new DataColumn("MsgId",typeof(int) ));
				_dt.Columns.Add(new DataColumn("KeyType",typeof(string) ));
				_dt.Columns.Add(new DataColumn("KeyValue",typeof(string) ));
				_dt.Columns.Add(new DataColumn("MsgContent",typeof(string) ));
				_dt.Columns.Add(new DataColumn("MsgTitle",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Ip",typeof(string) ));
				_dt.Columns.Add(new DataColumn("Status",typeof(int) ));
				_dt.Columns.Add(new DataColumn("ParentId",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Rating",typeof(int) ));
				_dt.Columns.Add(new DataColumn("CreateDate",typeof(DateTime) ));
				_dt.Columns.Add(new DataColumn("CreateBy",typeof(string) ));
				_dt.Columns.Add(new DataColumn("LastUpdateDate",typeof(DateTime) ));
				_dt.Columns.Add(new DataColumn("LastUpdateBy",typeof(string) ));
				_dt.Columns.Add(new DataColumn("ReceiverId",typeof(string) ));
				_dt.Columns.Add(new DataColumn("IsViewed",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Havenews",typeof(int) ));
				_dt.Columns.Add(new DataColumn("Mainid",typeof(int) ));
			}
			return _dt;
		}

		/// <summary>
		/// Passes a null table name to the DataTable constructor.
		/// </summary>
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			return CreateDataTable(null, cne);
		}

		/// <summary>
		/// Defaults to property-name columns, the same default as FillDataRow, Dt2Objs and
		/// FillDataTable.
		/// </summary>
		public static DataTable CreateDataTable()
		{
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// The row must already have the columns named for cne, for example from CreateDataTable
		/// with the same cne, or the indexer throws. Dates are written through the getters, so they
		/// reach the row truncated to whole seconds. If cne is neither value, nothing is written.
		/// </summary>
		public void FillDataRow(DataRow dr, ColumnNameEnum cne)
		{
			if(dr==null)
				throw new ArgumentNullException("dr");

			if(ColumnNameEnum.DBName==cne)
			{
				dr["Msg_ID"]=MsgId;
				dr["Key_Type"]=KeyType;
				dr["Key_Value"]=KeyValue;
				dr["Msg_Content"]=MsgContent;
				dr["Msg_Title"]=MsgTitle;
				dr["IP"]=Ip;
				dr["Status"]=Status;
				dr["Parent_ID"]=ParentId;
				dr["Rating"]=Rating;
				dr["Create_Date"]=CreateDate;
				dr["Create_By"]=CreateBy;
				dr["Last_update_Date"]=LastUpdateDate;
				dr["Last_update_By"]=LastUpdateBy;
				dr["receiver_id"]=ReceiverId;
				dr["is_viewed"]=IsViewed;
				dr["HaveNews"]=Havenews;
				dr["MainId"]=Mainid;
			}
			else if(ColumnNameEnum.PropertyName==cne)
			{
				dr["MsgId"]=MsgId;
				dr["KeyType"]=KeyType;
				dr["KeyValue"]=KeyValue;
				dr["MsgContent"]=MsgContent;
				dr["MsgTitle"]=MsgTitle;
				dr["Ip"]=Ip;
				dr["Status"]=Status;
				dr["ParentId"]=ParentId;
				dr["Rating"]=Rating;
				dr["CreateDate"]=CreateDate;
				dr["CreateBy"]=CreateBy;
				dr["LastUpdateDate"]=LastUpdateDate;
				dr["LastUpdateBy"]=LastUpdateBy;
				dr["ReceiverId"]=ReceiverId;
				dr["IsViewed"]=IsViewed;
				dr["Havenews"]=Havenews;
				dr["Mainid"]=Mainid;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Builds a new instance, already marked new, and assigns each column through its setter,
		/// so any value that differs from the field default also calls MarkUpdated. DBNull becomes
		/// 0 for numbers, null for text and 1900-01-01 for dates. Convert.ChangeType converts
		/// compatible column types, such as a long column, and throws if it cannot. If cne is
		/// neither value, the fresh instance is returned unchanged.
		/// </summary>
		public static LeaveMsgMgnt Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
			if(dr==null)
				throw new ArgumentNullException("dr");

			LeaveMsgMgnt _obj=new LeaveMsgMgnt();

			if(ColumnNameEnum.DBName==cne)
			{
				_obj.MsgId=dr["Msg_ID"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Msg_ID"], typeof(int));
				_obj.KeyType=dr["Key_Type"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Key_Type"], typeof(string));
				_obj.KeyValue=dr["Key_Value"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Key_Value"], typeof(string));
				_obj.MsgContent=dr["Msg_Content"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Msg_Content"], typeof(string));
				_obj.MsgTitle=dr["Msg_Title"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Msg_Title"], typeof(string));
				_obj.Ip=dr["IP"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["IP"], typeof(string));
				_obj.Status=dr["Status"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Status"], typeof(int));
				_obj.ParentId=dr["Parent_ID"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Parent_ID"], typeof(int));
				_obj.Rating=dr["Rating"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Rating"], typeof(int));
				// The DBNull date equals the field's default, so the setter finds no change and
				// does not call MarkUpdated for it.
				_obj.CreateDate=dr["Create_Date"]==Convert.DBNull?DateTime.Parse("1900-01-01"):(DateTime)Convert.ChangeType(dr["Create_Date"], typeof(DateTime));
				_obj.CreateBy=dr["Create_By"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Create_By"], typeof(string));
				_obj.LastUpdateDate=dr["Last_update_Date"]==Convert.DBNull?DateTime.Parse("1900-01-01"):(DateTime)Convert.ChangeType(dr["Last_update_Date"], typeof(DateTime));
				_obj.LastUpdateBy=dr["Last_update_By"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Last_update_By"], typeof(string));
				_obj.ReceiverId=dr["receiver_id"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["receiver_id"], typeof(string));
				_obj.IsViewed=dr["is_viewed"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["is_viewed"], typeof(int));
				_obj.Havenews=dr["HaveNews"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["HaveNews"], typeof(int));
				_obj.Mainid=dr["MainId"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["MainId"], typeof(int));
			}
			else if(ColumnNameEnum.PropertyName==cne)
			{
				_obj.MsgId=dr["MsgId"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["MsgId"], typeof(int));
				_obj.KeyType=dr["KeyType"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["KeyType"], typeof(string));
				_obj.KeyValue=dr["KeyValue"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["KeyValue"], typeof(string));
				_obj.MsgContent=dr["MsgContent"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["MsgContent"], typeof(string));
				_obj.MsgTitle=dr["MsgTitle"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["MsgTitle"], typeof(string));
				_obj.Ip=dr["Ip"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["Ip"], typeof(string));
				_obj.Status=dr["Status"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Status"], typeof(int));
				_obj.ParentId=dr["ParentId"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["ParentId"], typeof(int));
				_obj.Rating=dr["Rating"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Rating"], typeof(int));
				_obj.CreateDate=dr["CreateDate"]==Convert.DBNull?DateTime.Parse("1900-01-01"):(DateTime)Convert.ChangeType(dr["CreateDate"], typeof(DateTime));
				_obj.CreateBy=dr["CreateBy"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["CreateBy"], typeof(string));
				_obj.LastUpdateDate=dr["LastUpdateDate"]==Convert.DBNull?DateTime.Parse("1900-01-01"):(DateTime)Convert.ChangeType(dr["LastUpdateDate"], typeof(DateTime));
				_obj.LastUpdateBy=dr["LastUpdateBy"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["LastUpdateBy"], typeof(string));
				_obj.ReceiverId=dr["ReceiverId"]==Convert.DBNull?null:(string)Convert.ChangeType(dr["ReceiverId"], typeof(string));
				_obj.IsViewed=dr["IsViewed"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["IsViewed"], typeof(int));
				_obj.Havenews=dr["Havenews"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Havenews"], typeof(int));
				_obj.Mainid=dr["Mainid"]==Convert.DBNull?0:(int)Convert.ChangeType(dr["Mainid"], typeof(int));
			}
			return _obj;
		}

		/// <summary>
		/// Unlike the other single-argument overloads, this one assumes database column names.
		/// </summary>
		public static LeaveMsgMgnt Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}

		/// <summary>
		/// Items come out in the table's row order; every row goes through Dr2Obj, so a column
		/// missing for cne throws partway through and nothing is returned.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if(dt==null)
				throw new ArgumentNullException("dt");

			ArrayList _objs=new ArrayList();
			foreach(DataRow _dr in dt.Rows)
			{
				_objs.Add(Dr2Obj(_dr, cne));
			}
			return _objs;
		}

		/// <summary>
		/// Defaults to property-name columns, which differs from the single-argument Dr2Obj.
		/// </summary>
		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// The foreach casts each list item to LeaveMsgMgnt, so an item of another type throws
		/// InvalidCastException. Rows added before that point stay in the table.
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs, ColumnNameEnum cne)
		{
			if(dt==null)
				throw new ArgumentNullException("dt");
			if(objs==null)
				throw new ArgumentNullException("objs");

			foreach(LeaveMsgMgnt _obj in objs)
			{
				// NewRow gives a detached row with the table's columns; it only becomes part of
				// the table once Rows.Add is called after it is filled.
				DataRow _dr=dt.NewRow();
				_obj.FillDataRow(_dr, cne);
				dt.Rows.Add(_dr);
			}
		}

		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
		}
		#endregion

		#region 函数
		/// <summary>
		/// Does nothing unless OldValue holds a LeaveMsgMgnt. Values go back through the setters,
		/// so each one that differs from the current value calls MarkUpdated again.
		/// </summary>
		public override void CancelEdit()
		{
			LeaveMsgMgnt _old=OldValue as LeaveMsgMgnt;
			if (_old != null)
			{
				MsgId= _old.MsgId;
				KeyType= _old.KeyType;
				KeyValue= _old.KeyValue;
				MsgContent= _old.MsgContent;
				MsgTitle= _old.MsgTitle;
				Ip= _old.Ip;
				Status= _old.Status;
				ParentId= _old.ParentId;
				Rating= _old.Rating;
				// The old object's raw date fields are read instead of its getters, so the
				// restored dates keep their fractional seconds.
				CreateDate= _old.m_CreateDate;
				CreateBy= _old.CreateBy;
				LastUpdateDate= _old.m_LastUpdateDate;
				LastUpdateBy= _old.LastUpdateBy;
				ReceiverId= _old.ReceiverId;
				IsViewed= _old.IsViewed;
				Havenews= _old.Havenews;
				Mainid= _old.Mainid;
				// Clearing OldValue means a second CancelEdit call does nothing until OldValue is
				// set again.
				OldValue = null;
			}
		}
		#endregion

		#region Key
        /// <summary>
        /// The key copies MsgId at the time of the call; later changes to this instance do not
        /// change a key that was already returned.
        /// </summary>
        public LeaveMsgMgnt.Key GetKey()
        {
            return new LeaveMsgMgnt.Key(MsgId);
        }

        /// <summary>
        /// Carries only the MsgId, the one value GetKey takes from the entity.
        /// </summary>
        public sealed class Key
        {
			
			private int m_MsgId;

            public int MsgId
            {
                get { return m_MsgId; }
                set { m_MsgId = value; }
            }

            
            public Key(int pMsgId)
            {
                m_MsgId = pMsgId;
            }
        }
        #endregion
	}
}
