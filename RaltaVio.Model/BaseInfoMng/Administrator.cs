/*
 * Maps one administrator record between ADO.NET rows and tables and a change-tracked object
 * derived from BaseModel. Each property setter calls MarkUpdated only when the new value differs
 * from the stored one, and the constructor calls MarkNew, so every object from new or Dr2Obj
 * starts flagged as new. Every conversion method takes a ColumnNameEnum that picks either database
 * column names (User_Name, Template_ID, Html_Create_Folder and so on) or property names.
 * CreateDataTable, FillDataRow and Dr2Obj must use the same choice for one table. CancelEdit
 * restores fields from the OldValue snapshot kept by the base class, and GetKey wraps Seqno in a
 * Key object.
 */
using System;
using System.Collections;
using System.Data;

namespace RaltaVio.Model.BaseInfoMng
{
	[Serializable]
	public class Administrator : BaseModel
	{
		/// <summary>
		/// Two instances are equal when all fifteen fields match. The static string.Equals treats
		/// two nulls as equal, so a null and a null field pass.
		/// </summary>
		public override bool Equals(object obj) 
		{
			if(obj==null || !(obj is Administrator))
				return false;
			else if(obj==this)
				return true;
			else
			{
				Administrator o=(Administrator)obj;
											if(!m_Seqno.Equals(o.Seqno))	return false;
													if(!string.Equals(m_UserName, o.UserName))	return false;
													if(!string.Equals(m_PassWord, o.PassWord))	return false;
													if(!string.Equals(m_Mytemplatepath, o.Mytemplatepath))	return false;
													if(!m_TemplateId.Equals(o.TemplateId))	return false;
													if(!string.Equals(m_Webpath, o.Webpath))	return false;
													// The raw field of the other object is compared, not
													// its Createdate getter, so values that differ only
													// in fractional seconds are unequal here even though
													// both getters return the same value.
													if(!m_Createdate.Equals(o.m_Createdate))	return false;
													if(!string.Equals(m_Createby, o.Createby))	return false;
													if(!m_Lastupdatedate.Equals(o.m_Lastupdatedate))	return false;
													if(!string.Equals(m_Lastupdateby, o.Lastupdateby))	return false;
													if(!m_Defaultlcid.Equals(o.Defaultlcid))	return false;
													if(!string.Equals(m_Defaulthomepage, o.Defaulthomepage))	return false;
													if(!string.Equals(m_Filepath, o.Filepath))	return false;
													if(!string.Equals(m_HtmlCreateFolder, o.HtmlCreateFolder))	return false;
													if(!string.Equals(m_Website, o.Website))	return false;
										return true;
			}
		}
		
		/// <summary>
		/// Shifts the running value left 8 bits before each field. On a 32-bit int, a field mixed
		/// in is pushed out after four more shifts, so only the last four fields (Defaulthomepage,
		/// Filepath, HtmlCreateFolder, Website) change the result. Equal objects still get equal
		/// hashes, because every field is included in Equals.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode=0;
			// An int or DateTime field is never null, so for those fields the test always passes.
			hashCode<<=8; if(m_Seqno!=null) hashCode^=m_Seqno.GetHashCode();
			hashCode<<=8; if(m_UserName!=null) hashCode^=m_UserName.GetHashCode();
			hashCode<<=8; if(m_PassWord!=null) hashCode^=m_PassWord.GetHashCode();
			hashCode<<=8; if(m_Mytemplatepath!=null) hashCode^=m_Mytemplatepath.GetHashCode();
			hashCode<<=8; if(m_TemplateId!=null) hashCode^=m_TemplateId.GetHashCode();
			hashCode<<=8; if(m_Webpath!=null) hashCode^=m_Webpath.GetHashCode();
			hashCode<<=8; if(m_Createdate!=null) hashCode^=m_Createdate.GetHashCode();
			hashCode<<=8; if(m_Createby!=null) hashCode^=m_Createby.GetHashCode();
			hashCode<<=8; if(m_Lastupdatedate!=null) hashCode^=m_Lastupdatedate.GetHashCode();
			hashCode<<=8; if(m_Lastupdateby!=null) hashCode^=m_Lastupdateby.GetHashCode();
			hashCode<<=8; if(m_Defaultlcid!=null) hashCode^=m_Defaultlcid.GetHashCode();
			hashCode<<=8; if(m_Defaulthomepage!=null) hashCode^=m_Defaulthomepage.GetHashCode();
			hashCode<<=8; if(m_Filepath!=null) hashCode^=m_Filepath.GetHashCode();
			hashCode<<=8; if(m_HtmlCreateFolder!=null) hashCode^=m_HtmlCreateFolder.GetHashCode();
			hashCode<<=8; if(m_Website!=null) hashCode^=m_Website.GetHashCode();
			return hashCode;
		}
		
		/// <summary>
		/// The initial values are assigned before the constructor body runs, so they do not call
		/// MarkUpdated. Dr2Obj uses the same date, 1900-01-01, when a date column is DBNull. A
		/// DBNull string column becomes null, not this empty string.
		/// </summary>
		private int m_Seqno=0;
						private string m_UserName=string.Empty;
						private string m_PassWord=string.Empty;
						private string m_Mytemplatepath=string.Empty;
						private int m_TemplateId=0;
						private string m_Webpath=string.Empty;
						private DateTime m_Createdate=new DateTime(1900, 1, 1);
						private string m_Createby=string.Empty;
						private DateTime m_Lastupdatedate=new DateTime(1900, 1, 1);
						private string m_Lastupdateby=string.Empty;
						private int m_Defaultlcid=0;
						private string m_Defaulthomepage=string.Empty;
						private string m_Filepath=string.Empty;
						private string m_HtmlCreateFolder=string.Empty;
						private string m_Website=string.Empty;
				
		
			
    /// <summary>
    /// MarkNew runs after the field initializers, so a fresh object is flagged as new with all
    /// default values in place.
    /// </summary>
    public Administrator()
    {
      MarkNew();
    }
	
		/// <summary>
		/// Returns null when the base class holds no snapshot, or holds one that is not an
		/// Administrator, because of the as-cast.
		/// </summary>
		public Administrator GetOldValue()
		{
      return OldValue as Administrator;
		}
		
		public  int Seqno
		{
			get
			{
							return m_Seqno;
						}
			
			// When the stored value equals the new one, nothing happens. For string fields, a
			// stored null always counts as a change, so assigning null over null calls MarkUpdated
			// again.
			set
			{
                if (!(m_Seqno==null?false:m_Seqno.Equals(value)))
				{
					m_Seqno = value;
                    MarkUpdated();
				}
			}
		}
				public  string UserName
		{
			get
			{
							return m_UserName;
						}
			
			set
			{
                if (!(m_UserName==null?false:m_UserName.Equals(value)))
				{
					m_UserName = value;
                    MarkUpdated();
				}
			}
		}
				public  string PassWord
		{
			get
			{
							return m_PassWord;
						}
			
			set
			{
                if (!(m_PassWord==null?false:m_PassWord.Equals(value)))
				{
					m_PassWord = value;
                    MarkUpdated();
				}
			}
		}
				public  string Mytemplatepath
		{
			get
			{
							return m_Mytemplatepath;
						}
			
			set
			{
                if (!(m_Mytemplatepath==null?false:m_Mytemplatepath.Equals(value)))
				{
					m_Mytemplatepath = value;
                    MarkUpdated();
				}
			}
		}
				public  int TemplateId
		{
			get
			{
							return m_TemplateId;
						}
			
			set
			{
                if (!(m_TemplateId==null?false:m_TemplateId.Equals(value)))
				{
					m_TemplateId = value;
                    MarkUpdated();
				}
			}
		}
				public  string Webpath
		{
			get
			{
							return m_Webpath;
						}
			
			set
			{
                if (!(m_Webpath==null?false:m_Webpath.Equals(value)))
				{
					m_Webpath = value;
                    MarkUpdated();
				}
			}
		}
				public  DateTime Createdate
		{
			get
			{
							// The string round trip drops fractional seconds and returns a
							// DateTime with Kind Unspecified. For example, a stored 12:30:45.678
							// is returned as 12:30:45. Because the setter stores the full value,
							// reading this property back can differ from what was assigned.
							return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));
						}
			
			set
			{
                if (!(m_Createdate==null?false:m_Createdate.Equals(value)))
				{
					m_Createdate = value;
                    MarkUpdated();
				}
			}
		}
				public  string Createby
		{
			get
			{
							return m_Createby;
						}
			
			set
			{
                if (!(m_Createby==null?false:m_Createby.Equals(value)))
				{
					m_Createby = value;
                    MarkUpdated();
				}
			}
		}
				public  DateTime Lastupdatedate
		{
			get
			{
							// Truncated the same way as Createdate: formatted to whole seconds,
							// then parsed again.
							return DateTime.Parse(m_Lastupdatedate.ToString("yyyy-MM-dd HH:mm:ss"));
						}
			
			set
			{
                if (!(m_Lastupdatedate==null?false:m_Lastupdatedate.Equals(value)))
				{
					m_Lastupdatedate = value;
                    MarkUpdated();
				}
			}
		}
				public  string Lastupdateby
		{
			get
			{
							return m_Lastupdateby;
						}
			
			set
			{
                if (!(m_Lastupdateby==null?false:m_Lastupdateby.Equals(value)))
				{
					m_Lastupdateby = value;
                    MarkUpdated();
				}
			}
		}
				public  int Defaultlcid
		{
			get
			{
							return m_Defaultlcid;
						}
			
			set
			{
                if (!(m_Defaultlcid==null?false:m_Defaultlcid.Equals(value)))
				{
					m_Defaultlcid = value;
                    MarkUpdated();
				}
			}
		}
				public  string Defaulthomepage
		{
			get
			{
							return m_Defaulthomepage;
						}
			
			set
			{
                if (!(m_Defaulthomepage==null?false:m_Defaulthomepage.Equals(value)))
				{
					m_Defaulthomepage = value;
                    MarkUpdated();
				}
			}
		}
				public  string Filepath
		{
			get
			{
							return m_Filepath;
						}
			
			set
			{
                if (!(m_Filepath==null?false:m_Filepath.Equals(value)))
				{
					m_Filepath = value;
                    MarkUpdated();
				}
			}
		}
				public  string HtmlCreateFolder
		{
			get
			{
							return m_HtmlCreateFolder;
						}
			
			set
			{
                if (!(m_HtmlCreateFolder==null?false:m_HtmlCreateFolder.Equals(value)))
				{
					m_HtmlCreateFolder = value;
                    MarkUpdated();
				}
			}
		}
				public  string Website
		{
			get
			{
							return m_Website;
						}
			
			set
			{
                if (!(m_Website==null?false:m_Website.Equals(value)))
				{
					m_Website = value;
                    MarkUpdated();
				}
			}
		}
				
					
		/// <summary>
		/// Each branch adds fifteen columns in the same order, with int, string and DateTime types
		/// that match the properties. If cne is neither DBName nor PropertyName, the table has no
		/// columns.
		/// </summary>
		public static DataTable CreateDataTable(string tableName,ColumnNameEnum cne)
        {
            DataTable dt = new DataTable(tableName);
			if(cne==ColumnNameEnum.DBName)
			{	
									dt.Columns.Add(new DataColumn("Seqno", typeof(int) ) );
													dt.Columns.Add(new DataColumn("User_Name", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Pass_word", typeof(string) ) );
													dt.Columns.Add(new DataColumn("MyTemplatePath", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Template_ID", typeof(int) ) );
													dt.Columns.Add(new DataColumn("WebPath", typeof(string) ) );
													dt.Columns.Add(new DataColumn("CreateDate", typeof(DateTime) ) );
													dt.Columns.Add(new DataColumn("CreateBy", typeof(string) ) );
													dt.Columns.Add(new DataColumn("LastupdateDate", typeof(DateTime) ) );
													dt.Columns.Add(new DataColumn("LastupdateBy", typeof(string) ) );
													dt.Columns.Add(new DataColumn("DefaultLcid", typeof(int) ) );
													dt.Columns.Add(new DataColumn("DefaultHomePage", typeof(string) ) );
													dt.Columns.Add(new DataColumn("FilePath", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Html_Create_Folder", typeof(string) ) );
													dt.Columns.Add(new DataColumn("WebSite", typeof(string) ) );
								}
			else if(cne==ColumnNameEnum.PropertyName)
			{	
								dt.Columns.Add(new DataColumn("Seqno", typeof(int) ) );
													dt.Columns.Add(new DataColumn("UserName", typeof(string) ) );
													dt.Columns.Add(new DataColumn("PassWord", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Mytemplatepath", typeof(string) ) );
													dt.Columns.Add(new DataColumn("TemplateId", typeof(int) ) );
													dt.Columns.Add(new DataColumn("Webpath", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime) ) );
													dt.Columns.Add(new DataColumn("Createby", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Lastupdatedate", typeof(DateTime) ) );
													dt.Columns.Add(new DataColumn("Lastupdateby", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Defaultlcid", typeof(int) ) );
													dt.Columns.Add(new DataColumn("Defaulthomepage", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Filepath", typeof(string) ) );
													dt.Columns.Add(new DataColumn("HtmlCreateFolder", typeof(string) ) );
													dt.Columns.Add(new DataColumn("Website", typeof(string) ) );
								}
			return dt;
        }
        
		/// <summary>
		/// Passes a null table name to the DataTable constructor.
		/// </summary>
		public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
			return CreateDataTable(null,cne);			
        }
        
        /// <summary>
        /// Defaults to property-name columns, matching the single-argument FillDataRow, Dt2Objs and
        /// FillDataTable.
        /// </summary>
        public static DataTable CreateDataTable()
		{
			return CreateDataTable(ColumnNameEnum.PropertyName);
		}
		
		/// <summary>
		/// The row must already have the columns for the chosen naming, as made by CreateDataTable
		/// with the same cne; a missing column makes the indexer throw. Dates are written through
		/// the getters, so rows hold whole seconds. For any other cne value, nothing is written.
		/// </summary>
		public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {
            if (dr==null)
				throw new ArgumentNullException("dr");
			if(ColumnNameEnum.DBName==cne)
			{
							dr["Seqno"] = Seqno;
													dr["User_Name"] = UserName;
													dr["Pass_word"] = PassWord;
													dr["MyTemplatePath"] = Mytemplatepath;
													dr["Template_ID"] = TemplateId;
													dr["WebPath"] = Webpath;
													dr["CreateDate"] = Createdate;
													dr["CreateBy"] = Createby;
													dr["LastupdateDate"] = Lastupdatedate;
													dr["LastupdateBy"] = Lastupdateby;
													dr["DefaultLcid"] = Defaultlcid;
													dr["DefaultHomePage"] = Defaulthomepage;
													dr["FilePath"] = Filepath;
													dr["Html_Create_Folder"] = HtmlCreateFolder;
													dr["WebSite"] = Website;
								}
			else if(ColumnNameEnum.PropertyName==cne)
			{
							dr["Seqno"] = Seqno;
													dr["UserName"] = UserName;
													dr["PassWord"] = PassWord;
													dr["Mytemplatepath"] = Mytemplatepath;
													dr["TemplateId"] = TemplateId;
													dr["Webpath"] = Webpath;
													dr["Createdate"] = Createdate;
													dr["Createby"] = Createby;
													dr["Lastupdatedate"] = Lastupdatedate;
													dr["Lastupdateby"] = Lastupdateby;
													dr["Defaultlcid"] = Defaultlcid;
													dr["Defaulthomepage"] = Defaulthomepage;
													dr["Filepath"] = Filepath;
													dr["HtmlCreateFolder"] = HtmlCreateFolder;
													dr["Website"] = Website;
								}
        }

		public void FillDataRow(DataRow dr)
        {
			FillDataRow(dr,ColumnNameEnum.PropertyName);			
        }
        		
		/// <summary>
		/// DBNull columns become 0 for ints, null for strings, and 1900-01-01 for dates. Other
		/// values go through Convert.ChangeType, which throws if they cannot convert. Values are
		/// set through the setters, so any value that differs from the defaults calls MarkUpdated
		/// on the new object. An unmatched cne returns an object that keeps only its defaults.
		/// </summary>
		public static Administrator Dr2Obj(DataRow dr, ColumnNameEnum cne)
        {
			if(dr==null) throw new ArgumentNullException("dr");
			Administrator m = new Administrator();
			if(ColumnNameEnum.DBName==cne)
			{
								m.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (int)Convert.ChangeType( dr["Seqno"], typeof( int ) );
												// A DBNull string gives null, which differs from the
												// empty-string default. That difference calls
												// MarkUpdated, and Equals against a default object
												// then fails.
												m.UserName = dr["User_Name"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["User_Name"], typeof( string ) );
												m.PassWord = dr["Pass_word"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Pass_word"], typeof( string ) );
												m.Mytemplatepath = dr["MyTemplatePath"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["MyTemplatePath"], typeof( string ) );
												m.TemplateId = dr["Template_ID"] == Convert.DBNull ? 0 : (int)Convert.ChangeType( dr["Template_ID"], typeof( int ) );
												m.Webpath = dr["WebPath"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["WebPath"], typeof( string ) );
												m.Createdate = dr["CreateDate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType( dr["CreateDate"], typeof( DateTime ) );
												m.Createby = dr["CreateBy"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["CreateBy"], typeof( string ) );
												m.Lastupdatedate = dr["LastupdateDate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType( dr["LastupdateDate"], typeof( DateTime ) );
												m.Lastupdateby = dr["LastupdateBy"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["LastupdateBy"], typeof( string ) );
												m.Defaultlcid = dr["DefaultLcid"] == Convert.DBNull ? 0 : (int)Convert.ChangeType( dr["DefaultLcid"], typeof( int ) );
												m.Defaulthomepage = dr["DefaultHomePage"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["DefaultHomePage"], typeof( string ) );
												m.Filepath = dr["FilePath"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["FilePath"], typeof( string ) );
												m.HtmlCreateFolder = dr["Html_Create_Folder"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Html_Create_Folder"], typeof( string ) );
												m.Website = dr["WebSite"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["WebSite"], typeof( string ) );
								}
			else if(ColumnNameEnum.PropertyName==cne)
			{
								m.Seqno = dr["Seqno"] == Convert.DBNull ? 0 : (int)Convert.ChangeType( dr["Seqno"], typeof( int ) );
												m.UserName = dr["UserName"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["UserName"], typeof( string ) );
												m.PassWord = dr["PassWord"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["PassWord"], typeof( string ) );
												m.Mytemplatepath = dr["Mytemplatepath"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Mytemplatepath"], typeof( string ) );
												m.TemplateId = dr["TemplateId"] == Convert.DBNull ? 0 : (int)Convert.ChangeType( dr["TemplateId"], typeof( int ) );
												m.Webpath = dr["Webpath"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Webpath"], typeof( string ) );
												m.Createdate = dr["Createdate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType( dr["Createdate"], typeof( DateTime ) );
												m.Createby = dr["Createby"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Createby"], typeof( string ) );
												m.Lastupdatedate = dr["Lastupdatedate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType( dr["Lastupdatedate"], typeof( DateTime ) );
												m.Lastupdateby = dr["Lastupdateby"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Lastupdateby"], typeof( string ) );
												m.Defaultlcid = dr["Defaultlcid"] == Convert.DBNull ? 0 : (int)Convert.ChangeType( dr["Defaultlcid"], typeof( int ) );
												m.Defaulthomepage = dr["Defaulthomepage"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Defaulthomepage"], typeof( string ) );
												m.Filepath = dr["Filepath"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Filepath"], typeof( string ) );
												m.HtmlCreateFolder = dr["HtmlCreateFolder"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["HtmlCreateFolder"], typeof( string ) );
												m.Website = dr["Website"] == Convert.DBNull ? null : (string)Convert.ChangeType( dr["Website"], typeof( string ) );
								}
            return m;
        }
        
		/// <summary>
		/// This overload defaults to database column names, while the other single-argument
		/// overloads default to property names. Pass ColumnNameEnum.PropertyName explicitly to read
		/// a table built by CreateDataTable().
		/// </summary>
		public static Administrator Dr2Obj(DataRow dr)
		{
			return Dr2Obj(dr,ColumnNameEnum.DBName);
		}
		
		/// <summary>
		/// Returns a new ArrayList with one object per row, in row order. An empty table gives an
		/// empty list.
		/// </summary>
		public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
        {
			if(dt==null) throw new ArgumentNullException("dt");
			ArrayList arr = new ArrayList();
			foreach (DataRow dr in dt.Rows)
			{
				arr.Add(Dr2Obj(dr, cne));
			}
			return arr;
        }
        
		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt,ColumnNameEnum.PropertyName);
		}
		
		/// <summary>
		/// Each element is cast to Administrator by the foreach: an element of another type throws
		/// InvalidCastException, and a null element throws when FillDataRow is called on it. Rows
		/// already added before the failure stay in the table.
		/// </summary>
		public static void FillDataTable(DataTable dt, IList objs, ColumnNameEnum cne)
        {
			if(dt==null)
				throw new ArgumentNullException("dt");
			if(objs==null)
				throw new ArgumentNullException("objs");
				        	DataRow dr;
			foreach(Administrator obj in objs)
			{
				// NewRow gives a row with the table's schema, and Rows.Add attaches it only after
				// FillDataRow has set its values.
				dr = dt.NewRow();
				obj.FillDataRow(dr, cne);						
				dt.Rows.Add(dr);
			}
        }

		public static void FillDataTable(DataTable dt, IList objs)
        {
			FillDataTable(dt,objs,ColumnNameEnum.PropertyName);			
        }
		
		/// <summary>
		/// Does nothing when no Administrator snapshot is held. Otherwise fields are restored
		/// through the setters, so each field that differs calls MarkUpdated, and dates come back
		/// from the snapshot's fields with their fractional seconds.
		/// </summary>
		public override void CancelEdit()
		{
			Administrator old = OldValue as Administrator;
			if(old!=null)
			{
								Seqno = old.Seqno;
								UserName = old.UserName;
								PassWord = old.PassWord;
								Mytemplatepath = old.Mytemplatepath;
								TemplateId = old.TemplateId;
								Webpath = old.Webpath;
								// The snapshot's raw fields are read here instead of its getters,
								// which would drop fractional seconds.
								Createdate = old.m_Createdate;
								Createby = old.Createby;
								Lastupdatedate = old.m_Lastupdatedate;
								Lastupdateby = old.Lastupdateby;
								Defaultlcid = old.Defaultlcid;
								Defaulthomepage = old.Defaulthomepage;
								Filepath = old.Filepath;
								HtmlCreateFolder = old.HtmlCreateFolder;
								Website = old.Website;
								// Clearing the snapshot makes a second CancelEdit do nothing until
								// a new snapshot is taken.
								OldValue=null;
			}
		}
		
		/// <summary>
		/// The key carries only Seqno. Key does not override Equals or GetHashCode, so two keys
		/// compare by reference; compare their Seqno values instead.
		/// </summary>
		public Key GetKey()

		{
			return new Key( Seqno);
		}
		
		/// <summary>
		/// A mutable holder for the Seqno identity, separate from the change-tracked model, so its
		/// setter calls no MarkUpdated.
		/// </summary>
		public sealed class Key
		{
			private int m_Seqno;
						
			public int Seqno
			{
				get { return m_Seqno;}
				set {m_Seqno = value;}
			}
			
			public Key(int pSeqno)
			{
				    m_Seqno = pSeqno;
			}
		}
	}
}
