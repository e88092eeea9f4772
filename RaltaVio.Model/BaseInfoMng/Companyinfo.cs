/*
 * Holds one company record as a change-tracked entity derived from BaseModel, and converts it to
 * and from ADO.NET DataRow and DataTable form. Each property setter compares the new value with
 * its backing field and calls MarkUpdated only when the value changes. The constructor calls
 * MarkNew, and CancelEdit copies values back from the OldValue snapshot. The static helpers map
 * the same 27 values under one of two column layouts chosen by ColumnNameEnum: DBName uses names
 * such as Key_Word and LasteUpdate_date, and PropertyName uses the property names. CreateDataTable
 * builds a matching table, FillDataRow and FillDataTable write objects into it, and Dr2Obj and
 * Dt2Objs read rows back.
 */
using System;
using System.Collections;
using System.Data;
using RaltaVio.FrameWork;

namespace RaltaVio.Model.BaseInfoMng 
{
    #region CompanyinfoModel
    /// <summary>
    /// CompanyinfoModel对象实体类
    /// </summary>
    [Serializable] 
    public class Companyinfo : BaseModel
    {
        #region Key组合类
        /// <summary>
        /// CompanyinfoModel Key组合类
        /// </summary>
        public sealed class Key
        {
            /// <summary>
            /// The only value a Key carries is Seqno. Key declares no Equals or GetHashCode, so two
            /// Key instances holding the same Seqno are equal only when they are the same object,
            /// for example when used as Hashtable keys.
            /// </summary>
            private Int32 m_Seqno;

            /// <summary>
            /// Seqno公司ID自动编号
            /// </summary>
            public Int32 Seqno
            {
                get { return m_Seqno; }
                // Unlike the entity's own Seqno setter, this setter calls nothing else, so
                // changing a Key never touches the Companyinfo it was taken from.
                set { m_Seqno = value; }
            }

            /// <summary>
            /// 构造函数
            /// <param name="pSeqno">公司ID自动编号</param>
            /// </summary>
            public Key(Int32 pSeqno)
            {
                // Copies the number at construction; GetKey relies on this to take a snapshot of
                // the entity's current Seqno.
                m_Seqno = pSeqno;
            }

        }
        #endregion // Key组合类

        #region 成员变量

        /// <summary>
        /// Fields start at 0, String.Empty or 1900-01-01, and a freshly constructed object reports
        /// these until a setter runs. Dr2Obj maps a DBNull integer or date back to the same 0 or
        /// 1900-01-01, but maps a DBNull string to null rather than String.Empty.
        /// </summary>
        private Int32 m_Seqno = 0;
        private String m_Title = String.Empty;
        private String m_Description = String.Empty;
        private String m_Introduction = String.Empty;
        private String m_Code = String.Empty;
        private String m_Filename = String.Empty;
        private String m_KeyWord = String.Empty;
        private String m_ContactUs = String.Empty;
        private String m_AccStatisticsCode = String.Empty;
        private String m_Companyname = String.Empty;
        private String m_Hangye = String.Empty;
        private String m_Guimao = String.Empty;
        private String m_Linkman = String.Empty;
        private String m_Phone = String.Empty;
        private String m_Mobile = String.Empty;
        private String m_Address = String.Empty;
        private String m_Zip = String.Empty;
        private String m_Email = String.Empty;
        private String m_Fax = String.Empty;
        private String m_Qq = String.Empty;
        private String m_Msn = String.Empty;
        private String m_Shenfen = String.Empty;
        private String m_City = String.Empty;
        private String m_Createby = String.Empty;
        /// <summary>
        /// Dr2Obj also writes 1900-01-01 for a DBNull date column, so after reading, a date that
        /// came from a null column looks the same as one stored as that day. The value's Kind is
        /// Unspecified.
        /// </summary>
        private DateTime m_Createdate = new DateTime(1900, 1, 1);
        private DateTime m_LasteupdateDate = new DateTime(1900, 1, 1);
        /// <summary>
        /// Accepts any Int32. No setter or mapper here limits it to the two values named in the
        /// property's summary.
        /// </summary>
        private Int32 m_Licd = 0;
        
        #endregion // End of 成员变量


        #region 公共属性

        /// <summary>
        /// Seqno公司ID自动编号
        /// </summary>
        public Int32 Seqno
        {

            set
            {
                // Int32.Equals compares values, so assigning the current number again leaves the
                // object unmarked. For example, setting 5 when m_Seqno is 5 skips MarkUpdated, and
                // setting 6 calls it once.
                if ( !m_Seqno.Equals(value) )
                {
                    m_Seqno = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Seqno; }
        }

        /// <summary>
        /// Title标题
        /// </summary>
        public String Title
        {
            set
            {
                // The null test guards the Equals call: when the field is null the branch is
                // always taken, so assigning null over null still calls MarkUpdated. When the
                // field holds text, the instance String.Equals is ordinal and returns false for a
                // null value. So "A" to null and "A" to "a" both count as changes, while "A" to
                // "A" does not. Every string property below repeats this pattern.
                if ( m_Title == null || !m_Title.Equals(value) )
                {
                    m_Title = value;
                    this.MarkUpdated();
                }            
            }
            // Returns the field as stored, which is null after Dr2Obj reads a DBNull column or
            // after a caller assigns null.
            get { return m_Title; }
        }

        /// <summary>
        /// Description公司描述
        /// </summary>
        public String Description
        {
            set
            {
                if ( m_Description == null || !m_Description.Equals(value) )
                {
                    m_Description = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Description; }
        }

        /// <summary>
        /// Introduction公司简介
        /// </summary>
        public String Introduction
        {
            set
            {
                if ( m_Introduction == null || !m_Introduction.Equals(value) )
                {
                    m_Introduction = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Introduction; }
        }

        /// <summary>
        /// Code附加代码
        /// </summary>
        public String Code
        {
            set
            {
                if ( m_Code == null || !m_Code.Equals(value) )
                {
                    m_Code = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Code; }
        }

        /// <summary>
        /// Filename首页文件名
        /// </summary>
        public String Filename
        {
            set
            {
                if ( m_Filename == null || !m_Filename.Equals(value) )
                {
                    m_Filename = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Filename; }
        }

        /// <summary>
        /// KeyWord公司关键词
        /// </summary>
        public String KeyWord
        {
            set
            {
                if ( m_KeyWord == null || !m_KeyWord.Equals(value) )
                {
                    m_KeyWord = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_KeyWord; }
        }

        /// <summary>
        /// ContactUs联系我们
        /// </summary>
        public String ContactUs
        {
            set
            {
                if ( m_ContactUs == null || !m_ContactUs.Equals(value) )
                {
                    m_ContactUs = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_ContactUs; }
        }

        /// <summary>
        /// AccStatisticsCode流量统计
        /// </summary>
        public String AccStatisticsCode
        {
            set
            {
                if ( m_AccStatisticsCode == null || !m_AccStatisticsCode.Equals(value) )
                {
                    m_AccStatisticsCode = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_AccStatisticsCode; }
        }

        /// <summary>
        /// Companyname公司名称
        /// </summary>
        public String Companyname
        {
            set
            {
                if ( m_Companyname == null || !m_Companyname.Equals(value) )
                {
                    m_Companyname = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Companyname; }
        }

        /// <summary>
        /// Hangye行业
        /// </summary>
        public String Hangye
        {
            set
            {
                if ( m_Hangye == null || !m_Hangye.Equals(value) )
                {
                    m_Hangye = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Hangye; }
        }

        /// <summary>
        /// Guimao规模
        /// </summary>
        public String Guimao
        {
            set
            {
                if ( m_Guimao == null || !m_Guimao.Equals(value) )
                {
                    m_Guimao = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Guimao; }
        }

        /// <summary>
        /// Linkman联系人
        /// </summary>
        public String Linkman
        {
            set
            {
                if ( m_Linkman == null || !m_Linkman.Equals(value) )
                {
                    m_Linkman = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Linkman; }
        }

        /// <summary>
        /// Phone电话号码
        /// </summary>
        public String Phone
        {
            set
            {
                if ( m_Phone == null || !m_Phone.Equals(value) )
                {
                    m_Phone = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Phone; }
        }

        /// <summary>
        /// Mobile手机号码
        /// </summary>
        public String Mobile
        {
            set
            {
                if ( m_Mobile == null || !m_Mobile.Equals(value) )
                {
                    m_Mobile = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Mobile; }
        }

        /// <summary>
        /// Address地址
        /// </summary>
        public String Address
        {
            set
            {
                if ( m_Address == null || !m_Address.Equals(value) )
                {
                    m_Address = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Address; }
        }

        /// <summary>
        /// Zip邮编
        /// </summary>
        public String Zip
        {
            set
            {
                if ( m_Zip == null || !m_Zip.Equals(value) )
                {
                    m_Zip = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Zip; }
        }

        /// <summary>
        /// Email电子邮件
        /// </summary>
        public String Email
        {
            set
            {
                if ( m_Email == null || !m_Email.Equals(value) )
                {
                    m_Email = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Email; }
        }

        /// <summary>
        /// Fax传真
        /// </summary>
        public String Fax
        {
            set
            {
                if ( m_Fax == null || !m_Fax.Equals(value) )
                {
                    m_Fax = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Fax; }
        }

        /// <summary>
        /// QQQQ
        /// </summary>
        public String Qq
        {
            set
            {
                if ( m_Qq == null || !m_Qq.Equals(value) )
                {
                    m_Qq = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Qq; }
        }

        /// <summary>
        /// Msn微软ＭSN
        /// </summary>
        public String Msn
        {
            set
            {
                if ( m_Msn == null || !m_Msn.Equals(value) )
                {
                    m_Msn = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Msn; }
        }

        /// <summary>
        /// Shenfen身份
        /// </summary>
        public String Shenfen
        {
            set
            {
                if ( m_Shenfen == null || !m_Shenfen.Equals(value) )
                {
                    m_Shenfen = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Shenfen; }
        }

        /// <summary>
        /// City城市
        /// </summary>
        public String City
        {
            set
            {
                if ( m_City == null || !m_City.Equals(value) )
                {
                    m_City = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_City; }
        }

        /// <summary>
        /// Createby建立人
        /// </summary>
        public String Createby
        {
            set
            {
                if ( m_Createby == null || !m_Createby.Equals(value) )
                {
                    m_Createby = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Createby; }
        }

        /// <summary>
        /// Createdate建立日期
        /// </summary>
        public DateTime Createdate
        {
            set
            {
                // Compares the full stored value against the new one; DateTime.Equals compares
                // ticks and ignores Kind. Because the getter drops fractions of a second, writing
                // back a value just read can still count as a change. With 12:30:45.678 stored,
                // the getter yields 12:30:45, and assigning that calls MarkUpdated and stores the
                // truncated value.
                if ( !m_Createdate.Equals(value) )
                {
                    m_Createdate = value;
                    this.MarkUpdated();
                }            
            }
            // Round-tripping through text drops everything below whole seconds. For example,
            // 12:30:45.678 reads back as 12:30:45, and the result's Kind is Unspecified. The
            // stored field keeps full precision, so this getter can differ from m_Createdate.
            // FillDataRow reads through this getter; Equals and CancelEdit read the field.
            get { return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss")); }
        }

        /// <summary>
        /// LasteupdateDate异动日期
        /// </summary>
        public DateTime LasteupdateDate
        {
            set
            {
                if ( !m_LasteupdateDate.Equals(value) )
                {
                    m_LasteupdateDate = value;
                    this.MarkUpdated();
                }            
            }
            // Truncates to whole seconds, as Createdate does. ToString and Parse here both use the
            // current thread culture. GetHashCode works on the untruncated field, so two objects
            // whose getters return the same second can still hash differently.
            get { return DateTime.Parse(m_LasteupdateDate.ToString("yyyy-MM-dd HH:mm:ss")); }
        }

        /// <summary>
        /// Licd是否删除0为正常１为删除
        /// </summary>
        public Int32 Licd
        {
            set
            {
                // No range check is made: any Int32 is stored, and only a change from the current
                // value calls MarkUpdated.
                if ( !m_Licd.Equals(value) )
                {
                    m_Licd = value;
                    this.MarkUpdated();
                }            
            }
            get { return m_Licd; }
        }

        
        #endregion // End of 公共属性

        #region 构造函数
        /// <summary>
        /// CompanyinfoModel构造函数
        /// </summary>
        public Companyinfo()
        {
            // Every instance starts by calling MarkNew, including each one Dr2Obj builds. Dr2Obj
            // then assigns through the setters, so any column that differs from the field defaults
            // also calls MarkUpdated on that new object.
            this.MarkNew();
        }
        #endregion // 构造函数

        #region GetOldValue
        /// <summary>
        /// 取得旧值
        /// </summary>
        public Companyinfo GetOldValue()
        {
            // The as cast yields null both when no OldValue is held and when OldValue holds
            // something other than a Companyinfo, so callers must test the result before reading
            // it.
            return this.OldValue as Companyinfo;
        }
        #endregion

        #region 静态方法

        /// <summary>
        /// 取得列名Data Table
        /// </summary>
        /// <returns>建立列名的data Ｔable</returns>
        public static DataTable CreateDataTable(String tableName,
                                                ColumnNameEnum cne)
        {
            // Builds an empty table whose column names follow the chosen layout and whose column
            // types match the properties: Int32 for Seqno and Licd, DateTime for the two dates,
            // and String for the rest. Columns are added in field declaration order in both
            // layouts. A ColumnNameEnum value other than DBName or PropertyName yields a table
            // with no columns.
            DataTable objDataTable = new DataTable( tableName );
            if (cne == ColumnNameEnum.DBName)
            {
                // These names must match the DBName branches of FillDataRow and Dr2Obj. They
                // differ from the property names by underscores (Key_Word, Contact_Us,
                // Acc_Statistics_Code, LasteUpdate_date) and by capitalisation (FileName, hangye,
                // guimao, ShenFen, CreateBy, CreateDate). Renaming a column here means changing
                // the same name in both methods; a name the row lacks makes the DataRow indexer
                // throw ArgumentException.
                objDataTable.Columns.Add( new DataColumn("Seqno", typeof(Int32)) );
                objDataTable.Columns.Add( new DataColumn("Title", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Description", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Introduction", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Code", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("FileName", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Key_Word", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Contact_Us", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Acc_Statistics_Code", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Companyname", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("hangye", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("guimao", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Linkman", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Phone", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Mobile", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Address", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Zip", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Email", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Fax", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Qq", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Msn", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("ShenFen", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("City", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("CreateBy", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("CreateDate", typeof(DateTime)) );
                objDataTable.Columns.Add( new DataColumn("LasteUpdate_date", typeof(DateTime)) );
                objDataTable.Columns.Add( new DataColumn("Licd", typeof(Int32)) );

            }
            else if (cne == ColumnNameEnum.PropertyName)
            {
                // Each column name equals its property's name. This layout is what
                // CreateDataTable(), FillDataRow(dr), Dt2Objs(dt) and FillDataTable(dt, objs) use
                // by default.
                objDataTable.Columns.Add( new DataColumn("Seqno", typeof(Int32)) );
                objDataTable.Columns.Add( new DataColumn("Title", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Description", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Introduction", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Code", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Filename", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("KeyWord", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("ContactUs", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("AccStatisticsCode", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Companyname", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Hangye", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Guimao", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Linkman", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Phone", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Mobile", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Address", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Zip", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Email", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Fax", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Qq", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Msn", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Shenfen", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("City", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Createby", typeof(String)) );
                objDataTable.Columns.Add( new DataColumn("Createdate", typeof(DateTime)) );
                objDataTable.Columns.Add( new DataColumn("LasteupdateDate", typeof(DateTime)) );
                objDataTable.Columns.Add( new DataColumn("Licd", typeof(Int32)) );

            }
            // The returned table has no rows. Fill it with FillDataRow or FillDataTable, passing
            // the same ColumnNameEnum value that built it.
            return objDataTable;
        }
        
        /// <summary>
        /// 取得列名data Ｔable
        /// </summary>
        /// <returns>建立有列名的Data Table</returns>
        public static DataTable CreateDataTable( ColumnNameEnum cne )
        { 
            // Passes null as the table name; the columns are built exactly as in the two-argument
            // overload.
            return CreateDataTable(null, cne);
        }

        /// <summary>
        /// 取得列名data Ｔable
        /// </summary>
        /// <returns>建立有列名的Data Table</returns>
        public static DataTable CreateDataTable()
        {
            // Defaults to the PropertyName layout.
            return CreateDataTable( ColumnNameEnum.PropertyName );
        }

        /// <summary>
        /// 从一个对象实体填充Dataｒow数据
        /// </summary>
        /// <param name="dr">Data Row</param>
        /// <param name="cne">枚举属性名或数据库栏名</param>
        public void FillDataRow(DataRow dr, 
                                ColumnNameEnum cne)
        {
            // A null row is rejected before anything is written. Otherwise the row must come from
            // a table that has the layout's columns, such as one from CreateDataTable with the
            // same cne. If it does not, the first absent name throws ArgumentException after the
            // earlier columns have already been written.
            if(dr == null) 
            {
                throw new ArgumentNullException("dr");
            }
            // If cne matches neither branch, the method returns without writing anything.
            if (ColumnNameEnum.DBName == cne)
            {
                // Values are read through the getters, so Createdate and LasteupdateDate reach the
                // row truncated to whole seconds. String fields are passed on as stored.
                dr["Seqno"] = this.Seqno;
                dr["Title"] = this.Title;
                dr["Description"] = this.Description;
                dr["Introduction"] = this.Introduction;
                dr["Code"] = this.Code;
                dr["FileName"] = this.Filename;
                dr["Key_Word"] = this.KeyWord;
                dr["Contact_Us"] = this.ContactUs;
                dr["Acc_Statistics_Code"] = this.AccStatisticsCode;
                dr["Companyname"] = this.Companyname;
                dr["hangye"] = this.Hangye;
                dr["guimao"] = this.Guimao;
                dr["Linkman"] = this.Linkman;
                dr["Phone"] = this.Phone;
                dr["Mobile"] = this.Mobile;
                dr["Address"] = this.Address;
                dr["Zip"] = this.Zip;
                dr["Email"] = this.Email;
                dr["Fax"] = this.Fax;
                dr["Qq"] = this.Qq;
                dr["Msn"] = this.Msn;
                dr["ShenFen"] = this.Shenfen;
                dr["City"] = this.City;
                dr["CreateBy"] = this.Createby;
                dr["CreateDate"] = this.Createdate;
                dr["LasteUpdate_date"] = this.LasteupdateDate;
                dr["Licd"] = this.Licd;

            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                // Writes the same values as the DBName branch, under the property-named columns.
                dr["Seqno"] = this.Seqno;
                dr["Title"] = this.Title;
                dr["Description"] = this.Description;
                dr["Introduction"] = this.Introduction;
                dr["Code"] = this.Code;
                dr["Filename"] = this.Filename;
                dr["KeyWord"] = this.KeyWord;
                dr["ContactUs"] = this.ContactUs;
                dr["AccStatisticsCode"] = this.AccStatisticsCode;
                dr["Companyname"] = this.Companyname;
                dr["Hangye"] = this.Hangye;
                dr["Guimao"] = this.Guimao;
                dr["Linkman"] = this.Linkman;
                dr["Phone"] = this.Phone;
                dr["Mobile"] = this.Mobile;
                dr["Address"] = this.Address;
                dr["Zip"] = this.Zip;
                dr["Email"] = this.Email;
                dr["Fax"] = this.Fax;
                dr["Qq"] = this.Qq;
                dr["Msn"] = this.Msn;
                dr["Shenfen"] = this.Shenfen;
                dr["City"] = this.City;
                dr["Createby"] = this.Createby;
                dr["Createdate"] = this.Createdate;
                dr["LasteupdateDate"] = this.LasteupdateDate;
                dr["Licd"] = this.Licd;

            }
        }
        
        /// <summary>
        /// 从一个对象实体填充Dataｒow数据
        /// </summary>
        /// <param name="dr">Data Row</param>
        public void FillDataRow(DataRow dr)
        {
            // Defaults to PropertyName, whereas the single-argument Dr2Obj defaults to DBName.
            this.FillDataRow(dr, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 从一个Dataｒow映射到一个对象实体的属性
        /// </summary>
        /// <param name="dr">Data Row</param>
        /// <param name="cne">枚举属性名或数据库栏名</param>
        /// <returns></returns>
        public static Companyinfo Dr2Obj(DataRow dr,
                                         ColumnNameEnum cne)
        {
            // Builds a new object and assigns each column through its setter. Each value is first
            // compared with Convert.DBNull: a DBNull becomes 0 for Seqno and Licd, null for
            // strings, and 1900-01-01 for dates. Any other value goes through Convert.ChangeType,
            // so a Seqno column holding the string "42" yields 42, while "abc" throws
            // FormatException.
            if(dr == null) 
            {
                throw new ArgumentNullException("dr");
            }
            // The constructor calls MarkNew before any column is read, so the returned object is
            // always marked new. Most assignments below also call MarkUpdated, because they differ
            // from the field defaults.
            Companyinfo objCompanyinfo = new Companyinfo();
            if (ColumnNameEnum.DBName == cne)
            {
                // Comparing with Convert.DBNull by == is reference equality on object. This works
                // because DBNull has the single instance DBNull.Value.
                objCompanyinfo.Seqno = dr["Seqno"] == Convert.DBNull
                                    ? 0
                                    : (Int32)Convert.ChangeType( dr["Seqno"], typeof(Int32) );
                // A DBNull text column yields null rather than String.Empty. The new object's
                // field starts as String.Empty, and String.Empty.Equals(null) is false, so the
                // setter stores null and calls MarkUpdated.
                objCompanyinfo.Title = dr["Title"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Title"], typeof(String) );
                objCompanyinfo.Description = dr["Description"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Description"], typeof(String) );
                objCompanyinfo.Introduction = dr["Introduction"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Introduction"], typeof(String) );
                objCompanyinfo.Code = dr["Code"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Code"], typeof(String) );
                objCompanyinfo.Filename = dr["FileName"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["FileName"], typeof(String) );
                objCompanyinfo.KeyWord = dr["Key_Word"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Key_Word"], typeof(String) );
                objCompanyinfo.ContactUs = dr["Contact_Us"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Contact_Us"], typeof(String) );
                objCompanyinfo.AccStatisticsCode = dr["Acc_Statistics_Code"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Acc_Statistics_Code"], typeof(String) );
                objCompanyinfo.Companyname = dr["Companyname"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Companyname"], typeof(String) );
                objCompanyinfo.Hangye = dr["hangye"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["hangye"], typeof(String) );
                objCompanyinfo.Guimao = dr["guimao"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["guimao"], typeof(String) );
                objCompanyinfo.Linkman = dr["Linkman"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Linkman"], typeof(String) );
                objCompanyinfo.Phone = dr["Phone"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Phone"], typeof(String) );
                objCompanyinfo.Mobile = dr["Mobile"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Mobile"], typeof(String) );
                objCompanyinfo.Address = dr["Address"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Address"], typeof(String) );
                objCompanyinfo.Zip = dr["Zip"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Zip"], typeof(String) );
                objCompanyinfo.Email = dr["Email"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Email"], typeof(String) );
                objCompanyinfo.Fax = dr["Fax"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Fax"], typeof(String) );
                objCompanyinfo.Qq = dr["Qq"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Qq"], typeof(String) );
                objCompanyinfo.Msn = dr["Msn"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Msn"], typeof(String) );
                objCompanyinfo.Shenfen = dr["ShenFen"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["ShenFen"], typeof(String) );
                objCompanyinfo.City = dr["City"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["City"], typeof(String) );
                objCompanyinfo.Createby = dr["CreateBy"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["CreateBy"], typeof(String) );
                // The date is stored in m_Createdate with whatever fraction of a second the column
                // held; only the getter truncates it.
                objCompanyinfo.Createdate = dr["CreateDate"] == Convert.DBNull
                                    ? new DateTime(1900, 1, 1)
                                    : (DateTime)Convert.ChangeType( dr["CreateDate"], typeof(DateTime) );
                objCompanyinfo.LasteupdateDate = dr["LasteUpdate_date"] == Convert.DBNull
                                    ? new DateTime(1900, 1, 1)
                                    : (DateTime)Convert.ChangeType( dr["LasteUpdate_date"], typeof(DateTime) );
                objCompanyinfo.Licd = dr["Licd"] == Convert.DBNull
                                    ? 0
                                    : (Int32)Convert.ChangeType( dr["Licd"], typeof(Int32) );

            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                // Reads the PropertyName layout, which is the layout that tables from
                // CreateDataTable() and FillDataTable with default arguments have.
                objCompanyinfo.Seqno = dr["Seqno"] == Convert.DBNull
                                    ? 0
                                    : (Int32)Convert.ChangeType( dr["Seqno"], typeof(Int32) );
                objCompanyinfo.Title = dr["Title"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Title"], typeof(String) );
                objCompanyinfo.Description = dr["Description"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Description"], typeof(String) );
                objCompanyinfo.Introduction = dr["Introduction"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Introduction"], typeof(String) );
                objCompanyinfo.Code = dr["Code"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Code"], typeof(String) );
                objCompanyinfo.Filename = dr["Filename"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Filename"], typeof(String) );
                objCompanyinfo.KeyWord = dr["KeyWord"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["KeyWord"], typeof(String) );
                objCompanyinfo.ContactUs = dr["ContactUs"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["ContactUs"], typeof(String) );
                objCompanyinfo.AccStatisticsCode = dr["AccStatisticsCode"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["AccStatisticsCode"], typeof(String) );
                objCompanyinfo.Companyname = dr["Companyname"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Companyname"], typeof(String) );
                objCompanyinfo.Hangye = dr["Hangye"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Hangye"], typeof(String) );
                objCompanyinfo.Guimao = dr["Guimao"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Guimao"], typeof(String) );
                objCompanyinfo.Linkman = dr["Linkman"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Linkman"], typeof(String) );
                objCompanyinfo.Phone = dr["Phone"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Phone"], typeof(String) );
                objCompanyinfo.Mobile = dr["Mobile"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Mobile"], typeof(String) );
                objCompanyinfo.Address = dr["Address"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Address"], typeof(String) );
                objCompanyinfo.Zip = dr["Zip"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Zip"], typeof(String) );
                objCompanyinfo.Email = dr["Email"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Email"], typeof(String) );
                objCompanyinfo.Fax = dr["Fax"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Fax"], typeof(String) );
                objCompanyinfo.Qq = dr["Qq"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Qq"], typeof(String) );
                objCompanyinfo.Msn = dr["Msn"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Msn"], typeof(String) );
                objCompanyinfo.Shenfen = dr["Shenfen"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Shenfen"], typeof(String) );
                objCompanyinfo.City = dr["City"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["City"], typeof(String) );
                objCompanyinfo.Createby = dr["Createby"] == Convert.DBNull
                                    ? null
                                    : (String)Convert.ChangeType( dr["Createby"], typeof(String) );
                objCompanyinfo.Createdate = dr["Createdate"] == Convert.DBNull
                                    ? new DateTime(1900, 1, 1)
                                    : (DateTime)Convert.ChangeType( dr["Createdate"], typeof(DateTime) );
                objCompanyinfo.LasteupdateDate = dr["LasteupdateDate"] == Convert.DBNull
                                    ? new DateTime(1900, 1, 1)
                                    : (DateTime)Convert.ChangeType( dr["LasteupdateDate"], typeof(DateTime) );
                objCompanyinfo.Licd = dr["Licd"] == Convert.DBNull
                                    ? 0
                                    : (Int32)Convert.ChangeType( dr["Licd"], typeof(Int32) );

            }

            // For a cne outside both branches, the object comes back with only the constructor
            // defaults and MarkNew applied.
            return objCompanyinfo;
        }
        
        /// <summary>
        /// 从一个Dataｒow映射到一个对象实体的属性
        /// </summary>
        /// <param name="dr">Data Row</param>
        /// <returns></returns>
        public static Companyinfo Dr2Obj( DataRow dr )
        {
            // This overload defaults to DBName, while the single-argument Dt2Objs, FillDataRow and
            // CreateDataTable default to PropertyName. A row from a table made by
            // CreateDataTable() must therefore be read with Dr2Obj(dr,
            // ColumnNameEnum.PropertyName).
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

        /// <summary>
        /// 从一个Datatable映射到一个Objectｓ（IList）
        /// </summary>
        /// <param name="dt">Data Table</param>
        /// <param name="cne">枚举属性名或数据库栏名</param>
        /// <returns></returns>
        public static IList Dt2Objs( DataTable dt, 
                                    ColumnNameEnum cne)
        {
            // Maps rows in the table's row order into an ArrayList of Companyinfo, and an empty
            // table gives an empty list. If any row fails to convert, the exception leaves the
            // loop and no partial list is returned.
            if(dt == null) 
            {
                throw new ArgumentNullException("dt");
            }
            ArrayList al = new ArrayList();
            foreach(DataRow dr in dt.Rows)
            {
                al.Add( Dr2Obj(dr, cne) );
            }
            return al;
        }
        
        /// <summary>
        /// 从一个Datatable映射到一个Objectｓ（IList）
        /// </summary>
        /// <param name="dt">Data Table</param>
        /// <returns></returns>
        public static IList Dt2Objs( DataTable dt )
        {
            // Defaults to PropertyName, unlike Dr2Obj(dr), which reads DBName.
            return Dt2Objs(dt, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 从Objectｓ填充ＤataＴable数据
        /// </summary>
        /// <param name="dt">Data Table</param>
        /// <param name="objs">实体类数组</param>
        /// <param name="cne">枚举属性名或数据库栏名</param>
        public static void FillDataTable( DataTable dt,
                                          IList objs,
                                          ColumnNameEnum cne)
        {
            // Appends one row per element, in list order. Each row comes from NewRow so it carries
            // dt's schema, is filled while still detached, and is only then added. A row whose
            // fill throws is therefore never attached, while rows added for earlier elements stay
            // in dt.
            if(dt == null) 
            {
                throw new ArgumentNullException("dt");
            }
            if(objs == null) 
            {
                throw new ArgumentNullException("objs");
            }
            Companyinfo objCompanyinfo;
            DataRow dr;
            foreach(Object obj in objs)
            {
                // An element that is not a Companyinfo throws InvalidCastException here. A null
                // element passes the cast and then throws NullReferenceException at the
                // FillDataRow call.
                objCompanyinfo = (Companyinfo)obj;
                dr = dt.NewRow();
                objCompanyinfo.FillDataRow(dr, cne);
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 从Objectｓ填充ＤataＴable数据
        /// </summary>
        /// <param name="dt">Data Table</param>
        /// <param name="objs">实体类数组</param>
        public static void FillDataTable( DataTable dt, IList objs )
        {
            // Defaults to PropertyName, so dt should have come from CreateDataTable() or
            // CreateDataTable(ColumnNameEnum.PropertyName).
            FillDataTable( dt, objs, ColumnNameEnum.PropertyName );
        }

        #endregion // End of 静态方法

        #region CancelEdit
        /// <summary>
        /// 取消编辑，修改属性值为旧值
        /// </summary>
        public override void CancelEdit()
        {
            // Does nothing when no Companyinfo snapshot is held, so a second call right after a
            // successful one returns without changes.
            Companyinfo ov = this.OldValue as Companyinfo;
            if (ov != null)
            {
                // Values are restored through the setters, so each field that differs from the
                // snapshot calls MarkUpdated. Dates come from the snapshot's fields and keep any
                // sub-second part.
                this.Seqno = ov.Seqno;
                this.Title = ov.Title;
                this.Description = ov.Description;
                this.Introduction = ov.Introduction;
                this.Code = ov.Code;
                this.Filename = ov.Filename;
                this.KeyWord = ov.KeyWord;
                this.ContactUs = ov.ContactUs;
                this.AccStatisticsCode = ov.AccStatisticsCode;
                this.Companyname = ov.Companyname;
                this.Hangye = ov.Hangye;
                this.Guimao = ov.Guimao;
                this.Linkman = ov.Linkman;
                this.Phone = ov.Phone;
                this.Mobile = ov.Mobile;
                this.Address = ov.Address;
                this.Zip = ov.Zip;
                this.Email = ov.Email;
                this.Fax = ov.Fax;
                this.Qq = ov.Qq;
                this.Msn = ov.Msn;
                this.Shenfen = ov.Shenfen;
                this.City = ov.City;
                this.Createby = ov.Createby;
                this.Createdate = ov.m_Createdate;
                this.LasteupdateDate = ov.m_LasteupdateDate;
                this.Licd = ov.Licd;
                // Clearing the snapshot after the copy means GetOldValue returns null afterwards,
                // until OldValue is set again.
                this.OldValue = null;
            }
        }
        #endregion


        #region GetKey
        /// <summary>
        /// 取得Key属性组合类
        /// </summary>
        public Key GetKey()
        {
            // Returns a new Key on each call, holding the Seqno value at that moment. Later
            // changes to the entity do not reach keys already handed out, and changes to a key do
            // not reach the entity.
            return new Key(this.Seqno);
        }
        #endregion

        #region Override Object.Equals
        /// <summary>
        /// Override Object.Equals
        /// </summary>
        public override bool Equals(object obj)
        {
            // Accepts any object that is a Companyinfo, subclasses included, and returns false for
            // null or another type. The obj == this test compares references, because both
            // operands are typed object.
            if ( null == obj || !(obj is Companyinfo))
                return false;
            else
            {
                if (obj == this)
                    return true;
                Companyinfo p = (Companyinfo)obj;
                // Compares this object's fields against the other object's properties; for Seqno,
                // Licd and the strings the getters return the fields unchanged. The static
                // String.Equals(a, b) is ordinal and treats two nulls as equal, but null and
                // String.Empty as different. So an object read from a DBNull text column does not
                // equal a freshly constructed one.
                if ( ! m_Seqno.Equals( p.Seqno ) ) return false;
                if ( ! String.Equals( m_Title, p.Title ) ) return false;
                if ( ! String.Equals( m_Description, p.Description ) ) return false;
                if ( ! String.Equals( m_Introduction, p.Introduction ) ) return false;
                if ( ! String.Equals( m_Code, p.Code ) ) return false;
                if ( ! String.Equals( m_Filename, p.Filename ) ) return false;
                if ( ! String.Equals( m_KeyWord, p.KeyWord ) ) return false;
                if ( ! String.Equals( m_ContactUs, p.ContactUs ) ) return false;
                if ( ! String.Equals( m_AccStatisticsCode, p.AccStatisticsCode ) ) return false;
                if ( ! String.Equals( m_Companyname, p.Companyname ) ) return false;
                if ( ! String.Equals( m_Hangye, p.Hangye ) ) return false;
                if ( ! String.Equals( m_Guimao, p.Guimao ) ) return false;
                if ( ! String.Equals( m_Linkman, p.Linkman ) ) return false;
                if ( ! String.Equals( m_Phone, p.Phone ) ) return false;
                if ( ! String.Equals( m_Mobile, p.Mobile ) ) return false;
                if ( ! String.Equals( m_Address, p.Address ) ) return false;
                if ( ! String.Equals( m_Zip, p.Zip ) ) return false;
                if ( ! String.Equals( m_Email, p.Email ) ) return false;
                if ( ! String.Equals( m_Fax, p.Fax ) ) return false;
                if ( ! String.Equals( m_Qq, p.Qq ) ) return false;
                if ( ! String.Equals( m_Msn, p.Msn ) ) return false;
                if ( ! String.Equals( m_Shenfen, p.Shenfen ) ) return false;
                if ( ! String.Equals( m_City, p.City ) ) return false;
                if ( ! String.Equals( m_Createby, p.Createby ) ) return false;
                // The dates compare the raw fields on both sides, so 12:30:45.100 and 12:30:45.900
                // are unequal even though both getters return 12:30:45.
                if ( ! m_Createdate.Equals( p.m_Createdate ) ) return false;
                if ( ! m_LasteupdateDate.Equals( p.m_LasteupdateDate ) ) return false;
                if ( ! m_Licd.Equals( p.Licd ) ) return false;
                return true;
            }
        }
        #endregion
        
        #region Override Object.GetHashCode
        /// <summary>
        /// Override Object.GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same fields Equals compares, read directly, with a null string contributing
            // nothing, so two objects Equals calls equal get the same hash. The hash changes
            // whenever a field does, so an instance edited while it is a Hashtable key is no
            // longer found under its new hash.
            int hc = 0;

            // Each step moves the running value up 8 bits and XORs in the next field's hash. Bits
            // pushed past bit 31 are dropped, not wrapped, and the shift never throws.
            hc <<= 8;
            hc ^= m_Seqno.GetHashCode();
            hc <<= 8;
            // Skipping a null field avoids calling GetHashCode on a null reference, and leaves the
            // shifted value unchanged for that step.
            if (m_Title != null)
            {
                hc ^= m_Title.GetHashCode();
            }
            hc <<= 8;
            if (m_Description != null)
            {
                hc ^= m_Description.GetHashCode();
            }
            hc <<= 8;
            if (m_Introduction != null)
            {
                hc ^= m_Introduction.GetHashCode();
            }
            hc <<= 8;
            if (m_Code != null)
            {
                hc ^= m_Code.GetHashCode();
            }
            hc <<= 8;
            if (m_Filename != null)
            {
                hc ^= m_Filename.GetHashCode();
            }
            hc <<= 8;
            if (m_KeyWord != null)
            {
                hc ^= m_KeyWord.GetHashCode();
            }
            hc <<= 8;
            if (m_ContactUs != null)
            {
                hc ^= m_ContactUs.GetHashCode();
            }
            hc <<= 8;
            if (m_AccStatisticsCode != null)
            {
                hc ^= m_AccStatisticsCode.GetHashCode();
            }
            hc <<= 8;
            if (m_Companyname != null)
            {
                hc ^= m_Companyname.GetHashCode();
            }
            hc <<= 8;
            if (m_Hangye != null)
            {
                hc ^= m_Hangye.GetHashCode();
            }
            hc <<= 8;
            if (m_Guimao != null)
            {
                hc ^= m_Guimao.GetHashCode();
            }
            hc <<= 8;
            if (m_Linkman != null)
            {
                hc ^= m_Linkman.GetHashCode();
            }
            hc <<= 8;
            if (m_Phone != null)
            {
                hc ^= m_Phone.GetHashCode();
            }
            hc <<= 8;
            if (m_Mobile != null)
            {
                hc ^= m_Mobile.GetHashCode();
            }
            hc <<= 8;
            if (m_Address != null)
            {
                hc ^= m_Address.GetHashCode();
            }
            hc <<= 8;
            if (m_Zip != null)
            {
                hc ^= m_Zip.GetHashCode();
            }
            hc <<= 8;
            if (m_Email != null)
            {
                hc ^= m_Email.GetHashCode();
            }
            hc <<= 8;
            if (m_Fax != null)
            {
                hc ^= m_Fax.GetHashCode();
            }
            hc <<= 8;
            if (m_Qq != null)
            {
                hc ^= m_Qq.GetHashCode();
            }
            hc <<= 8;
            if (m_Msn != null)
            {
                hc ^= m_Msn.GetHashCode();
            }
            hc <<= 8;
            if (m_Shenfen != null)
            {
                hc ^= m_Shenfen.GetHashCode();
            }
            hc <<= 8;
            if (m_City != null)
            {
                hc ^= m_City.GetHashCode();
            }
            hc <<= 8;
            if (m_Createby != null)
            {
                hc ^= m_Createby.GetHashCode();
            }
            hc <<= 8;
            hc ^= m_Createdate.GetHashCode();
            hc <<= 8;
            hc ^= m_LasteupdateDate.GetHashCode();
            hc <<= 8;
            hc ^= m_Licd.GetHashCode();

            // Tracing the shifts: after four later shifts a contribution has left all 32 bits. So
            // the value returned depends only on the low 8 bits of m_Createby's hash, the low 16
            // of m_Createdate's, the low 24 of m_LasteupdateDate's, and all of m_Licd's.
            return hc;
        }
        #endregion
    }
    #endregion // End of CompanyinfoModel
}
