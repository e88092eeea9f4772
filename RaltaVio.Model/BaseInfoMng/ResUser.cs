/*
 * Holds one member record in eighteen fields and converts it to and from ADO.NET DataRow and
 * DataTable objects. The constructor calls MarkNew. Each property setter stores the value and
 * calls MarkUpdated when the value differs from the stored one, or when the stored string is null.
 * These calls, together with OldValue, are the change-tracking members of BaseModel: CancelEdit
 * copies OldValue back and GetOldValue exposes it. ColumnNameEnum chooses between two sets of
 * column names, database names such as Res_User_ID and property names such as ResUserId, so a
 * table must be built, filled and read with the same choice. Equals compares the whole record,
 * while the nested Key compares only the member id.
 */
using System;
using System.Collections;
using System.Data;

namespace RaltaVio.Model.BaseInfoMng
{
    /// <summary>
    /// 会员
    /// </summary>
    [Serializable]
    public class ResUser : BaseModel
    {
        #region Field

        /// <summary>
        /// 会员ID
        /// </summary>
        private int m_ResUserId = 0;
        /// <summary>
        /// 会员编号
        /// </summary>
        private string m_UserNo = string.Empty;
        /// <summary>
        /// 登入密码
        /// </summary>
        private string m_PassdWod = string.Empty;
        /// <summary>
        /// 客户名称
        /// </summary>
        private string m_UserName = string.Empty;
        /// <summary>
        /// 地址
        /// </summary>
        private string m_Address = string.Empty;
        /// <summary>
        /// 邮政编码
        /// </summary>
        private string m_PostCode = string.Empty;
        /// <summary>
        /// 信用额
        /// </summary>
        private int m_CreditLevel = 0;
        /// <summary>
        /// MSN
        /// </summary>
        private string m_Msn = string.Empty;
        /// <summary>
        /// QQ
        /// </summary>
        private string m_Qq = string.Empty;
        /// <summary>
        /// 办公电话
        /// </summary>
        private string m_OfficeTel = string.Empty;
        /// <summary>
        /// 家庭电话
        /// </summary>
        private string m_HomeTel = string.Empty;
        /// <summary>
        /// 手机
        /// </summary>
        private string m_Mobile = string.Empty;
        /// <summary>
        /// Email
        /// </summary>
        private string m_Email = string.Empty;
        /// <summary>
        /// 业务员
        /// </summary>
        private string m_Sellerid = string.Empty;
        /// <summary>
        /// 注册日期
        /// </summary>
        private DateTime m_CreateDate = new DateTime(1900, 1, 1);
        /// <summary>
        /// 积分 
        /// </summary>
        private int m_GradeIntegral = 0;
        /// <summary>
        /// 积分 
        /// </summary>
        private int m_ConsumeIntegral = 0;
        /// <summary>
        /// 生日
        /// </summary>
        private DateTime m_BrithDay = new DateTime(1900, 1, 1);

        #endregion

        #region Method

        #region 构造方法

        /// <summary>
        /// ResUser 构造方法
        /// </summary>
        public ResUser()
        {
            // In Dr2Obj this call runs first, and only then are the column values assigned through
            // the setters, so any MarkUpdated calls those setters make come after it.
            this.MarkNew();
        }
        #endregion//构造方法

        /// <summary>
        /// 获取修改前的对象
        /// </summary>
        public ResUser GetOldValue()
        {
            // Returns null when OldValue is null or holds something other than a ResUser, because
            // the as cast gives null instead of throwing. CancelEdit reads the same OldValue and
            // assigns null to it once it has restored the values.
            return OldValue as ResUser;
        }

        /// <summary>
        /// 会员ID
        /// </summary>
        public int ResUserId
        {
            get
            {
                return m_ResUserId;
            }
            set
            {
                // The value is stored and MarkUpdated called only when it differs from the current
                // id. Assigning 5 over 5 leaves the object unmarked, while 5 over 6 marks it.
                // Every setter below follows this compare-then-assign pattern.
                if ((m_ResUserId == null) ||
                    !m_ResUserId.Equals(value))
                {
                    m_ResUserId = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 会员编号
        /// </summary>
        public string UserNo
        {
            get
            {
                // Returns the stored reference as it is. The field starts as string.Empty, but
                // after Dr2Obj reads a DBNull User_NO or UserNo column it holds null.
                return m_UserNo;
            }
            set
            {
                // string.Equals is ordinal and case-sensitive, so changing "a001" to "A001" marks
                // the object. When the stored value is null the branch is always taken, even if
                // null is assigned again, because Equals is never called on the null field.
                // Assigning null over "a001" also marks the object, since "a001".Equals(null) is
                // false.
                if ((m_UserNo == null) ||
                    !m_UserNo.Equals(value))
                {
                    m_UserNo = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 登入密码
        /// </summary>
        public string PassdWod
        {
            get
            {
                return m_PassdWod;
            }
            set
            {
                // Kept as the string that was passed in. Equals compares it like every other
                // field, and FillDataRow copies it into the Passd_Wod or PassdWod column together
                // with the other values.
                if ((m_PassdWod == null) ||
                    !m_PassdWod.Equals(value))
                {
                    m_PassdWod = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 客户名称
        /// </summary>
        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                if ((m_UserName == null) ||
                    !m_UserName.Equals(value))
                {
                    m_UserName = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get
            {
                return m_Address;
            }
            set
            {
                // No format or length check is made on any of the text properties. Whatever string
                // arrives, including null or an empty string, is stored when it differs from the
                // current one.
                if ((m_Address == null) ||
                    !m_Address.Equals(value))
                {
                    m_Address = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostCode
        {
            get
            {
                return m_PostCode;
            }
            set
            {
                if ((m_PostCode == null) ||
                    !m_PostCode.Equals(value))
                {
                    m_PostCode = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 信用额
        /// </summary>
        public int CreditLevel
        {
            get
            {
                return m_CreditLevel;
            }
            set
            {
                // Any int is accepted, including negatives. When the credit_level column is
                // DBNull, Dr2Obj assigns 0, which equals the field's default, so that column makes
                // no MarkUpdated call. A text column that is DBNull is different: it assigns null
                // over string.Empty and does mark the object.
                if ((m_CreditLevel == null) ||
                    !m_CreditLevel.Equals(value))
                {
                    m_CreditLevel = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// MSN
        /// </summary>
        public string Msn
        {
            get
            {
                return m_Msn;
            }
            set
            {
                if ((m_Msn == null) ||
                    !m_Msn.Equals(value))
                {
                    m_Msn = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// QQ
        /// </summary>
        public string Qq
        {
            get
            {
                return m_Qq;
            }
            set
            {
                if ((m_Qq == null) ||
                    !m_Qq.Equals(value))
                {
                    m_Qq = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 办公电话
        /// </summary>
        public string OfficeTel
        {
            get
            {
                return m_OfficeTel;
            }
            set
            {
                if ((m_OfficeTel == null) ||
                    !m_OfficeTel.Equals(value))
                {
                    m_OfficeTel = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 家庭电话
        /// </summary>
        public string HomeTel
        {
            get
            {
                return m_HomeTel;
            }
            set
            {
                if ((m_HomeTel == null) ||
                    !m_HomeTel.Equals(value))
                {
                    m_HomeTel = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            get
            {
                return m_Mobile;
            }
            set
            {
                // Like the other text fields, a row value is converted to a string by Dr2Obj
                // before it reaches this setter. An int column value 13800 arrives here as
                // "13800".
                if ((m_Mobile == null) ||
                    !m_Mobile.Equals(value))
                {
                    m_Mobile = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// Email
        /// </summary>
        public string Email
        {
            get
            {
                return m_Email;
            }
            set
            {
                if ((m_Email == null) ||
                    !m_Email.Equals(value))
                {
                    m_Email = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 业务员
        /// </summary>
        public string Sellerid
        {
            get
            {
                return m_Sellerid;
            }
            set
            {
                // Dr2Obj converts whatever the Sellerid column holds to a string with
                // Convert.ChangeType, so an int column value 12 arrives here as "12", and
                // FillDataRow writes the string back.
                if ((m_Sellerid == null) ||
                    !m_Sellerid.Equals(value))
                {
                    m_Sellerid = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 注册日期
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                // Formatting to "yyyy-MM-dd HH:mm:ss" and parsing back drops everything below a
                // second, and the result has Unspecified kind. For example, 14:07:09.750 comes
                // back as 14:07:09. Both steps use the current culture. The field keeps the full
                // value, which Equals and CancelEdit read, but FillDataRow reads this truncated
                // one.
                return DateTime.Parse(m_CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            set
            {
                // The comparison uses the full-precision field, not the truncated getter. With a
                // stored 14:07:09.750, the statement obj.CreateDate = obj.CreateDate assigns
                // 14:07:09, so the field changes and MarkUpdated is called.
                if ((m_CreateDate == null) ||
                    !m_CreateDate.Equals(value))
                {
                    m_CreateDate = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 积分
        /// </summary>
        public int GradeIntegral
        {
            get
            {
                return m_GradeIntegral;
            }
            set
            {
                // Kept apart from ConsumeIntegral: each has its own field and its own column,
                // grade_integral or GradeIntegral here, and neither setter reads the other. A
                // DBNull column gives 0 in Dr2Obj, which is the default.
                if ((m_GradeIntegral == null) ||
                    !m_GradeIntegral.Equals(value))
                {
                    m_GradeIntegral = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 积分
        /// </summary>
        public int ConsumeIntegral
        {
            get
            {
                return m_ConsumeIntegral;
            }
            set
            {
                // Read from consume_integral or ConsumeIntegral. It takes part in Equals, and it
                // takes part in GetHashCode at a shift of 8 bits.
                if ((m_ConsumeIntegral == null) ||
                    !m_ConsumeIntegral.Equals(value))
                {
                    m_ConsumeIntegral = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 生日
        /// </summary>
        public DateTime BrithDay
        {
            get
            {
                // Uses the same round trip through text as CreateDate. A birthday stored with a
                // fraction of a second comes back with whole seconds only. The default 1900-01-01
                // 00:00:00 that Dr2Obj sets for DBNull survives the round trip unchanged.
                return DateTime.Parse(m_BrithDay.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            set
            {
                // DateTime.Equals compares ticks only, so a value that is equal in time but has a
                // different Kind counts as unchanged and does not mark the object.
                if ((m_BrithDay == null) ||
                    !m_BrithDay.Equals(value))
                {
                    m_BrithDay = value;
                    this.MarkUpdated();
                }
            }
        }


        /// <summary>
        /// 重载Equals方法
        /// </summary>
        /// <param name="obj">输入值</param>
        public override bool Equals(object obj)
        {
            // The is test also admits subclasses of ResUser. A null argument or any other type
            // gives false.
            if ((obj != null) && (obj is ResUser))
            {
                // When both sides are the same reference, the method returns true without
                // comparing the fields one by one.
                if (obj == this)
                    return true;
                else
                {
                    ResUser cObj = (ResUser)obj;
                    // Every field takes part, PassdWod included, so this compares the whole record
                    // and not just the id; GetKey gives the id-only identity. This side is read
                    // from fields and the other side through properties, except the dates, which
                    // are compared field to field. Two null strings are equal, and a null never
                    // equals a non-null string.
                    if (!m_ResUserId.Equals(cObj.ResUserId))
                        return false;
                    // A new ResUser starts with string.Empty in its text fields, but Dr2Obj stores
                    // null for a DBNull text column. So an object read from a row whose User_NO is
                    // DBNull fails this check against a freshly constructed one.
                    if (!string.Equals(m_UserNo, cObj.UserNo))
                        return false;
                    if (!string.Equals(m_PassdWod, cObj.PassdWod))
                        return false;
                    if (!string.Equals(m_UserName, cObj.UserName))
                        return false;
                    if (!string.Equals(m_Address, cObj.Address))
                        return false;
                    if (!string.Equals(m_PostCode, cObj.PostCode))
                        return false;
                    if (!m_CreditLevel.Equals(cObj.CreditLevel))
                        return false;
                    if (!string.Equals(m_Msn, cObj.Msn))
                        return false;
                    if (!string.Equals(m_Qq, cObj.Qq))
                        return false;
                    if (!string.Equals(m_OfficeTel, cObj.OfficeTel))
                        return false;
                    if (!string.Equals(m_HomeTel, cObj.HomeTel))
                        return false;
                    if (!string.Equals(m_Mobile, cObj.Mobile))
                        return false;
                    if (!string.Equals(m_Email, cObj.Email))
                        return false;
                    if (!string.Equals(m_Sellerid, cObj.Sellerid))
                        return false;
                    if (!m_CreateDate.Equals(cObj.m_CreateDate))
                        return false;
                    if (!m_GradeIntegral.Equals(cObj.GradeIntegral))
                        return false;
                    if (!m_ConsumeIntegral.Equals(cObj.ConsumeIntegral))
                        return false;
                    if (!m_BrithDay.Equals(cObj.m_BrithDay))
                        return false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 重载GetHashCode方法
        /// </summary>
        public override int GetHashCode()
        {
            // Each step shifts the running value left by 8 bits and then XORs in one field's hash,
            // for 18 fields in all. The first shift acts on 0 and changes nothing. A field's bits
            // move 8 places further left for every later field, so after four more shifts they are
            // past bit 31 and gone. The result therefore depends only on the low bits of
            // m_CreateDate, m_GradeIntegral and m_ConsumeIntegral, and on all of m_BrithDay.
            // Objects equal under Equals have these four fields equal, so they still hash alike.
            int hashCode = 0;
            hashCode <<= 8;
            if (m_ResUserId != null)
            {
                hashCode ^= m_ResUserId.GetHashCode();
            }
            hashCode <<= 8;
            if (m_UserNo != null)
            {
                hashCode ^= m_UserNo.GetHashCode();
            }
            hashCode <<= 8;
            if (m_PassdWod != null)
            {
                hashCode ^= m_PassdWod.GetHashCode();
            }
            hashCode <<= 8;
            if (m_UserName != null)
            {
                hashCode ^= m_UserName.GetHashCode();
            }
            hashCode <<= 8;
            if (m_Address != null)
            {
                hashCode ^= m_Address.GetHashCode();
            }
            hashCode <<= 8;
            if (m_PostCode != null)
            {
                hashCode ^= m_PostCode.GetHashCode();
            }
            hashCode <<= 8;
            if (m_CreditLevel != null)
            {
                hashCode ^= m_CreditLevel.GetHashCode();
            }
            hashCode <<= 8;
            if (m_Msn != null)
            {
                hashCode ^= m_Msn.GetHashCode();
            }
            hashCode <<= 8;
            if (m_Qq != null)
            {
                hashCode ^= m_Qq.GetHashCode();
            }
            hashCode <<= 8;
            if (m_OfficeTel != null)
            {
                hashCode ^= m_OfficeTel.GetHashCode();
            }
            hashCode <<= 8;
            if (m_HomeTel != null)
            {
                hashCode ^= m_HomeTel.GetHashCode();
            }
            hashCode <<= 8;
            if (m_Mobile != null)
            {
                hashCode ^= m_Mobile.GetHashCode();
            }
            hashCode <<= 8;
            if (m_Email != null)
            {
                hashCode ^= m_Email.GetHashCode();
            }
            hashCode <<= 8;
            if (m_Sellerid != null)
            {
                hashCode ^= m_Sellerid.GetHashCode();
            }
            hashCode <<= 8;
            if (m_CreateDate != null)
            {
                hashCode ^= m_CreateDate.GetHashCode();
            }
            hashCode <<= 8;
            if (m_GradeIntegral != null)
            {
                hashCode ^= m_GradeIntegral.GetHashCode();
            }
            hashCode <<= 8;
            if (m_ConsumeIntegral != null)
            {
                hashCode ^= m_ConsumeIntegral.GetHashCode();
            }
            hashCode <<= 8;
            if (m_BrithDay != null)
            {
                hashCode ^= m_BrithDay.GetHashCode();
            }
            return hashCode;
        }
        /// <summary>
        /// 新建一DataTable
        /// </summary>
        /// <param name="tableName">返回DataTable的名字</param>
        /// <param name="cne">DataTable字段的命名方式</param>
        public static DataTable CreateDataTable(string tableName, ColumnNameEnum cne)
        {
            // Both branches add the same 18 columns in the same order, typed int, string or
            // DateTime to match the fields. A cne value other than DBName or PropertyName returns
            // a table with no columns.
            DataTable table = new DataTable(tableName);
            if (cne == ColumnNameEnum.DBName)
            {
                // FillDataRow and Dr2Obj index rows by these same names when DBName is chosen. A
                // name the table lacks makes the DataRow indexer throw ArgumentException.
                table.Columns.Add(new DataColumn("Res_User_ID", typeof(int)));
                table.Columns.Add(new DataColumn("User_NO", typeof(string)));
                table.Columns.Add(new DataColumn("Passd_Wod", typeof(string)));
                table.Columns.Add(new DataColumn("User_Name", typeof(string)));
                table.Columns.Add(new DataColumn("Address", typeof(string)));
                table.Columns.Add(new DataColumn("post_Code", typeof(string)));
                table.Columns.Add(new DataColumn("credit_level", typeof(int)));
                table.Columns.Add(new DataColumn("MSN", typeof(string)));
                table.Columns.Add(new DataColumn("QQ", typeof(string)));
                table.Columns.Add(new DataColumn("Office_TEL", typeof(string)));
                table.Columns.Add(new DataColumn("Home_Tel", typeof(string)));
                table.Columns.Add(new DataColumn("Mobile", typeof(string)));
                table.Columns.Add(new DataColumn("Email", typeof(string)));
                table.Columns.Add(new DataColumn("Sellerid", typeof(string)));
                table.Columns.Add(new DataColumn("Create_Date", typeof(DateTime)));
                table.Columns.Add(new DataColumn("grade_integral", typeof(int)));
                table.Columns.Add(new DataColumn("consume_integral", typeof(int)));
                table.Columns.Add(new DataColumn("Brith_Day", typeof(DateTime)));

            }
            else if (cne == ColumnNameEnum.PropertyName)
            {
                // In this set each column name equals the property name. It is the default of the
                // parameterless CreateDataTable, of FillDataRow(dr), of Dt2Objs(dt) and of
                // FillDataTable(dt, objs), but not of Dr2Obj(dr).
                table.Columns.Add(new DataColumn("ResUserId", typeof(int)));
                table.Columns.Add(new DataColumn("UserNo", typeof(string)));
                table.Columns.Add(new DataColumn("PassdWod", typeof(string)));
                table.Columns.Add(new DataColumn("UserName", typeof(string)));
                table.Columns.Add(new DataColumn("Address", typeof(string)));
                table.Columns.Add(new DataColumn("PostCode", typeof(string)));
                table.Columns.Add(new DataColumn("CreditLevel", typeof(int)));
                table.Columns.Add(new DataColumn("Msn", typeof(string)));
                table.Columns.Add(new DataColumn("Qq", typeof(string)));
                table.Columns.Add(new DataColumn("OfficeTel", typeof(string)));
                table.Columns.Add(new DataColumn("HomeTel", typeof(string)));
                table.Columns.Add(new DataColumn("Mobile", typeof(string)));
                table.Columns.Add(new DataColumn("Email", typeof(string)));
                table.Columns.Add(new DataColumn("Sellerid", typeof(string)));
                table.Columns.Add(new DataColumn("CreateDate", typeof(DateTime)));
                table.Columns.Add(new DataColumn("GradeIntegral", typeof(int)));
                table.Columns.Add(new DataColumn("ConsumeIntegral", typeof(int)));
                table.Columns.Add(new DataColumn("BrithDay", typeof(DateTime)));

            }
            return table;
        }

        /// <summary>
        /// 新建一DataTable
        /// </summary>
        /// <param name="cne">DataTable字段的命名方式</param>
        public static DataTable CreateDataTable(ColumnNameEnum cne)
        {
            // Builds the same columns as the two-argument overload and passes null as the table
            // name.
            return CreateDataTable(null, cne);
        }
        /// <summary>
        /// 新建一DataTable，命名方式采用对象属性的命名方式
        /// </summary>
        public static DataTable CreateDataTable()
        {
            // Defaults to property names. Pair it with FillDataRow(dr), FillDataTable(dt, objs) or
            // Dt2Objs(dt), which default the same way, rather than with Dr2Obj(dr), which expects
            // database names.
            return CreateDataTable(ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 使用该对象的属性填充一DataRow
        /// </summary>
        /// <param name="dr">要填充的DataRow</param>
        /// <param name="cne">DataRow字段的命名方式</param>
        public void FillDataRow(DataRow dr, ColumnNameEnum cne)
        {
            // The null check runs before anything is written, so a null row changes nothing.
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }
            // Values are read through the properties. A cne other than the two handled leaves the
            // row untouched. An int of 0 or a date of 1900-01-01 is written as that value, not as
            // DBNull, so Dr2Obj reading the row back gets the value itself and not the DBNull
            // substitute.
            if (ColumnNameEnum.DBName == cne)
            {
                dr["Res_User_ID"] = ResUserId;
                dr["User_NO"] = UserNo;
                dr["Passd_Wod"] = PassdWod;
                dr["User_Name"] = UserName;
                dr["Address"] = Address;
                dr["post_Code"] = PostCode;
                dr["credit_level"] = CreditLevel;
                dr["MSN"] = Msn;
                dr["QQ"] = Qq;
                dr["Office_TEL"] = OfficeTel;
                dr["Home_Tel"] = HomeTel;
                dr["Mobile"] = Mobile;
                dr["Email"] = Email;
                dr["Sellerid"] = Sellerid;
                // Reads the truncated getter, so a stored 14:07:09.750 goes into the row as
                // 14:07:09. Dr2Obj on that row then builds an object that differs from the source
                // under Equals, because Equals compares the full-precision fields.
                dr["Create_Date"] = CreateDate;
                dr["grade_integral"] = GradeIntegral;
                dr["consume_integral"] = ConsumeIntegral;
                dr["Brith_Day"] = BrithDay;

            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                dr["ResUserId"] = ResUserId;
                dr["UserNo"] = UserNo;
                dr["PassdWod"] = PassdWod;
                dr["UserName"] = UserName;
                dr["Address"] = Address;
                dr["PostCode"] = PostCode;
                dr["CreditLevel"] = CreditLevel;
                dr["Msn"] = Msn;
                dr["Qq"] = Qq;
                dr["OfficeTel"] = OfficeTel;
                dr["HomeTel"] = HomeTel;
                dr["Mobile"] = Mobile;
                dr["Email"] = Email;
                dr["Sellerid"] = Sellerid;
                dr["CreateDate"] = CreateDate;
                dr["GradeIntegral"] = GradeIntegral;
                dr["ConsumeIntegral"] = ConsumeIntegral;
                dr["BrithDay"] = BrithDay;

            }
        }
        /// <summary>
        /// 使用该对象的属性填充一DataRow，DataRow的命名方式采用对象属性的命名方式
        /// </summary>
        /// <param name="dr">要填充的DataRow</param>
        public void FillDataRow(DataRow dr)
        {
            // Defaults to property names, so the row must come from a table built with
            // CreateDataTable() or CreateDataTable(ColumnNameEnum.PropertyName).
            FillDataRow(dr, ColumnNameEnum.PropertyName);
        }
        /// <summary>
        /// 使用一DataRow生成一ResUser
        /// </summary>
        /// <param name="dr">生成对象使用的DataRow</param>
        /// <param name="cne">DataRow中字段的命名方式</param>
        public static ResUser Dr2Obj(DataRow dr, ColumnNameEnum cne)
        {
            if (dr == null)
            {
                throw new ArgumentNullException("dr");
            }
            // The object is built through its setters, not by writing fields directly. So the
            // MarkUpdated calls follow the rules of each setter: a DBNull text column assigns null
            // over string.Empty and marks the object, while a DBNull int or date column assigns
            // its default and does not.
            ResUser obj = new ResUser();
            if (ColumnNameEnum.DBName == cne)
            {
                // Comparing with Convert.DBNull works as a reference test because DBNull has a
                // single instance. Convert.ChangeType turns a long 7 or a string "7" into 7. It
                // throws FormatException for "abc", OverflowException for a value outside the int
                // range, and InvalidCastException for a value that is not IConvertible.
                obj.ResUserId = dr["Res_User_ID"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["Res_User_ID"], typeof(int));
                obj.UserNo = dr["User_NO"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["User_NO"], typeof(string));
                obj.PassdWod = dr["Passd_Wod"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Passd_Wod"], typeof(string));
                obj.UserName = dr["User_Name"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["User_Name"], typeof(string));
                obj.Address = dr["Address"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Address"], typeof(string));
                obj.PostCode = dr["post_Code"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["post_Code"], typeof(string));
                obj.CreditLevel = dr["credit_level"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["credit_level"], typeof(int));
                obj.Msn = dr["MSN"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["MSN"], typeof(string));
                obj.Qq = dr["QQ"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["QQ"], typeof(string));
                obj.OfficeTel = dr["Office_TEL"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Office_TEL"], typeof(string));
                obj.HomeTel = dr["Home_Tel"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Home_Tel"], typeof(string));
                obj.Mobile = dr["Mobile"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Mobile"], typeof(string));
                obj.Email = dr["Email"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Email"], typeof(string));
                obj.Sellerid = dr["Sellerid"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Sellerid"], typeof(string));
                // A DBNull date becomes 1900-01-01, the same value the field starts with, so that
                // column makes no MarkUpdated call. A string column value is parsed as a date
                // using the current culture.
                obj.CreateDate = dr["Create_Date"] == System.Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["Create_Date"], typeof(DateTime));
                obj.GradeIntegral = dr["grade_integral"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["grade_integral"], typeof(int));
                obj.ConsumeIntegral = dr["consume_integral"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["consume_integral"], typeof(int));
                obj.BrithDay = dr["Brith_Day"] == System.Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["Brith_Day"], typeof(DateTime));

            }
            else if (ColumnNameEnum.PropertyName == cne)
            {
                obj.ResUserId = dr["ResUserId"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["ResUserId"], typeof(int));
                obj.UserNo = dr["UserNo"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["UserNo"], typeof(string));
                obj.PassdWod = dr["PassdWod"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["PassdWod"], typeof(string));
                obj.UserName = dr["UserName"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["UserName"], typeof(string));
                obj.Address = dr["Address"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Address"], typeof(string));
                obj.PostCode = dr["PostCode"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["PostCode"], typeof(string));
                obj.CreditLevel = dr["CreditLevel"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["CreditLevel"], typeof(int));
                obj.Msn = dr["Msn"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Msn"], typeof(string));
                obj.Qq = dr["Qq"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Qq"], typeof(string));
                obj.OfficeTel = dr["OfficeTel"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["OfficeTel"], typeof(string));
                obj.HomeTel = dr["HomeTel"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["HomeTel"], typeof(string));
                obj.Mobile = dr["Mobile"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Mobile"], typeof(string));
                obj.Email = dr["Email"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Email"], typeof(string));
                obj.Sellerid = dr["Sellerid"] == System.Convert.DBNull ? null : (string)Convert.ChangeType(dr["Sellerid"], typeof(string));
                obj.CreateDate = dr["CreateDate"] == System.Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["CreateDate"], typeof(DateTime));
                obj.GradeIntegral = dr["GradeIntegral"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["GradeIntegral"], typeof(int));
                obj.ConsumeIntegral = dr["ConsumeIntegral"] == System.Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["ConsumeIntegral"], typeof(int));
                obj.BrithDay = dr["BrithDay"] == System.Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["BrithDay"], typeof(DateTime));

            }
            return obj;
        }
        /// <summary>
        /// 使用一DataRow生成一ResUser，DataRow中字段的命名方式采用数据库字段的命名方式
        /// </summary>
        /// <param name="dr">生成对象使用的DataRow</param>
        public static ResUser Dr2Obj(DataRow dr)
        {
            // Unlike the other one-argument helpers, this one defaults to database column names,
            // so a row from CreateDataTable() cannot be read with it.
            return Dr2Obj(dr, ColumnNameEnum.DBName);
        }

        /// <summary>
        /// 使用一DataTable生成一IList
        /// </summary>
        /// <param name="dt">生成IList使用的DataTable</param>
        /// <param name="cne">DataTable中字段的命名方式</param>
        public static IList Dt2Objs(DataTable dt, ColumnNameEnum cne)
        {
            if (dt == null)
            {
                throw new ArgumentNullException("dt");
            }
            // Returns an ArrayList of ResUser objects in row order, one for each entry in dt.Rows,
            // or an empty list for a table with no rows. Rows in the Deleted state are still
            // enumerated, and reading their values throws. A value that Dr2Obj cannot convert also
            // throws, and then no list is returned.
            ArrayList array = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                array.Add(Dr2Obj(dr, cne));
            }
            return array;
        }
        /// <summary>
        /// 使用一DataTable生成一IList，DataTable中字段的命名方式采用对象属性的命名方式
        /// </summary>
        /// <param name="dt">生成IList使用的DataTable</param>
        public static IList Dt2Objs(DataTable dt)
        {
            // Defaults to property names, unlike Dr2Obj(dr). Reading the same row with the two
            // one-argument helpers therefore requires different column names.
            return Dt2Objs(dt, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 使用一IList生成一DataTable
        /// </summary>
        /// <param name="dt">要生成的DataTable</param>
        /// <param name="objs">生成DataTable使用的IList</param>
        /// <param name="cne">生成DataTable中使用的字段命名方式</param>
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
            // Each element is cast to ResUser, so any other type throws InvalidCastException, and
            // a null element throws when FillDataRow is called on it. Rows added before the
            // failure stay in dt. The table's columns must follow the naming given by cne, for
            // example a table from CreateDataTable with the same value.
            foreach (ResUser obj in objs)
            {
                // NewRow returns a row with the table's schema that is not yet part of the table.
                // It is filled first and added afterwards, so a row that fails while being filled
                // is never added.
                DataRow dr = dt.NewRow();
                obj.FillDataRow(dr, cne);
                dt.Rows.Add(dr);
            }
        }
        /// <summary>
        /// 使用一IList生成一DataTable，生成的DataTable的字段命名方式采用对象属性的命名方式
        /// </summary>
        /// <param name="dt">要生成的DataTable</param>
        /// <param name="objs">生成DataTable使用的IList</param>
        public static void FillDataTable(DataTable dt, IList objs)
        {
            // Defaults to property names, the same as CreateDataTable(), so the two work together
            // without naming a column set.
            FillDataTable(dt, objs, ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// 取消对该对象的修改，返回原始值
        /// </summary>
        public override void CancelEdit()
        {
            // Nothing is restored when OldValue is null or is not a ResUser. The values go back
            // through the setters, so each restored field that differs calls MarkUpdated again.
            // CreateDate and BrithDay come back from the fields at full precision.
            ResUser cObj = OldValue as ResUser;
            if (cObj != null)
            {
                ResUserId = cObj.ResUserId;
                UserNo = cObj.UserNo;
                PassdWod = cObj.PassdWod;
                UserName = cObj.UserName;
                Address = cObj.Address;
                PostCode = cObj.PostCode;
                CreditLevel = cObj.CreditLevel;
                Msn = cObj.Msn;
                Qq = cObj.Qq;
                OfficeTel = cObj.OfficeTel;
                HomeTel = cObj.HomeTel;
                Mobile = cObj.Mobile;
                Email = cObj.Email;
                Sellerid = cObj.Sellerid;
                // Reads the field rather than the property, so the restored time keeps its
                // fraction of a second. The property would give 14:07:09 for a stored
                // 14:07:09.750, and the setter would then record a change.
                CreateDate = cObj.m_CreateDate;
                GradeIntegral = cObj.GradeIntegral;
                ConsumeIntegral = cObj.ConsumeIntegral;
                BrithDay = cObj.m_BrithDay;

                // Assigned only inside the branch, after all eighteen properties have been copied
                // back from the snapshot.
                OldValue = null;
            }
        }
        /// <summary>
        /// 获得该对应的键值
        /// </summary>
        public Key GetKey()
        {
            // Builds a new Key from the current id on each call. A key taken before ResUserId
            // changes keeps the old id and no longer equals a key taken afterwards.
            return new Key(this.ResUserId);
        }

        #region 内部类

        /// <summary>
        /// 为该类的实例提供唯一标识，通过比较键来确定该类的两个实例是否一样。
        /// </summary>
        public sealed class Key
        {
            /// <summary>
            /// 会员ID
            /// </summary>
            private int m_ResUserId;
            /// <summary>
            /// 会员ID
            /// </summary>
            public int ResUserId
            {
                get
                {
                    return m_ResUserId;
                }
                set
                {
                    // Changing the id of a Key that is already stored in a hashed collection
                    // changes its hash, so it can no longer be found there. Set the id only before
                    // the key is used.
                    m_ResUserId = value;
                }
            }
            /// <summary>
            /// 构造方法
            /// </summary>
            /// <param name="pResUserId">键中信息为“会员ID”的信息</param>
            public Key(int pResUserId)
            {
                m_ResUserId = pResUserId;
            }

            /// <summary>
            /// Two keys with the same member id are equal and hash alike.
            /// </summary>
            public override bool Equals(object obj)
            {
                Key other = obj as Key;
                // The as cast makes any non-Key, including null, unequal. Because Key is sealed,
                // no subclass can take part in the comparison.
                return other != null && m_ResUserId == other.m_ResUserId;
            }

            public override int GetHashCode()
            {
                // The Int32 hash code is the value itself, so the key for member 42 hashes to 42
                // and matches the comparison in Equals.
                return m_ResUserId.GetHashCode();
            }

        }
        #endregion

        #endregion
    }
}
