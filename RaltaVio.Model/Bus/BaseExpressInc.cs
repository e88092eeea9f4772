/*
 * Maps a record of eight fields between a change-tracked object and DataRow and DataTable forms.
 * The constructor calls MarkNew, and each setter calls MarkUpdated only when the value differs, so
 * an object built by Dr2Obj has run both. ColumnNameEnum picks one of two column-name sets: DBName
 * uses underscored names such as Company_Name, and PropertyName uses the property names.
 * CreateDataTable builds an empty table with one set, FillDataRow and FillDataTable write objects
 * into it, and Dr2Obj and Dt2Objs read rows back. The writer and the reader must use the same set.
 */
namespace RaltaVio.Model.Bus
{
	[System.Serializable]
	public class BaseExpressInc : BaseModel {
		/// <summary>
		/// Equal only to another BaseExpressInc whose eight fields all match; strings go through
		/// static string.Equals, so two nulls match. The dates are compared by their raw fields, so
		/// two values that differ only below a second are unequal even though the CreateDate and
		/// LastUpdateDate getters return the same value for both.
		/// </summary>
		public override bool Equals(object obj)
		{
			if( obj == null || !(obj is BaseExpressInc) ) {
				return false;
			}
			if( obj == this ) {
				return true;
			}
			BaseExpressInc cast = (BaseExpressInc) obj;
			if( !m_Seqno.Equals(cast.Seqno) ) return false;
			if( !string.Equals(m_CompanyName, cast.CompanyName) ) return false;
			if( !string.Equals(m_QueryUrl, cast.QueryUrl) ) return false;
			if( !string.Equals(m_Desc, cast.Desc) ) return false;
			if( !m_CreateDate.Equals(cast.m_CreateDate) ) return false;
			if( !string.Equals(m_CreateBy, cast.CreateBy) ) return false;
			if( !m_LastUpdateDate.Equals(cast.m_LastUpdateDate) ) return false;
			if( !string.Equals(m_LastUpdateBy, cast.LastUpdateBy) ) return false;
			return true;
		}
		public override int GetHashCode()
		{
			// Before each field the running value is shifted 8 bits left and the field's hash is
			// XORed in; a null string adds nothing but still takes its shift. It reads the same
			// raw fields as Equals, so equal objects get equal hashes.
			int result = 0;
			result = result << 8;
			if( m_Seqno != null )
			{
				result = result ^ m_Seqno.GetHashCode();
			}
			result = result << 8;
			if( m_CompanyName != null )
			{
				result = result ^ m_CompanyName.GetHashCode();
			}
			result = result << 8;
			if( m_QueryUrl != null )
			{
				result = result ^ m_QueryUrl.GetHashCode();
			}
			result = result << 8;
			if( m_Desc != null )
			{
				result = result ^ m_Desc.GetHashCode();
			}
			result = result << 8;
			if( m_CreateDate != null )
			{
				result = result ^ m_CreateDate.GetHashCode();
			}
			result = result << 8;
			if( m_CreateBy != null )
			{
				result = result ^ m_CreateBy.GetHashCode();
			}
			result = result << 8;
			if( m_LastUpdateDate != null )
			{
				result = result ^ m_LastUpdateDate.GetHashCode();
			}
			result = result << 8;
			if( m_LastUpdateBy != null )
			{
				result = result ^ m_LastUpdateBy.GetHashCode();
			}
			return result ;
		}
		/// <summary>
		/// A new object starts with zero, empty strings and 1900-01-01 for both dates. Dr2Obj
		/// writes the same date for a DBNull column, but writes null rather than an empty string
		/// for DBNull string columns.
		/// </summary>
		private int m_Seqno = 0;
		private string m_CompanyName = string.Empty;
		private string m_QueryUrl = string.Empty;
		private string m_Desc = string.Empty;
		private System.DateTime m_CreateDate = new System.DateTime(1900, 1, 1);
		private string m_CreateBy = string.Empty;
		private System.DateTime m_LastUpdateDate = new System.DateTime(1900, 1, 1);
		private string m_LastUpdateBy = string.Empty;
		public BaseExpressInc()
		{
			// Runs on every construction, including each object that Dr2Obj builds.
			MarkNew();
		}
		public BaseExpressInc GetOldValue()
		{
			// Null when OldValue is unset or holds another type, since the as cast yields null
			// there.
			return OldValue as BaseExpressInc;
		}
		public int Seqno {
			get {
				return m_Seqno;
			}
			set
			{
				// Stores the value and calls MarkUpdated only when the new int differs; assigning
				// the current value changes nothing.
				if( !(m_Seqno != null && m_Seqno.Equals(value)) ) {
					m_Seqno = value;
					MarkUpdated();
				}
			}
		}
		public string CompanyName {
			get {
				return m_CompanyName;
			}
			set
			{
				// When the current value is null the test fails for any input, so even assigning
				// null again stores it and calls MarkUpdated. Otherwise only a value that differs
				// under ordinal, case-sensitive comparison does.
				if( !(m_CompanyName != null && m_CompanyName.Equals(value)) ) {
					m_CompanyName = value;
					MarkUpdated();
				}
			}
		}
		public string QueryUrl {
			get {
				return m_QueryUrl;
			}
			set
			{
				if( !(m_QueryUrl != null && m_QueryUrl.Equals(value)) ) {
					m_QueryUrl = value;
					MarkUpdated();
				}
			}
		}
		public string Desc {
			get {
				return m_Desc;
			}
			set
			{
				if( !(m_Desc != null && m_Desc.Equals(value)) ) {
					m_Desc = value;
					MarkUpdated();
				}
			}
		}
		public System.DateTime CreateDate {
			// The stored value is formatted to whole seconds and parsed back, so fractions are
			// dropped: a field holding 10:15:30.750 reads as 10:15:30. Equals, GetHashCode and
			// CancelEdit use the raw field instead.
			get {
				// Date and Time in ISO format.
				// Date = "yyyy-MM-dd", Time = "HH:mm:ss"
				return System.DateTime.Parse(m_CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
			}
			set
			{
				// Compares against the full stored value, so writing back what the getter returned
				// still counts as a change when the field held fractions. For example, with
				// 10:15:30.750 stored, CreateDate = CreateDate stores 10:15:30 and calls
				// MarkUpdated.
				if( !(m_CreateDate != null && m_CreateDate.Equals(value)) ) {
					m_CreateDate = value;
					MarkUpdated();
				}
			}
		}
		public string CreateBy {
			get {
				return m_CreateBy;
			}
			set
			{
				if( !(m_CreateBy != null && m_CreateBy.Equals(value)) ) {
					m_CreateBy = value;
					MarkUpdated();
				}
			}
		}
		public System.DateTime LastUpdateDate {
			// Uses the same whole-second round trip as CreateDate, so FillDataRow writes this
			// truncated value to the row.
			get {
				// Date and Time in ISO format.
				// Date = "yyyy-MM-dd", Time = "HH:mm:ss"
				return System.DateTime.Parse(m_LastUpdateDate.ToString("yyyy-MM-dd HH:mm:ss"));
			}
			set
			{
				if( !(m_LastUpdateDate != null && m_LastUpdateDate.Equals(value)) ) {
					m_LastUpdateDate = value;
					MarkUpdated();
				}
			}
		}
		public string LastUpdateBy {
			get {
				return m_LastUpdateBy;
			}
			set
			{
				if( !(m_LastUpdateBy != null && m_LastUpdateBy.Equals(value)) ) {
					m_LastUpdateBy = value;
					MarkUpdated();
				}
			}
		}
		/// <summary>
		/// Builds an empty table with eight columns named by cne; a cne other than DBName or
		/// PropertyName gives a table with no columns. Seqno and Desc have the same names in both
		/// sets.
		/// </summary>
		public static System.Data.DataTable CreateDataTable(string tableName, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			System.Data.DataTable result = new System.Data.DataTable(tableName);
			if( cne == RaltaVio.Model.BaseModel.ColumnNameEnum.DBName ) {
				result.Columns.Add(new System.Data.DataColumn("Seqno", typeof(int)));
				result.Columns.Add(new System.Data.DataColumn("Company_Name", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Query_URL", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Desc", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Create_Date", typeof(System.DateTime)));
				result.Columns.Add(new System.Data.DataColumn("Create_By", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Last_update_Date", typeof(System.DateTime)));
				result.Columns.Add(new System.Data.DataColumn("Last_update_By", typeof(string)));
			} else if( cne == RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName ) {
				result.Columns.Add(new System.Data.DataColumn("Seqno", typeof(int)));
				result.Columns.Add(new System.Data.DataColumn("CompanyName", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("QueryUrl", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Desc", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("CreateDate", typeof(System.DateTime)));
				result.Columns.Add(new System.Data.DataColumn("CreateBy", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("LastUpdateDate", typeof(System.DateTime)));
				result.Columns.Add(new System.Data.DataColumn("LastUpdateBy", typeof(string)));
			}
			return result;
		}
		public static System.Data.DataTable CreateDataTable(RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			// Passes a null table name to the DataTable constructor.
			return CreateDataTable( null, cne );
		}
		public static System.Data.DataTable CreateDataTable()
		{
			return CreateDataTable( RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName );
		}
		public void FillDataRow(System.Data.DataRow dr, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			// Throws for a null row. The row must already have the column set for cne, as
			// CreateDataTable makes, or the indexer throws.
			if( dr == null ) {
				throw new System.ArgumentNullException("dr");
			}
			if( RaltaVio.Model.BaseModel.ColumnNameEnum.DBName == cne ) {
				// Values come through the getters, so both dates land in the row truncated to
				// whole seconds.
				dr["Seqno"] = Seqno ;
				dr["Company_Name"] = CompanyName ;
				dr["Query_URL"] = QueryUrl ;
				dr["Desc"] = Desc ;
				dr["Create_Date"] = CreateDate ;
				dr["Create_By"] = CreateBy ;
				dr["Last_update_Date"] = LastUpdateDate ;
				dr["Last_update_By"] = LastUpdateBy ;
			} else if( RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName == cne ) {
				dr["Seqno"] = Seqno ;
				dr["CompanyName"] = CompanyName ;
				dr["QueryUrl"] = QueryUrl ;
				dr["Desc"] = Desc ;
				dr["CreateDate"] = CreateDate ;
				dr["CreateBy"] = CreateBy ;
				dr["LastUpdateDate"] = LastUpdateDate ;
				dr["LastUpdateBy"] = LastUpdateBy ;
			}
		}
		public void FillDataRow(System.Data.DataRow dr)
		{
			FillDataRow(dr, RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName);
		}
		public static BaseExpressInc Dr2Obj(System.Data.DataRow dr, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dr == null ) {
				throw new System.ArgumentNullException("dr");
			}
			// Built through the constructor and setters, so the result has run MarkNew and then
			// MarkUpdated for each field that differs from its default.
			BaseExpressInc result = new BaseExpressInc();
			if( RaltaVio.Model.BaseModel.ColumnNameEnum.DBName == cne ) {
				// DBNull maps to 0 for the int, null for strings and 1900-01-01 for dates. Other
				// values go through Convert.ChangeType, which throws when a value can't become the
				// target type, such as a non-numeric string in Seqno.
				result.Seqno = dr["Seqno"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Seqno"], typeof(int));
				result.CompanyName = dr["Company_Name"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Company_Name"], typeof(string));
				result.QueryUrl = dr["Query_URL"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Query_URL"], typeof(string));
				result.Desc = dr["Desc"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Desc"], typeof(string));
				result.CreateDate = dr["Create_Date"] == System.Convert.DBNull ? new System.DateTime(1900, 1, 1) : (System.DateTime)System.Convert.ChangeType(dr["Create_Date"], typeof(System.DateTime));
				result.CreateBy = dr["Create_By"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Create_By"], typeof(string));
				result.LastUpdateDate = dr["Last_update_Date"] == System.Convert.DBNull ? new System.DateTime(1900, 1, 1) : (System.DateTime)System.Convert.ChangeType(dr["Last_update_Date"], typeof(System.DateTime));
				result.LastUpdateBy = dr["Last_update_By"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Last_update_By"], typeof(string));
			} else if( RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName == cne ) {
				result.Seqno = dr["Seqno"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Seqno"], typeof(int));
				result.CompanyName = dr["CompanyName"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["CompanyName"], typeof(string));
				result.QueryUrl = dr["QueryUrl"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["QueryUrl"], typeof(string));
				result.Desc = dr["Desc"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Desc"], typeof(string));
				result.CreateDate = dr["CreateDate"] == System.Convert.DBNull ? new System.DateTime(1900, 1, 1) : (System.DateTime)System.Convert.ChangeType(dr["CreateDate"], typeof(System.DateTime));
				result.CreateBy = dr["CreateBy"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["CreateBy"], typeof(string));
				result.LastUpdateDate = dr["LastUpdateDate"] == System.Convert.DBNull ? new System.DateTime(1900, 1, 1) : (System.DateTime)System.Convert.ChangeType(dr["LastUpdateDate"], typeof(System.DateTime));
				result.LastUpdateBy = dr["LastUpdateBy"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["LastUpdateBy"], typeof(string));
			}
			return result ;
		}
		public static BaseExpressInc Dr2Obj(System.Data.DataRow dr)
		{
			// The single-row default is DBName, while the other defaulting overloads here use
			// PropertyName; a table from CreateDataTable() therefore needs Dr2Obj(dr,
			// PropertyName).
			return Dr2Obj( dr,RaltaVio.Model.BaseModel.ColumnNameEnum.DBName );
		}
		public static System.Collections.IList Dt2Objs(System.Data.DataTable dt, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dt == null ) {
				throw new System.ArgumentNullException("dt");
			}
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			// Reads rows in table order and makes one object per row. An empty table yields an
			// empty list, and a row that fails to convert stops the loop with its exception.
			foreach(System.Data.DataRow dr in dt.Rows)
			{
				result.Add(Dr2Obj(dr, cne));
			}
			return result ;
		}
		public static System.Collections.IList Dt2Objs(System.Data.DataTable dt)
		{
			return Dt2Objs( dt,RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName );
		}
		public static void FillDataTable(System.Data.DataTable dt, System.Collections.IList objs, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dt == null ) {
				throw new System.ArgumentNullException("dt");
			}
			if( objs == null ) {
				throw new System.ArgumentNullException("objs");
			}
			foreach(object o in objs)
			{
				// Every element must be a BaseExpressInc or the cast throws; rows added before
				// that stay in the table.
				BaseExpressInc obj = (BaseExpressInc) o;
				// NewRow gives a row with dt's schema that isn't in the table until Rows.Add, so
				// it is filled first.
				System.Data.DataRow dr = dt.NewRow();
				obj.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}
		public static void FillDataTable(System.Data.DataTable dt, System.Collections.IList objs)
		{
			FillDataTable(dt, objs, RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName);
		}
		/// <summary>
		/// Every field is copied back through the setters before OldValue is cleared. Dates come
		/// back from the old fields, fractions of a second included. With no OldValue the call
		/// changes nothing.
		/// </summary>
		public override void CancelEdit()
		{
			BaseExpressInc oldValue = this.OldValue as BaseExpressInc;
			if( oldValue != null ) {
				// Each field that differs runs MarkUpdated here, as with any other set.
				this.Seqno = oldValue.Seqno;
				this.CompanyName = oldValue.CompanyName;
				this.QueryUrl = oldValue.QueryUrl;
				this.Desc = oldValue.Desc;
				this.CreateDate = oldValue.m_CreateDate;
				this.CreateBy = oldValue.CreateBy;
				this.LastUpdateDate = oldValue.m_LastUpdateDate;
				this.LastUpdateBy = oldValue.LastUpdateBy;
				// Cleared only after all eight fields are copied, so a second call restores
				// nothing more.
				this.OldValue = null;
			}
		}
		public Key GetKey()
		{
			// The key copies Seqno at call time; later changes to Seqno don't reach a Key already
			// returned.
			return new Key(this.Seqno);
		}
		/// <summary>
		/// Holds only Seqno, the field GetKey uses as the record's identity. Its setter changes
		/// this copy without touching the object.
		/// </summary>
		public sealed class Key {
			private int m_Seqno;
			public int Seqno{
				get { return m_Seqno; }
				set { m_Seqno = value; }
			}
			public Key(int pSeqno){
				m_Seqno = pSeqno;
			}
		}
	}
}
