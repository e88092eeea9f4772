/*
 * Maps a record of eight fields, six strings and two ints, between a change-tracked object and
 * DataRow and DataTable forms. The constructor calls MarkNew, and each setter calls MarkUpdated
 * only for a differing value, so an object from Dr2Obj has run both. ColumnNameEnum picks the
 * column names: DBName uses names such as MsgId, PassWord and IsSend, and PropertyName uses the
 * property spellings; six of the eight names differ only in letter case. CreateDataTable,
 * FillDataRow and FillDataTable write, Dr2Obj and Dt2Objs read, and Key carries Msgid as the
 * identity.
 */
namespace RaltaVio.Model.Bus
{
	[System.Serializable]
	public class Emailsever : BaseModel {
		/// <summary>
		/// Equal only to another Emailsever whose eight fields all match. The two ints compare by
		/// value, and the strings go through static string.Equals, which is ordinal and
		/// case-sensitive and counts two nulls as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if( obj == null || !(obj is Emailsever) ) {
				return false;
			}
			if( obj == this ) {
				return true;
			}
			Emailsever cast = (Emailsever) obj;
			if( !m_Msgid.Equals(cast.Msgid) ) return false;
			if( !string.Equals(m_Code, cast.Code) ) return false;
			if( !string.Equals(m_Emailfrom, cast.Emailfrom) ) return false;
			if( !string.Equals(m_Emailto, cast.Emailto) ) return false;
			if( !string.Equals(m_Password, cast.Password) ) return false;
			if( !m_Issend.Equals(cast.Issend) ) return false;
			if( !string.Equals(m_Smtp, cast.Smtp) ) return false;
			if( !string.Equals(m_Createby, cast.Createby) ) return false;
			return true;
		}
		public override int GetHashCode()
		{
			// Each field's hash is XORed in after an 8-bit left shift of the running value; null
			// strings skip the XOR but not the shift. It reads the same fields as Equals, so equal
			// objects hash alike.
			int result = 0;
			result = result << 8;
			if( m_Msgid != null )
			{
				result = result ^ m_Msgid.GetHashCode();
			}
			result = result << 8;
			if( m_Code != null )
			{
				result = result ^ m_Code.GetHashCode();
			}
			result = result << 8;
			if( m_Emailfrom != null )
			{
				result = result ^ m_Emailfrom.GetHashCode();
			}
			result = result << 8;
			if( m_Emailto != null )
			{
				result = result ^ m_Emailto.GetHashCode();
			}
			result = result << 8;
			if( m_Password != null )
			{
				result = result ^ m_Password.GetHashCode();
			}
			result = result << 8;
			if( m_Issend != null )
			{
				result = result ^ m_Issend.GetHashCode();
			}
			result = result << 8;
			if( m_Smtp != null )
			{
				result = result ^ m_Smtp.GetHashCode();
			}
			result = result << 8;
			if( m_Createby != null )
			{
				result = result ^ m_Createby.GetHashCode();
			}
			return result ;
		}
		/// <summary>
		/// A new object starts with zeros and empty strings; Dr2Obj leaves strings null rather than
		/// empty for DBNull columns.
		/// </summary>
		private int m_Msgid = 0;
		private string m_Code = string.Empty;
		private string m_Emailfrom = string.Empty;
		private string m_Emailto = string.Empty;
		private string m_Password = string.Empty;
		private int m_Issend = 0;
		private string m_Smtp = string.Empty;
		private string m_Createby = string.Empty;
		public Emailsever()
		{
			MarkNew();
		}
		public Emailsever GetOldValue()
		{
			// Null when OldValue is unset or isn't an Emailsever.
			return OldValue as Emailsever;
		}
		public int Msgid {
			get {
				return m_Msgid;
			}
			set
			{
				// Stores the value and calls MarkUpdated only when the new int differs.
				if( !(m_Msgid != null && m_Msgid.Equals(value)) ) {
					m_Msgid = value;
					MarkUpdated();
				}
			}
		}
		public string Code {
			get {
				return m_Code;
			}
			set
			{
				// A null current value fails the equality test for any input, so assigning to a
				// null field always marks an update, even when the new value is null.
				if( !(m_Code != null && m_Code.Equals(value)) ) {
					m_Code = value;
					MarkUpdated();
				}
			}
		}
		public string Emailfrom {
			get {
				return m_Emailfrom;
			}
			set
			{
				if( !(m_Emailfrom != null && m_Emailfrom.Equals(value)) ) {
					m_Emailfrom = value;
					MarkUpdated();
				}
			}
		}
		public string Emailto {
			get {
				return m_Emailto;
			}
			set
			{
				if( !(m_Emailto != null && m_Emailto.Equals(value)) ) {
					m_Emailto = value;
					MarkUpdated();
				}
			}
		}
		public string Password {
			get {
				return m_Password;
			}
			set
			{
				if( !(m_Password != null && m_Password.Equals(value)) ) {
					m_Password = value;
					MarkUpdated();
				}
			}
		}
		public int Issend {
			get {
				return m_Issend;
			}
			set
			{
				// Dr2Obj gives 0 for a DBNull IsSend column, which equals the default, so that
				// path calls no MarkUpdated here.
				if( !(m_Issend != null && m_Issend.Equals(value)) ) {
					m_Issend = value;
					MarkUpdated();
				}
			}
		}
		public string Smtp {
			get {
				return m_Smtp;
			}
			set
			{
				if( !(m_Smtp != null && m_Smtp.Equals(value)) ) {
					m_Smtp = value;
					MarkUpdated();
				}
			}
		}
		public string Createby {
			get {
				return m_Createby;
			}
			set
			{
				if( !(m_Createby != null && m_Createby.Equals(value)) ) {
					m_Createby = value;
					MarkUpdated();
				}
			}
		}
		/// <summary>
		/// Eight columns named per cne, with Msgid and Issend as int and the rest as string; any
		/// other cne value gives a table with no columns.
		/// </summary>
		public static System.Data.DataTable CreateDataTable(string tableName, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			System.Data.DataTable result = new System.Data.DataTable(tableName);
			if( cne == RaltaVio.Model.BaseModel.ColumnNameEnum.DBName ) {
				result.Columns.Add(new System.Data.DataColumn("MsgId", typeof(int)));
				result.Columns.Add(new System.Data.DataColumn("Code", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("EmailFrom", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("EmailTo", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("PassWord", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("IsSend", typeof(int)));
				result.Columns.Add(new System.Data.DataColumn("Smtp", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("CreateBy", typeof(string)));
			} else if( cne == RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName ) {
				result.Columns.Add(new System.Data.DataColumn("Msgid", typeof(int)));
				result.Columns.Add(new System.Data.DataColumn("Code", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Emailfrom", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Emailto", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Password", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Issend", typeof(int)));
				result.Columns.Add(new System.Data.DataColumn("Smtp", typeof(string)));
				result.Columns.Add(new System.Data.DataColumn("Createby", typeof(string)));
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
			// Throws for a null row; the row must carry the column set named by cne, or the
			// indexer throws.
			if( dr == null ) {
				throw new System.ArgumentNullException("dr");
			}
			if( RaltaVio.Model.BaseModel.ColumnNameEnum.DBName == cne ) {
				// Values are copied as the getters return them; no field here is reshaped on the
				// way out.
				dr["MsgId"] = Msgid ;
				dr["Code"] = Code ;
				dr["EmailFrom"] = Emailfrom ;
				dr["EmailTo"] = Emailto ;
				dr["PassWord"] = Password ;
				dr["IsSend"] = Issend ;
				dr["Smtp"] = Smtp ;
				dr["CreateBy"] = Createby ;
			} else if( RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName == cne ) {
				dr["Msgid"] = Msgid ;
				dr["Code"] = Code ;
				dr["Emailfrom"] = Emailfrom ;
				dr["Emailto"] = Emailto ;
				dr["Password"] = Password ;
				dr["Issend"] = Issend ;
				dr["Smtp"] = Smtp ;
				dr["Createby"] = Createby ;
			}
		}
		public void FillDataRow(System.Data.DataRow dr)
		{
			FillDataRow(dr, RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName);
		}
		public static Emailsever Dr2Obj(System.Data.DataRow dr, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dr == null ) {
				throw new System.ArgumentNullException("dr");
			}
			// The constructor and setters run as in normal use, so the result has had MarkNew and
			// a MarkUpdated for each field that differs from its default.
			Emailsever result = new Emailsever();
			if( RaltaVio.Model.BaseModel.ColumnNameEnum.DBName == cne ) {
				// DBNull becomes 0 for the ints and null for strings. Any other value goes through
				// Convert.ChangeType, which throws when the value can't convert, such as text in
				// IsSend.
				result.Msgid = dr["MsgId"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["MsgId"], typeof(int));
				result.Code = dr["Code"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Code"], typeof(string));
				result.Emailfrom = dr["EmailFrom"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["EmailFrom"], typeof(string));
				result.Emailto = dr["EmailTo"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["EmailTo"], typeof(string));
				result.Password = dr["PassWord"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["PassWord"], typeof(string));
				result.Issend = dr["IsSend"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["IsSend"], typeof(int));
				result.Smtp = dr["Smtp"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Smtp"], typeof(string));
				result.Createby = dr["CreateBy"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["CreateBy"], typeof(string));
			} else if( RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName == cne ) {
				result.Msgid = dr["Msgid"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Msgid"], typeof(int));
				result.Code = dr["Code"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Code"], typeof(string));
				result.Emailfrom = dr["Emailfrom"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Emailfrom"], typeof(string));
				result.Emailto = dr["Emailto"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Emailto"], typeof(string));
				result.Password = dr["Password"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Password"], typeof(string));
				result.Issend = dr["Issend"] == System.Convert.DBNull ? 0 : (int)System.Convert.ChangeType(dr["Issend"], typeof(int));
				result.Smtp = dr["Smtp"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Smtp"], typeof(string));
				result.Createby = dr["Createby"] == System.Convert.DBNull ? null : (string)System.Convert.ChangeType(dr["Createby"], typeof(string));
			}
			return result ;
		}
		public static Emailsever Dr2Obj(System.Data.DataRow dr)
		{
			// The single-row default is DBName, while CreateDataTable(), FillDataRow(dr),
			// Dt2Objs(dt) and FillDataTable(dt, objs) default to PropertyName.
			return Dr2Obj( dr,RaltaVio.Model.BaseModel.ColumnNameEnum.DBName );
		}
		public static System.Collections.IList Dt2Objs(System.Data.DataTable dt, RaltaVio.Model.BaseModel.ColumnNameEnum cne)
		{
			if( dt == null ) {
				throw new System.ArgumentNullException("dt");
			}
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			// Makes one object per row in table order; an empty table gives an empty list.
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
				// An element that isn't an Emailsever makes the cast throw, leaving earlier rows
				// in the table.
				Emailsever obj = (Emailsever) o;
				// Filled before Rows.Add, so the row joins the table complete.
				System.Data.DataRow dr = dt.NewRow();
				obj.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}
		public static void FillDataTable(System.Data.DataTable dt, System.Collections.IList objs)
		{
			FillDataTable(dt, objs, RaltaVio.Model.BaseModel.ColumnNameEnum.PropertyName);
		}
		public override void CancelEdit()
		{
			// Without an Emailsever in OldValue nothing changes. Otherwise each field is written
			// back through its setter, so the fields that differ run MarkUpdated. OldValue is
			// cleared only after all eight are copied, so a second call does nothing.
			Emailsever oldValue = this.OldValue as Emailsever;
			if( oldValue != null ) {
				this.Msgid = oldValue.Msgid;
				this.Code = oldValue.Code;
				this.Emailfrom = oldValue.Emailfrom;
				this.Emailto = oldValue.Emailto;
				this.Password = oldValue.Password;
				this.Issend = oldValue.Issend;
				this.Smtp = oldValue.Smtp;
				this.Createby = oldValue.Createby;
				this.OldValue = null;
			}
		}
		public Key GetKey()
		{
			// Copies Msgid at call time; the Key doesn't follow later changes to it.
			return new Key(this.Msgid);
		}
		/// <summary>
		/// Holds only Msgid; its setter changes this copy, not the object it came from.
		/// </summary>
		public sealed class Key {
			private int m_Msgid;
			public int Msgid{
				get { return m_Msgid; }
				set { m_Msgid = value; }
			}
			public Key(int pMsgid){
				m_Msgid = pMsgid;
			}
		}
	}
}
