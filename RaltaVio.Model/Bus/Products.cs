/*
 * Holds one product record as 23 typed fields and moves it between object form and ADO.NET DataRow
 * and DataTable form. Every property setter skips unchanged values and otherwise calls the base
 * class's MarkUpdated, so loading a row through Dr2Obj and restoring through CancelEdit go through
 * the same change tracking as ordinary edits. ColumnNameEnum selects one of two column-naming
 * schemes: DBName uses spellings such as Img_Big_Path and Mail_Price, and PropertyName uses the
 * property names. CreateDataTable, FillDataRow and Dr2Obj must be given the same scheme for the
 * columns to line up. Null strings are written as DBNull, and DBNull is read back as null, 0 or 1
 * January 1900.
 */
namespace RaltaVio.Model.Bus
{
	using System;
	using System.Collections;
	using System.Data;
	
	///<summary>Products数据模型类.</summary>
	[Serializable]
	public class Products : BaseModel
	{
		/// <summary>
		/// Compares all 23 fields in turn and returns false at the first mismatch. Strings use the
		/// static string.Equals, so two nulls count as equal. The two dates compare the other
		/// object's raw fields rather than its properties, because the properties drop sub-seconds:
		/// 10:15:30.750 and 10:15:30.000 are unequal here even though both getters return 10:15:30.
		/// An instance of a subclass also passes the type test.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is Products)) return false;
			if (obj == this) return true;
			Products oth = (Products)obj;
			if (!m_Seqno.Equals(oth.Seqno)) return false;
			if (!string.Equals(m_Title, oth.Title)) return false;
			if (!m_Type.Equals(oth.Type)) return false;
			if (!string.Equals(m_Descr, oth.Descr)) return false;
			if (!string.Equals(m_Feature, oth.Feature)) return false;
			if (!string.Equals(m_Shortdescr, oth.Shortdescr)) return false;
			if (!m_Price.Equals(oth.Price)) return false;
			if (!m_Nowprice.Equals(oth.Nowprice)) return false;
			if (!m_Sore.Equals(oth.Sore)) return false;
			if (!string.Equals(m_Keyword, oth.Keyword)) return false;
			if (!m_Isfirst.Equals(oth.Isfirst)) return false;
			if (!m_Level.Equals(oth.Level)) return false;
			if (!string.Equals(m_Createby, oth.Createby)) return false;
			if (!m_Createdate.Equals(oth.m_Createdate)) return false;
			if (!string.Equals(m_Lasteupdateby, oth.Lasteupdateby)) return false;
			if (!m_Lasteupdatedate.Equals(oth.m_Lasteupdatedate)) return false;
			if (!m_Licd.Equals(oth.Licd)) return false;
			if (!string.Equals(m_ImgBigPath, oth.ImgBigPath)) return false;
			if (!string.Equals(m_ImgSmaillPath, oth.ImgSmaillPath)) return false;
			if (!m_FileListId.Equals(oth.FileListId)) return false;
			if (!string.Equals(m_Code, oth.Code)) return false;
			if (!m_MailPrice.Equals(oth.MailPrice)) return false;
			if (!m_Stocks.Equals(oth.Stocks)) return false;
			return true;
		}

		/// <summary>
		/// Shifts the accumulator left 8 bits before folding in each field. An int has 32 bits, so
		/// every field mixed in before the last four is shifted out entirely. Only FileListId
		/// (shifted 24), Code (16), MailPrice (8) and Stocks (0) affect the result. Two products
		/// that differ only in Title or Price therefore hash alike, and Equals still tells them
		/// apart. A null string contributes nothing. Because the hash follows mutable fields,
		/// changing any of those four after adding the object to a hash-based collection leaves it
		/// filed under the old hash.
		/// </summary>
		public override int GetHashCode()
		{
			int hc = 0;
			hc <<= 8;
			if (m_Seqno != null) 	{ hc ^= m_Seqno.GetHashCode(); }
			hc <<= 8;
			if (m_Title != null) 	{ hc ^= m_Title.GetHashCode(); }
			hc <<= 8;
			if (m_Type != null) 	{ hc ^= m_Type.GetHashCode(); }
			hc <<= 8;
			if (m_Descr != null) 	{ hc ^= m_Descr.GetHashCode(); }
			hc <<= 8;
			if (m_Feature != null) 	{ hc ^= m_Feature.GetHashCode(); }
			hc <<= 8;
			if (m_Shortdescr != null) 	{ hc ^= m_Shortdescr.GetHashCode(); }
			hc <<= 8;
			if (m_Price != null) 	{ hc ^= m_Price.GetHashCode(); }
			hc <<= 8;
			if (m_Nowprice != null) 	{ hc ^= m_Nowprice.GetHashCode(); }
			hc <<= 8;
			if (m_Sore != null) 	{ hc ^= m_Sore.GetHashCode(); }
			hc <<= 8;
			if (m_Keyword != null) 	{ hc ^= m_Keyword.GetHashCode(); }
			hc <<= 8;
			if (m_Isfirst != null) 	{ hc ^= m_Isfirst.GetHashCode(); }
			hc <<= 8;
			if (m_Level != null) 	{ hc ^= m_Level.GetHashCode(); }
			hc <<= 8;
			if (m_Createby != null) 	{ hc ^= m_Createby.GetHashCode(); }
			hc <<= 8;
			if (m_Createdate != null) 	{ hc ^= m_Createdate.GetHashCode(); }
			hc <<= 8;
			if (m_Lasteupdateby != null) 	{ hc ^= m_Lasteupdateby.GetHashCode(); }
			hc <<= 8;
			if (m_Lasteupdatedate != null) 	{ hc ^= m_Lasteupdatedate.GetHashCode(); }
			hc <<= 8;
			if (m_Licd != null) 	{ hc ^= m_Licd.GetHashCode(); }
			hc <<= 8;
			if (m_ImgBigPath != null) 	{ hc ^= m_ImgBigPath.GetHashCode(); }
			hc <<= 8;
			if (m_ImgSmaillPath != null) 	{ hc ^= m_ImgSmaillPath.GetHashCode(); }
			hc <<= 8;
			if (m_FileListId != null) 	{ hc ^= m_FileListId.GetHashCode(); }
			hc <<= 8;
			if (m_Code != null) 	{ hc ^= m_Code.GetHashCode(); }
			hc <<= 8;
			if (m_MailPrice != null) 	{ hc ^= m_MailPrice.GetHashCode(); }
			hc <<= 8;
			if (m_Stocks != null) 	{ hc ^= m_Stocks.GetHashCode(); }
			return hc;
		}
	#region Model
		/// <summary>
		/// Backing fields start at 0, empty strings and 1 January 1900. Dr2Obj uses the same date
		/// for a DBNull date, but for a DBNull string it sets null, not an empty string.
		/// </summary>
		private int m_Seqno=0;
		private string m_Title=string.Empty;
		private int m_Type=0;
		private string m_Descr=string.Empty;
		private string m_Feature=string.Empty;
		private string m_Shortdescr=string.Empty;
		private double m_Price=0;
		private double m_Nowprice=0;
		private double m_Sore=0;
		private string m_Keyword=string.Empty;
		private int m_Isfirst=0;
		private int m_Level=0;
		private string m_Createby=string.Empty;
		private DateTime m_Createdate= new DateTime(1900,1,1);
		private string m_Lasteupdateby=string.Empty;
		private DateTime m_Lasteupdatedate= new DateTime(1900,1,1);
		private int m_Licd=0;
		private string m_ImgBigPath=string.Empty;
		private string m_ImgSmaillPath=string.Empty;
		private int m_FileListId=0;
		private string m_Code=string.Empty;
		private double m_MailPrice=0;
		private int m_Stocks=0;
		/// <summary>
		/// Calls MarkNew before any property is set. Dr2Obj also builds through this constructor,
		/// so a loaded object starts with this MarkNew call. It then gets a MarkUpdated call for
		/// each column whose value differs from the field default.
		/// </summary>
		public Products()
		{
			MarkNew();
		}

		/// <summary>
		/// Returns the base class's OldValue cast to Products. The result is null when OldValue is
		/// null or holds some other type.
		/// </summary>
		public Products GetOldValue()
		{
			return OldValue as Products;
		}
		public int Seqno
		{
			get { return m_Seqno; }
			// Every setter follows this pattern: assigning a value equal to the current one
			// returns without calling MarkUpdated. For the string properties the shortcut needs a
			// non-null current value, so assigning null to a property that is already null still
			// calls MarkUpdated.
			set
			{
				if( (m_Seqno!=null) && m_Seqno.Equals(value) ) return;
				m_Seqno = value;
				MarkUpdated();
			}
		}
		public string Title
		{
			get { return m_Title; }
			set
			{
				if( (m_Title!=null) && m_Title.Equals(value) ) return;
				m_Title = value;
				MarkUpdated();
			}
		}
		public int Type
		{
			get { return m_Type; }
			set
			{
				if( (m_Type!=null) && m_Type.Equals(value) ) return;
				m_Type = value;
				MarkUpdated();
			}
		}
		public string Descr
		{
			get { return m_Descr; }
			set
			{
				if( (m_Descr!=null) && m_Descr.Equals(value) ) return;
				m_Descr = value;
				MarkUpdated();
			}
		}
		public string Feature
		{
			get { return m_Feature; }
			set
			{
				if( (m_Feature!=null) && m_Feature.Equals(value) ) return;
				m_Feature = value;
				MarkUpdated();
			}
		}
		public string Shortdescr
		{
			get { return m_Shortdescr; }
			set
			{
				if( (m_Shortdescr!=null) && m_Shortdescr.Equals(value) ) return;
				m_Shortdescr = value;
				MarkUpdated();
			}
		}
		public double Price
		{
			get { return m_Price; }
			set
			{
				if( (m_Price!=null) && m_Price.Equals(value) ) return;
				m_Price = value;
				MarkUpdated();
			}
		}
		public double Nowprice
		{
			get { return m_Nowprice; }
			set
			{
				if( (m_Nowprice!=null) && m_Nowprice.Equals(value) ) return;
				m_Nowprice = value;
				MarkUpdated();
			}
		}
		public double Sore
		{
			get { return m_Sore; }
			set
			{
				if( (m_Sore!=null) && m_Sore.Equals(value) ) return;
				m_Sore = value;
				MarkUpdated();
			}
		}
		public string Keyword
		{
			get { return m_Keyword; }
			set
			{
				if( (m_Keyword!=null) && m_Keyword.Equals(value) ) return;
				m_Keyword = value;
				MarkUpdated();
			}
		}
		public int Isfirst
		{
			get { return m_Isfirst; }
			set
			{
				if( (m_Isfirst!=null) && m_Isfirst.Equals(value) ) return;
				m_Isfirst = value;
				MarkUpdated();
			}
		}
		public int Level
		{
			get { return m_Level; }
			set
			{
				if( (m_Level!=null) && m_Level.Equals(value) ) return;
				m_Level = value;
				MarkUpdated();
			}
		}
		public string Createby
		{
			get { return m_Createby; }
			set
			{
				if( (m_Createby!=null) && m_Createby.Equals(value) ) return;
				m_Createby = value;
				MarkUpdated();
			}
		}
		public DateTime Createdate
		{
			// The round trip through "yyyy-MM-dd HH:mm:ss" text drops the sub-second part and the
			// Kind. A stored 10:15:30.750 comes back as 10:15:30 with Kind Unspecified.
			// FillDataRow reads this value, not the field.
			get { return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss")); }
			// Compares against the raw field. A new value that differs only in milliseconds
			// therefore counts as a change, even though the getter shows the same second before
			// and after.
			set
			{
				if( (m_Createdate!=null) && m_Createdate.Equals(value) ) return;
				m_Createdate = value;
				MarkUpdated();
			}
		}
		public string Lasteupdateby
		{
			get { return m_Lasteupdateby; }
			set
			{
				if( (m_Lasteupdateby!=null) && m_Lasteupdateby.Equals(value) ) return;
				m_Lasteupdateby = value;
				MarkUpdated();
			}
		}
		public DateTime Lasteupdatedate
		{
			// Truncated to whole seconds in the same way as Createdate. Equals and CancelEdit read
			// m_Lasteupdatedate directly to keep the full value.
			get { return DateTime.Parse(m_Lasteupdatedate.ToString("yyyy-MM-dd HH:mm:ss")); }
			set
			{
				if( (m_Lasteupdatedate!=null) && m_Lasteupdatedate.Equals(value) ) return;
				m_Lasteupdatedate = value;
				MarkUpdated();
			}
		}
		public int Licd
		{
			get { return m_Licd; }
			set
			{
				if( (m_Licd!=null) && m_Licd.Equals(value) ) return;
				m_Licd = value;
				MarkUpdated();
			}
		}
		public string ImgBigPath
		{
			get { return m_ImgBigPath; }
			set
			{
				if( (m_ImgBigPath!=null) && m_ImgBigPath.Equals(value) ) return;
				m_ImgBigPath = value;
				MarkUpdated();
			}
		}
		public string ImgSmaillPath
		{
			get { return m_ImgSmaillPath; }
			set
			{
				if( (m_ImgSmaillPath!=null) && m_ImgSmaillPath.Equals(value) ) return;
				m_ImgSmaillPath = value;
				MarkUpdated();
			}
		}
		public int FileListId
		{
			get { return m_FileListId; }
			set
			{
				if( (m_FileListId!=null) && m_FileListId.Equals(value) ) return;
				m_FileListId = value;
				MarkUpdated();
			}
		}
		public string Code
		{
			get { return m_Code; }
			set
			{
				if( (m_Code!=null) && m_Code.Equals(value) ) return;
				m_Code = value;
				MarkUpdated();
			}
		}
		public double MailPrice
		{
			get { return m_MailPrice; }
			set
			{
				if( (m_MailPrice!=null) && m_MailPrice.Equals(value) ) return;
				m_MailPrice = value;
				MarkUpdated();
			}
		}
		public int Stocks
		{
			get { return m_Stocks; }
			set
			{
				if( (m_Stocks!=null) && m_Stocks.Equals(value) ) return;
				m_Stocks = value;
				MarkUpdated();
			}
		}
	#endregion
	#region Static
		/// <summary>
		/// Builds an empty table with 23 columns in field order. The two schemes differ only in
		/// spelling. DBName uses feature, ShortDescr, price, KeyWord, CreateDate, LasteUpdateby,
		/// LasteUpdateDate, Img_Big_Path, Img_Smaill_Path, File_List_ID and Mail_Price where
		/// PropertyName uses the property names. A ColumnNameEnum value other than these two yields
		/// a table with no columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName) ;
			if( cne == ColumnNameEnum.DBName ) {
				dt.Columns.Add(new DataColumn("Seqno", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Title", typeof(string)));
				dt.Columns.Add(new DataColumn("Type", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Descr", typeof(string)));
				dt.Columns.Add(new DataColumn("feature", typeof(string)));
				dt.Columns.Add(new DataColumn("ShortDescr", typeof(string)));
				dt.Columns.Add(new DataColumn("price", typeof(Double)));
				dt.Columns.Add(new DataColumn("Nowprice", typeof(Double)));
				dt.Columns.Add(new DataColumn("Sore", typeof(Double)));
				dt.Columns.Add(new DataColumn("KeyWord", typeof(string)));
				dt.Columns.Add(new DataColumn("Isfirst", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Level", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Createby", typeof(string)));
				dt.Columns.Add(new DataColumn("CreateDate", typeof(DateTime)));
				dt.Columns.Add(new DataColumn("LasteUpdateby", typeof(string)));
				dt.Columns.Add(new DataColumn("LasteUpdateDate", typeof(DateTime)));
				dt.Columns.Add(new DataColumn("Licd", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Img_Big_Path", typeof(string)));
				dt.Columns.Add(new DataColumn("Img_Smaill_Path", typeof(string)));
				dt.Columns.Add(new DataColumn("File_List_ID", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Code", typeof(string)));
				dt.Columns.Add(new DataColumn("Mail_Price", typeof(Double)));
				dt.Columns.Add(new DataColumn("Stocks", typeof(Int32)));
			}
			else if( cne == ColumnNameEnum.PropertyName ) {
				dt.Columns.Add(new DataColumn("Seqno", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Title", typeof(string)));
				dt.Columns.Add(new DataColumn("Type", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Descr", typeof(string)));
				dt.Columns.Add(new DataColumn("Feature", typeof(string)));
				dt.Columns.Add(new DataColumn("Shortdescr", typeof(string)));
				dt.Columns.Add(new DataColumn("Price", typeof(Double)));
				dt.Columns.Add(new DataColumn("Nowprice", typeof(Double)));
				dt.Columns.Add(new DataColumn("Sore", typeof(Double)));
				dt.Columns.Add(new DataColumn("Keyword", typeof(string)));
				dt.Columns.Add(new DataColumn("Isfirst", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Level", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Createby", typeof(string)));
				dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));
				dt.Columns.Add(new DataColumn("Lasteupdateby", typeof(string)));
				dt.Columns.Add(new DataColumn("Lasteupdatedate", typeof(DateTime)));
				dt.Columns.Add(new DataColumn("Licd", typeof(Int32)));
				dt.Columns.Add(new DataColumn("ImgBigPath", typeof(string)));
				dt.Columns.Add(new DataColumn("ImgSmaillPath", typeof(string)));
				dt.Columns.Add(new DataColumn("FileListId", typeof(Int32)));
				dt.Columns.Add(new DataColumn("Code", typeof(string)));
				dt.Columns.Add(new DataColumn("MailPrice", typeof(Double)));
				dt.Columns.Add(new DataColumn("Stocks", typeof(Int32)));
			}
			return dt;
		}

		public static DataTable CreateDataTable(ColumnNameEnum cne) {
			// Passes a null table name on to the main overload.
			return CreateDataTable(null, cne);
		}

		/// <summary>
		/// The parameterless forms of CreateDataTable, FillDataRow, Dt2Objs and FillDataTable all
		/// default to PropertyName, but Dr2Obj(DataRow) defaults to DBName.
		/// </summary>
		public static DataTable CreateDataTable()
		{
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Writes every property into dr by column name, so dr must come from a table built with
		/// the same scheme; a missing column makes the DataRow indexer throw. Values are read
		/// through the properties, so both dates go in truncated to whole seconds. Null strings
		/// become DBNull, while numbers and dates are always written as they are. With a scheme
		/// other than the two handled here, the row is left untouched.
		/// </summary>
		public void FillDataRow(DataRow dr, ColumnNameEnum cne)
		{
			if (dr == null) {
				throw new ArgumentNullException("dr");
			}

			if( cne==ColumnNameEnum.DBName ) {
				dr["Seqno"]= Seqno;
				dr["Title"]= Title != null ? (Object)Title : DBNull.Value;
				dr["Type"]= Type;
				dr["Descr"]= Descr != null ? (Object)Descr : DBNull.Value;
				dr["feature"]= Feature != null ? (Object)Feature : DBNull.Value;
				dr["ShortDescr"]= Shortdescr != null ? (Object)Shortdescr : DBNull.Value;
				dr["price"]= Price;
				dr["Nowprice"]= Nowprice;
				dr["Sore"]= Sore;
				dr["KeyWord"]= Keyword != null ? (Object)Keyword : DBNull.Value;
				dr["Isfirst"]= Isfirst;
				dr["Level"]= Level;
				dr["Createby"]= Createby != null ? (Object)Createby : DBNull.Value;
				dr["CreateDate"]= Createdate;
				dr["LasteUpdateby"]= Lasteupdateby != null ? (Object)Lasteupdateby : DBNull.Value;
				dr["LasteUpdateDate"]= Lasteupdatedate;
				dr["Licd"]= Licd;
				dr["Img_Big_Path"]= ImgBigPath != null ? (Object)ImgBigPath : DBNull.Value;
				dr["Img_Smaill_Path"]= ImgSmaillPath != null ? (Object)ImgSmaillPath : DBNull.Value;
				dr["File_List_ID"]= FileListId;
				dr["Code"]= Code != null ? (Object)Code : DBNull.Value;
				dr["Mail_Price"]= MailPrice;
				dr["Stocks"]= Stocks;
			}
			else if( cne==ColumnNameEnum.PropertyName ) {
				dr["Seqno"]= Seqno;
				dr["Title"]= Title != null ? (Object)Title : DBNull.Value;
				dr["Type"]= Type;
				dr["Descr"]= Descr != null ? (Object)Descr : DBNull.Value;
				dr["Feature"]= Feature != null ? (Object)Feature : DBNull.Value;
				dr["Shortdescr"]= Shortdescr != null ? (Object)Shortdescr : DBNull.Value;
				dr["Price"]= Price;
				dr["Nowprice"]= Nowprice;
				dr["Sore"]= Sore;
				dr["Keyword"]= Keyword != null ? (Object)Keyword : DBNull.Value;
				dr["Isfirst"]= Isfirst;
				dr["Level"]= Level;
				dr["Createby"]= Createby != null ? (Object)Createby : DBNull.Value;
				dr["Createdate"]= Createdate;
				dr["Lasteupdateby"]= Lasteupdateby != null ? (Object)Lasteupdateby : DBNull.Value;
				dr["Lasteupdatedate"]= Lasteupdatedate;
				dr["Licd"]= Licd;
				dr["ImgBigPath"]= ImgBigPath != null ? (Object)ImgBigPath : DBNull.Value;
				dr["ImgSmaillPath"]= ImgSmaillPath != null ? (Object)ImgSmaillPath : DBNull.Value;
				dr["FileListId"]= FileListId;
				dr["Code"]= Code != null ? (Object)Code : DBNull.Value;
				dr["MailPrice"]= MailPrice;
				dr["Stocks"]= Stocks;
			}
		}

		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Builds a fresh Products and assigns each column through the property setters. DBNull
		/// maps to 0 for numbers, null for strings and 1 January 1900 for dates. Any other value
		/// goes through Convert.ChangeType: a decimal 12.50 becomes the double 12.5, and a string
		/// such as "abc" in Seqno throws FormatException. Unlike FillDataRow, a scheme other than
		/// the two handled still returns the new object, with every field at its default.
		/// </summary>
		public static Products Dr2Obj(DataRow dr, ColumnNameEnum cne)
		{
			if (dr == null)
			{
				throw new ArgumentNullException("dr");
			}

			Products m = new Products();
			if( cne==ColumnNameEnum.DBName ) {
				// The loaded object's key is the row's Seqno, or 0 when that column is DBNull.
				m.Seqno= dr["Seqno"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Seqno"], typeof(System.Int32));
				m.Title= dr["Title"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Title"], typeof(System.String));
				m.Type= dr["Type"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Type"], typeof(System.Int32));
				m.Descr= dr["Descr"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Descr"], typeof(System.String));
				m.Feature= dr["feature"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["feature"], typeof(System.String));
				m.Shortdescr= dr["ShortDescr"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ShortDescr"], typeof(System.String));
				m.Price= dr["price"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["price"], typeof(System.Double));
				m.Nowprice= dr["Nowprice"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["Nowprice"], typeof(System.Double));
				m.Sore= dr["Sore"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["Sore"], typeof(System.Double));
				m.Keyword= dr["KeyWord"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["KeyWord"], typeof(System.String));
				m.Isfirst= dr["Isfirst"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Isfirst"], typeof(System.Int32));
				m.Level= dr["Level"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Level"], typeof(System.Int32));
				m.Createby= dr["Createby"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Createby"], typeof(System.String));
				// The field keeps the full value read from the row, including sub-seconds; only
				// the getter truncates it.
				m.Createdate= dr["CreateDate"] == DBNull.Value ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["CreateDate"], typeof(System.DateTime));
				m.Lasteupdateby= dr["LasteUpdateby"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["LasteUpdateby"], typeof(System.String));
				m.Lasteupdatedate= dr["LasteUpdateDate"] == DBNull.Value ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["LasteUpdateDate"], typeof(System.DateTime));
				m.Licd= dr["Licd"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Licd"], typeof(System.Int32));
				m.ImgBigPath= dr["Img_Big_Path"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Img_Big_Path"], typeof(System.String));
				m.ImgSmaillPath= dr["Img_Smaill_Path"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Img_Smaill_Path"], typeof(System.String));
				m.FileListId= dr["File_List_ID"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["File_List_ID"], typeof(System.Int32));
				m.Code= dr["Code"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Code"], typeof(System.String));
				m.MailPrice= dr["Mail_Price"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["Mail_Price"], typeof(System.Double));
				m.Stocks= dr["Stocks"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Stocks"], typeof(System.Int32));
			}
			else if( cne==ColumnNameEnum.PropertyName ) {
				m.Seqno= dr["Seqno"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Seqno"], typeof(System.Int32));
				m.Title= dr["Title"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Title"], typeof(System.String));
				m.Type= dr["Type"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Type"], typeof(System.Int32));
				m.Descr= dr["Descr"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Descr"], typeof(System.String));
				m.Feature= dr["Feature"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Feature"], typeof(System.String));
				m.Shortdescr= dr["Shortdescr"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Shortdescr"], typeof(System.String));
				m.Price= dr["Price"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["Price"], typeof(System.Double));
				m.Nowprice= dr["Nowprice"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["Nowprice"], typeof(System.Double));
				m.Sore= dr["Sore"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["Sore"], typeof(System.Double));
				m.Keyword= dr["Keyword"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Keyword"], typeof(System.String));
				m.Isfirst= dr["Isfirst"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Isfirst"], typeof(System.Int32));
				m.Level= dr["Level"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Level"], typeof(System.Int32));
				m.Createby= dr["Createby"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Createby"], typeof(System.String));
				m.Createdate= dr["Createdate"] == DBNull.Value ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["Createdate"], typeof(System.DateTime));
				m.Lasteupdateby= dr["Lasteupdateby"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Lasteupdateby"], typeof(System.String));
				m.Lasteupdatedate= dr["Lasteupdatedate"] == DBNull.Value ? new DateTime(1900, 1, 1) : (System.DateTime)Convert.ChangeType(dr["Lasteupdatedate"], typeof(System.DateTime));
				m.Licd= dr["Licd"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Licd"], typeof(System.Int32));
				m.ImgBigPath= dr["ImgBigPath"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ImgBigPath"], typeof(System.String));
				m.ImgSmaillPath= dr["ImgSmaillPath"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["ImgSmaillPath"], typeof(System.String));
				m.FileListId= dr["FileListId"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["FileListId"], typeof(System.Int32));
				m.Code= dr["Code"] == DBNull.Value ? null : (System.String)Convert.ChangeType(dr["Code"], typeof(System.String));
				m.MailPrice= dr["MailPrice"] == DBNull.Value ? 0 : (System.Double)Convert.ChangeType(dr["MailPrice"], typeof(System.Double));
				m.Stocks= dr["Stocks"] == DBNull.Value ? 0 : (System.Int32)Convert.ChangeType(dr["Stocks"], typeof(System.Int32));
			}
			return m;
		}

		/// <summary>
		/// Defaults to DBName, unlike the other parameterless overloads. A row from
		/// CreateDataTable() has no column named Img_Big_Path, File_List_ID or Mail_Price, so
		/// passing one here makes the indexer throw.
		/// </summary>
		public static Products Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr, ColumnNameEnum.DBName);
		}

		/// <summary>
		/// Converts each row, in dt.Rows order, into a Products and returns them in an ArrayList.
		/// An empty table gives an empty list. A conversion failure on any row propagates, and no
		/// list is returned.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
		{
			if (dt == null)
			{
				throw new ArgumentNullException("dt");
			}
		
			ArrayList objs = new ArrayList();
			foreach (DataRow dr in dt.Rows) {
				objs.Add(Dr2Obj(dr, cne));
			}
			return objs;
		}

		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt, ColumnNameEnum.PropertyName);
		}

		/// <summary>
		/// Appends one new row per object, in list order, filled with the given scheme, which must
		/// match dt's columns. The foreach casts each element to Products, so an element of another
		/// type throws InvalidCastException and a null element fails at the FillDataRow call. Each
		/// row is added only after it is filled, but rows added before a failure stay in dt.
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
			foreach (Products m in objs) {
				DataRow dr = dt.NewRow();
				m.FillDataRow(dr, cne);
				dt.Rows.Add(dr);
			}
		}

		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
		}

	#endregion
	#region Utilities
		///<summary>取消对象的修改,如果对象不是Modified的则不起作用.</summary>
		public override void CancelEdit() {
			// Returns without change when OldValue is null or not a Products. Otherwise copies
			// each value back through the setters, so MarkUpdated is called for every property
			// that differs from the old object. The dates are copied from the old object's raw
			// fields to keep the sub-second parts that the getters would drop. OldValue is cleared
			// only after all 23 properties are restored.
			Products oldObj = OldValue as Products;
			if (oldObj == null) {
				return;
			}
			Seqno= oldObj.Seqno;
			Title= oldObj.Title;
			Type= oldObj.Type;
			Descr= oldObj.Descr;
			Feature= oldObj.Feature;
			Shortdescr= oldObj.Shortdescr;
			Price= oldObj.Price;
			Nowprice= oldObj.Nowprice;
			Sore= oldObj.Sore;
			Keyword= oldObj.Keyword;
			Isfirst= oldObj.Isfirst;
			Level= oldObj.Level;
			Createby= oldObj.Createby;
			Createdate= oldObj.m_Createdate;
			Lasteupdateby= oldObj.Lasteupdateby;
			Lasteupdatedate= oldObj.m_Lasteupdatedate;
			Licd= oldObj.Licd;
			ImgBigPath= oldObj.ImgBigPath;
			ImgSmaillPath= oldObj.ImgSmaillPath;
			FileListId= oldObj.FileListId;
			Code= oldObj.Code;
			MailPrice= oldObj.MailPrice;
			Stocks= oldObj.Stocks;
			OldValue = null;
		}

		/// <summary>
		/// Wraps the current Seqno. The Key holds its own int copy, so later changes to this
		/// product's Seqno do not reach an existing Key.
		/// </summary>
		public Key GetKey()
		{
			return new Key(Seqno);
		}

		///<summary>数据记录标志</summary>
		public sealed class Key {
			/// <summary>
			/// Key overrides neither Equals nor GetHashCode. Two Key instances holding the same
			/// Seqno are therefore different objects to Equals and to hash-based collections, and
			/// its setter can change the stored number at any time.
			/// </summary>
			private int m_Seqno;
			///<summary>构造器.</summary>
			public Key(int pSeqno){m_Seqno=pSeqno;}
			public int Seqno
			{
				get { return m_Seqno; }
				set { m_Seqno = value; }
			}
		}
	#endregion
	}
}
