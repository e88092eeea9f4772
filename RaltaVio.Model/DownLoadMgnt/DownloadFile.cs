/*
 * Holds the twenty-one stored values of one DownloadFile record and converts between such objects
 * and ADO.NET DataTable rows. Every entity property setter compares the new value with the stored
 * one and calls MarkUpdated from BaseModel only on a change. The constructor calls MarkNew, and
 * CancelEdit copies values back from the OldValue snapshot and then clears it. CreateDataTable
 * builds a schema named either by database columns or by property names. FillDataRow and
 * FillDataTable write objects into rows of that schema, and Dr2Obj and Dt2Objs read rows back, so
 * both sides must use the same ColumnNameEnum.
 */
using System;
using System.Data;
using System.Collections;


namespace RaltaVio.Model.DownLoadMgnt
{
    /// <summary>
    /// downloadFile object for Ibatis.Net O/R Mapping. 
    /// </summary>
    [Serializable]
    public class DownloadFile : BaseModel
    {
        /// <summary>
        /// Value equality over all 21 fields, stopping at the first one that differs. Strings go
        /// through the static string.Equals, which is ordinal and case-sensitive and treats two
        /// nulls as equal, so a null Title and an empty Title count as different. State kept by
        /// BaseModel, such as OldValue, takes no part in the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is test also admits subclasses of DownloadFile, so a subclass instance whose
            // fields match returns true here.
            if (null == obj || !(obj is DownloadFile))
            {
                return false;
            }
            else if (this == obj)
            {
                // Both operands are typed as object at this point, so the test is reference
                // identity and skips the field-by-field comparison.
                return true;
            }
            else
            {
                DownloadFile p = (DownloadFile)obj;
                // The fields are checked in declaration order. A new field needs a line here and a
                // matching step in GetHashCode, so that objects that compare equal still hash
                // alike.
                if (!m_DownloadFileId.Equals(p.DownloadFileId)) return false;
                if (!string.Equals(m_Title, p.Title)) return false;
                if (!string.Equals(m_ClassType, p.ClassType)) return false;
                if (!string.Equals(m_Code, p.Code)) return false;
                if (!m_ShowIdx.Equals(p.ShowIdx)) return false;
                if (!string.Equals(m_FileLogo, p.FileLogo)) return false;
                if (!m_ViewTimes.Equals(p.ViewTimes)) return false;
                if (!string.Equals(m_Requests, p.Requests)) return false;
                if (!string.Equals(m_SoftwareSize, p.SoftwareSize)) return false;
                if (!string.Equals(m_Version, p.Version)) return false;
                if (!m_DownloadTimes.Equals(p.DownloadTimes)) return false;
                if (!string.Equals(m_Createby, p.Createby)) return false;
                // Reads p's raw field rather than p.Createdate, because the getter cuts to whole
                // seconds. For example, 10:15:30.750 and 10:15:30.000 count as different here even
                // though both getters return 10:15:30.
                if (!m_Createdate.Equals(p.m_Createdate)) return false;
                if (!string.Equals(m_Brief, p.Brief)) return false;
                if (!string.Equals(m_Content, p.Content)) return false;
                if (!string.Equals(m_FilePath1, p.FilePath1)) return false;
                if (!string.Equals(m_FileName1, p.FileName1)) return false;
                if (!string.Equals(m_FilePath2, p.FilePath2)) return false;
                if (!string.Equals(m_FileName2, p.FileName2)) return false;
                if (!string.Equals(m_FilePath3, p.FilePath3)) return false;
                if (!string.Equals(m_FileName3, p.FileName3)) return false;
                return true;
            }
        }

        /// <summary>
        /// Builds the hash by repeating one step per field in declaration order: shift the running
        /// int left by 8 bits, then XOR in that field's hash. An int holds only 32 bits, so a
        /// field's bits are pushed out after four later shifts. The result is therefore FileName3's
        /// hash, XOR FilePath3's shifted 8, FileName2's shifted 16 and FilePath2's shifted 24.
        /// Objects equal under Equals still get equal results, since all four of these fields are
        /// part of Equals.
        /// </summary>
        public override int GetHashCode()
		{
			int result = 0;
            // The first shift acts on 0 and leaves it 0.
            result <<= 8;
            // For int and DateTime fields this null test always passes, so their hash is always
            // XORed in.
            if (null != m_DownloadFileId)
            {
                result ^= m_DownloadFileId.GetHashCode();
            }
            result <<= 8;
            // A null string, as Dr2Obj produces for a DBNull column, skips the XOR and leaves the
            // running value only shifted.
            if (null != m_Title)
            {
                result ^= m_Title.GetHashCode();
            }
            result <<= 8;
            if (null != m_ClassType)
            {
                result ^= m_ClassType.GetHashCode();
            }
            result <<= 8;
            if (null != m_Code)
            {
                result ^= m_Code.GetHashCode();
            }
            result <<= 8;
            if (null != m_ShowIdx)
            {
                result ^= m_ShowIdx.GetHashCode();
            }
            result <<= 8;
            if (null != m_FileLogo)
            {
                result ^= m_FileLogo.GetHashCode();
            }
            result <<= 8;
            if (null != m_ViewTimes)
            {
                result ^= m_ViewTimes.GetHashCode();
            }
            result <<= 8;
            if (null != m_Requests)
            {
                result ^= m_Requests.GetHashCode();
            }
            result <<= 8;
            if (null != m_SoftwareSize)
            {
                result ^= m_SoftwareSize.GetHashCode();
            }
            result <<= 8;
            if (null != m_Version)
            {
                result ^= m_Version.GetHashCode();
            }
            result <<= 8;
            if (null != m_DownloadTimes)
            {
                result ^= m_DownloadTimes.GetHashCode();
            }
            result <<= 8;
            if (null != m_Createby)
            {
                result ^= m_Createby.GetHashCode();
            }
            result <<= 8;
            // Uses the raw field with its fractional seconds, the same value Equals compares.
            if (null != m_Createdate)
            {
                result ^= m_Createdate.GetHashCode();
            }
            result <<= 8;
            if (null != m_Brief)
            {
                result ^= m_Brief.GetHashCode();
            }
            result <<= 8;
            if (null != m_Content)
            {
                result ^= m_Content.GetHashCode();
            }
            result <<= 8;
            if (null != m_FilePath1)
            {
                result ^= m_FilePath1.GetHashCode();
            }
            result <<= 8;
            if (null != m_FileName1)
            {
                result ^= m_FileName1.GetHashCode();
            }
            result <<= 8;
            if (null != m_FilePath2)
            {
                result ^= m_FilePath2.GetHashCode();
            }
            result <<= 8;
            if (null != m_FileName2)
            {
                result ^= m_FileName2.GetHashCode();
            }
            result <<= 8;
            if (null != m_FilePath3)
            {
                result ^= m_FilePath3.GetHashCode();
            }
            result <<= 8;
            if (null != m_FileName3)
            {
                // FileName3 is XORed in after the final shift, so its hash lands in the result
                // unshifted.
                result ^= m_FileName3.GetHashCode();
            }
            return result;
		}

        /// <summary>
        /// A new object starts with 0 for ints and empty strings. Dr2Obj stores null in a string
        /// field for a DBNull column, so callers can meet either empty or null strings.
        /// </summary>
        private int m_DownloadFileId = 0;
        private string m_Title = string.Empty;
        private string m_ClassType = string.Empty;
        private string m_Code = string.Empty;
        private int m_ShowIdx = 0;
        private string m_FileLogo = string.Empty;
        private int m_ViewTimes = 0;
        private string m_Requests = string.Empty;
        private string m_SoftwareSize = string.Empty;
        private string m_Version = string.Empty;
        private int m_DownloadTimes = 0;
        private string m_Createby = string.Empty;
        /// <summary>
        /// Dr2Obj assigns the same 1900-01-01 for a DBNull Createdate, so on a fresh object that
        /// assignment finds no change and does not call MarkUpdated.
        /// </summary>
        private DateTime m_Createdate = new DateTime(1900, 1, 1);
        private string m_Brief = string.Empty;
        private string m_Content = string.Empty;
        private string m_FilePath1 = string.Empty;
        private string m_FileName1 = string.Empty;
        private string m_FilePath2 = string.Empty;
        private string m_FileName2 = string.Empty;
        private string m_FilePath3 = string.Empty;
        private string m_FileName3 = string.Empty;

		/// <summary>
		/// DownloadFile Constructor
		/// </summary>
        public DownloadFile()
		{
            // Runs before any property is set. Dr2Obj then assigns every field through the
            // setters, so MarkUpdated calls can follow this MarkNew on the same object.
            this.MarkNew();
		}

        public DownloadFile GetOldValue()
        {
            // The as cast yields null when there is no snapshot or the snapshot is of another
            // type, including after CancelEdit has cleared it.
            return this.OldValue as DownloadFile;
        }

		/// <summary>
		/// Database field:DOWNLOAD_FILE.DownLoad_File_ID, Type: int
		/// </summary>
		/// <returns>字段‘id’说明</returns>
        public int DownloadFileId
        {
            get
            {
                return m_DownloadFileId;
            }
            set
            {
                // For an int the null test never holds, so the decision rests on Equals alone.
                // Assigning 5 over 5 leaves the object unmarked, while assigning 6 over 5 stores 6
                // and calls MarkUpdated.
                if (null == m_DownloadFileId || !m_DownloadFileId.Equals(value))
                {
                    m_DownloadFileId = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Title, Type: string
		/// </summary>
		/// <returns>字段‘title’说明</returns>
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                // A stored null is always replaced and marked, even when value is also null.
                // Otherwise m_Title.Equals(value) is an ordinal compare: "abc" over "ABC" counts
                // as a change, and null over "" does too.
                if (null == m_Title || !m_Title.Equals(value))
                {
                    m_Title = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Class_Type, Type: string
		/// </summary>
		/// <returns>字段‘class_type’说明</returns>
        public string ClassType
        {
            get
            {
                return m_ClassType;
            }
            set
            {
                // Follows the same rule as Title: only a differing value, or a stored null, stores
                // the value and calls MarkUpdated.
                if (null == m_ClassType || !m_ClassType.Equals(value))
                {
                    m_ClassType = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Code, Type: string
		/// </summary>
		/// <returns>字段‘code’说明</returns>
        public string Code
        {
            get
            {
                return m_Code;
            }
            set
            {
                if (null == m_Code || !m_Code.Equals(value))
                {
                    m_Code = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Show_Idx, Type: int
		/// </summary>
		/// <returns>字段‘show_idx’说明</returns>
        public int ShowIdx
        {
            get
            {
                return m_ShowIdx;
            }
            set
            {
                // Follows the same rule as the id: an equal int is ignored and leaves the object
                // unmarked.
                if (null == m_ShowIdx || !m_ShowIdx.Equals(value))
                {
                    m_ShowIdx = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_Logo, Type: string
		/// </summary>
		/// <returns>字段‘file_logo’说明</returns>
        public string FileLogo
        {
            get
            {
                return m_FileLogo;
            }
            set
            {
                if (null == m_FileLogo || !m_FileLogo.Equals(value))
                {
                    m_FileLogo = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.View_Times, Type: int
		/// </summary>
		/// <returns>字段‘view_times’说明</returns>
        public int ViewTimes
        {
            get
            {
                return m_ViewTimes;
            }
            set
            {
                // Follows the same int rule: the counter is stored and marked only when the value
                // actually changes.
                if (null == m_ViewTimes || !m_ViewTimes.Equals(value))
                {
                    m_ViewTimes = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Requests, Type: string
		/// </summary>
		/// <returns>字段‘requests’说明</returns>
        public string Requests
        {
            get
            {
                return m_Requests;
            }
            set
            {
                if (null == m_Requests || !m_Requests.Equals(value))
                {
                    m_Requests = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.SoftWare_Size, Type: string
		/// </summary>
		/// <returns>字段‘softWare_size’说明</returns>
        public string SoftwareSize
        {
            get
            {
                return m_SoftwareSize;
            }
            set
            {
                // The size is kept as text, so "10" and "10.0" are different values and assigning
                // one over the other marks the object.
                if (null == m_SoftwareSize || !m_SoftwareSize.Equals(value))
                {
                    m_SoftwareSize = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Version, Type: string
		/// </summary>
		/// <returns>字段‘version’说明</returns>
        public string Version
        {
            get
            {
                return m_Version;
            }
            set
            {
                if (null == m_Version || !m_Version.Equals(value))
                {
                    m_Version = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.DownLoad_Times, Type: int
		/// </summary>
		/// <returns>字段‘downLoad_times’说明</returns>
        public int DownloadTimes
        {
            get
            {
                return m_DownloadTimes;
            }
            set
            {
                if (null == m_DownloadTimes || !m_DownloadTimes.Equals(value))
                {
                    m_DownloadTimes = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Createby, Type: string
		/// </summary>
		/// <returns>字段‘createby’说明</returns>
        public string Createby
        {
            get
            {
                return m_Createby;
            }
            set
            {
                if (null == m_Createby || !m_Createby.Equals(value))
                {
                    m_Createby = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Createdate, Type: DateTime
		/// </summary>
		/// <returns>字段‘createdate’说明</returns>
        public DateTime Createdate
        {
            get
            {
                // This round-trips the stored value through text with whole seconds. Fractional
                // seconds are dropped and Kind comes back as Unspecified: a stored 10:15:30.750
                // reads as 10:15:30. Formatting and parsing both use the current culture, so the
                // two steps agree. FillDataRow reads through this getter and so carries the
                // truncated value.
                return DateTime.Parse(m_Createdate.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            set
            {
                // Compares against the raw field at full precision, so 10:15:30.750 over a stored
                // 10:15:30.000 counts as a change. DateTime.Equals compares ticks only, so a value
                // that differs only in Kind is treated as equal and is not stored.
                if (null == m_Createdate || !m_Createdate.Equals(value))
                {
                    m_Createdate = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Brief, Type: string
		/// </summary>
		/// <returns>字段‘brief’说明</returns>
        public string Brief
        {
            get
            {
                return m_Brief;
            }
            set
            {
                if (null == m_Brief || !m_Brief.Equals(value))
                {
                    m_Brief = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.Content, Type: string
		/// </summary>
		/// <returns>字段‘content’说明</returns>
        public string Content
        {
            get
            {
                return m_Content;
            }
            set
            {
                if (null == m_Content || !m_Content.Equals(value))
                {
                    m_Content = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_path1, Type: string
		/// </summary>
		/// <returns>字段‘file_path1’说明</returns>
        public string FilePath1
        {
            get
            {
                return m_FilePath1;
            }
            set
            {
                // Follows the same string rule for each of the three path/name pairs: a differing
                // or previously null value is stored and marks the object.
                if (null == m_FilePath1 || !m_FilePath1.Equals(value))
                {
                    m_FilePath1 = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_name1, Type: string
		/// </summary>
		/// <returns>字段‘file_name1’说明</returns>
        public string FileName1
        {
            get
            {
                return m_FileName1;
            }
            set
            {
                if (null == m_FileName1 || !m_FileName1.Equals(value))
                {
                    m_FileName1 = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_path2, Type: string
		/// </summary>
		/// <returns>字段‘file_path2’说明</returns>
        public string FilePath2
        {
            get
            {
                return m_FilePath2;
            }
            set
            {
                if (null == m_FilePath2 || !m_FilePath2.Equals(value))
                {
                    m_FilePath2 = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_name2, Type: string
		/// </summary>
		/// <returns>字段‘file_name2’说明</returns>
        public string FileName2
        {
            get
            {
                return m_FileName2;
            }
            set
            {
                if (null == m_FileName2 || !m_FileName2.Equals(value))
                {
                    m_FileName2 = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_path3, Type: string
		/// </summary>
		/// <returns>字段‘file_path3’说明</returns>
        public string FilePath3
        {
            get
            {
                return m_FilePath3;
            }
            set
            {
                if (null == m_FilePath3 || !m_FilePath3.Equals(value))
                {
                    m_FilePath3 = value;
                    this.MarkUpdated();
                }
            }
        }
        /// <summary>
		/// Database field:DOWNLOAD_FILE.File_name3, Type: string
		/// </summary>
		/// <returns>字段‘file_name3’说明</returns>
        public string FileName3
        {
            get
            {
                return m_FileName3;
            }
            set
            {
                if (null == m_FileName3 || !m_FileName3.Equals(value))
                {
                    m_FileName3 = value;
                    this.MarkUpdated();
                }
            }
        }

        #region DataTable & DataRow & copy

        /// <summary>
        /// Create a dummy DataTable
        /// </summary>
        /// <param name="nameEnum">column names in strings/ properties in entity</param>
        /// <returns>DataTable Schema</returns>
        public static DataTable CreateDataTable(string tableName, BaseModel.ColumnNameEnum cne)
        {
            // Both branches add the same 21 columns, in the same order and with the same types;
            // only the names differ. If cne matches neither branch, the table comes back with no
            // columns.
            DataTable dt = new DataTable(tableName);
            if (BaseModel.ColumnNameEnum.DBName == cne)
            {
                // These names must match the DBName branches of FillDataRow and Dr2Obj. Renaming
                // one here without the others makes the DataRow indexer throw ArgumentException
                // for the missing column.
                dt.Columns.Add(new DataColumn("DownLoad_File_ID", typeof(int)));
                dt.Columns.Add(new DataColumn("Title", typeof(string)));
                dt.Columns.Add(new DataColumn("Class_Type", typeof(string)));
                dt.Columns.Add(new DataColumn("Code", typeof(string)));
                dt.Columns.Add(new DataColumn("Show_Idx", typeof(int)));
                dt.Columns.Add(new DataColumn("File_Logo", typeof(string)));
                dt.Columns.Add(new DataColumn("View_Times", typeof(int)));
                dt.Columns.Add(new DataColumn("Requests", typeof(string)));
                dt.Columns.Add(new DataColumn("SoftWare_Size", typeof(string)));
                dt.Columns.Add(new DataColumn("Version", typeof(string)));
                dt.Columns.Add(new DataColumn("DownLoad_Times", typeof(int)));
                dt.Columns.Add(new DataColumn("Createby", typeof(string)));
                // Createdate is the only DateTime column. The id, Show_Idx, View_Times and
                // DownLoad_Times are the int columns, and the rest are strings.
                dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("Brief", typeof(string)));
                dt.Columns.Add(new DataColumn("Content", typeof(string)));
                dt.Columns.Add(new DataColumn("File_path1", typeof(string)));
                dt.Columns.Add(new DataColumn("File_name1", typeof(string)));
                dt.Columns.Add(new DataColumn("File_path2", typeof(string)));
                dt.Columns.Add(new DataColumn("File_name2", typeof(string)));
                dt.Columns.Add(new DataColumn("File_path3", typeof(string)));
                dt.Columns.Add(new DataColumn("File_name3", typeof(string)));
            }
            else if (BaseModel.ColumnNameEnum.PropertyName == cne)
            {
                // These names are the property names, and FillDataRow, Dr2Obj and Dt2Objs look
                // them up in their PropertyName branches.
                dt.Columns.Add(new DataColumn("DownloadFileId", typeof(int)));
                dt.Columns.Add(new DataColumn("Title", typeof(string)));
                dt.Columns.Add(new DataColumn("ClassType", typeof(string)));
                dt.Columns.Add(new DataColumn("Code", typeof(string)));
                dt.Columns.Add(new DataColumn("ShowIdx", typeof(int)));
                dt.Columns.Add(new DataColumn("FileLogo", typeof(string)));
                dt.Columns.Add(new DataColumn("ViewTimes", typeof(int)));
                dt.Columns.Add(new DataColumn("Requests", typeof(string)));
                dt.Columns.Add(new DataColumn("SoftwareSize", typeof(string)));
                dt.Columns.Add(new DataColumn("Version", typeof(string)));
                dt.Columns.Add(new DataColumn("DownloadTimes", typeof(int)));
                dt.Columns.Add(new DataColumn("Createby", typeof(string)));
                dt.Columns.Add(new DataColumn("Createdate", typeof(DateTime)));
                dt.Columns.Add(new DataColumn("Brief", typeof(string)));
                dt.Columns.Add(new DataColumn("Content", typeof(string)));
                dt.Columns.Add(new DataColumn("FilePath1", typeof(string)));
                dt.Columns.Add(new DataColumn("FileName1", typeof(string)));
                dt.Columns.Add(new DataColumn("FilePath2", typeof(string)));
                dt.Columns.Add(new DataColumn("FileName2", typeof(string)));
                dt.Columns.Add(new DataColumn("FilePath3", typeof(string)));
                dt.Columns.Add(new DataColumn("FileName3", typeof(string)));
            }

            return dt;
        }

        /// <summary>
        /// Create a dummy DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable CreateDataTable(BaseModel.ColumnNameEnum cne)
        {
            // Passes null as the table name, so only the column set depends on the caller.
            return CreateDataTable(null, cne);
        }

        /// <summary>
        /// Create a dummy DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable CreateDataTable()
        {
            // Defaults to property-name columns, the same default used by FillDataRow(dr),
            // Dt2Objs(dt) and FillDataTable(dt, objs).
            return CreateDataTable(BaseModel.ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Fill dada row
        /// </summary>
        /// <param name="dr">DataRow to fill</param>
        public void FillDataRow(DataRow dr, BaseModel.ColumnNameEnum cne)
        {
            if (null == dr)
            {
                throw new ArgumentNullException("dr");
            }

            // The row must already carry the columns for the chosen naming, usually from
            // CreateDataTable with the same cne. A missing column throws ArgumentException and
            // leaves the earlier columns already written. For any other cne nothing is written.
            if (BaseModel.ColumnNameEnum.DBName == cne)
            {
                // Values are read through the public getters, so an int or string goes into the
                // row as stored.
                dr["DownLoad_File_ID"] = this.DownloadFileId;
                dr["Title"] = this.Title;
                dr["Class_Type"] = this.ClassType;
                dr["Code"] = this.Code;
                dr["Show_Idx"] = this.ShowIdx;
                dr["File_Logo"] = this.FileLogo;
                dr["View_Times"] = this.ViewTimes;
                dr["Requests"] = this.Requests;
                dr["SoftWare_Size"] = this.SoftwareSize;
                dr["Version"] = this.Version;
                dr["DownLoad_Times"] = this.DownloadTimes;
                dr["Createby"] = this.Createby;
                dr["Createdate"] = this.Createdate;
                dr["Brief"] = this.Brief;
                dr["Content"] = this.Content;
                dr["File_path1"] = this.FilePath1;
                dr["File_name1"] = this.FileName1;
                dr["File_path2"] = this.FilePath2;
                dr["File_name2"] = this.FileName2;
                dr["File_path3"] = this.FilePath3;
                dr["File_name3"] = this.FileName3;

            }
            else if (BaseModel.ColumnNameEnum.PropertyName == cne)
            {
                // This branch writes the same values as the DBName branch, keyed by property names
                // instead.
                dr["DownloadFileId"] = this.DownloadFileId;
                dr["Title"] = this.Title;
                dr["ClassType"] = this.ClassType;
                dr["Code"] = this.Code;
                dr["ShowIdx"] = this.ShowIdx;
                dr["FileLogo"] = this.FileLogo;
                dr["ViewTimes"] = this.ViewTimes;
                dr["Requests"] = this.Requests;
                dr["SoftwareSize"] = this.SoftwareSize;
                dr["Version"] = this.Version;
                dr["DownloadTimes"] = this.DownloadTimes;
                dr["Createby"] = this.Createby;
                dr["Createdate"] = this.Createdate;
                dr["Brief"] = this.Brief;
                dr["Content"] = this.Content;
                dr["FilePath1"] = this.FilePath1;
                dr["FileName1"] = this.FileName1;
                dr["FilePath2"] = this.FilePath2;
                dr["FileName2"] = this.FileName2;
                dr["FilePath3"] = this.FilePath3;
                dr["FileName3"] = this.FileName3;
            }
        }

        /// <summary>
        /// Fill dada row
        /// </summary>
        /// <param name="dr">DataRow to fill</param>
        public void FillDataRow(DataRow dr)
        {
            // Uses property-name columns, matching CreateDataTable() with no arguments.
            FillDataRow(dr, BaseModel.ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// dada row to object
        /// </summary>
        /// <param name="dr">DataRow to convert</param>
        public static DownloadFile Dr2Obj(DataRow dr, BaseModel.ColumnNameEnum cne)
        {
            if (null == dr)
            {
                throw new ArgumentNullException("dr");
            }

            // Starts from a fresh object whose constructor called MarkNew, then assigns each
            // column through the setters. Any column whose value differs from the field default
            // therefore also calls MarkUpdated.
            DownloadFile entity = new DownloadFile();
            if (BaseModel.ColumnNameEnum.DBName == cne)
            {
                // DBNull becomes 0 for int columns. Any other value goes through
                // Convert.ChangeType, so a string "42" or a long 42 both yield 42, and a value
                // that cannot convert throws.
                entity.DownloadFileId = dr["DownLoad_File_ID"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["DownLoad_File_ID"], typeof(int));
                // DBNull becomes null for string columns, not the empty default. The setter sees
                // null over "" as a change and marks the object.
                entity.Title = dr["Title"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Title"], typeof(string));
                entity.ClassType = dr["Class_Type"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Class_Type"], typeof(string));
                entity.Code = dr["Code"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Code"], typeof(string));
                entity.ShowIdx = dr["Show_Idx"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["Show_Idx"], typeof(int));
                entity.FileLogo = dr["File_Logo"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_Logo"], typeof(string));
                entity.ViewTimes = dr["View_Times"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["View_Times"], typeof(int));
                entity.Requests = dr["Requests"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Requests"], typeof(string));
                entity.SoftwareSize = dr["SoftWare_Size"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["SoftWare_Size"], typeof(string));
                entity.Version = dr["Version"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Version"], typeof(string));
                entity.DownloadTimes = dr["DownLoad_Times"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["DownLoad_Times"], typeof(int));
                entity.Createby = dr["Createby"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Createby"], typeof(string));
                // DBNull maps to 1900-01-01, the field default. A string value is parsed by
                // Convert.ChangeType using the current culture.
                entity.Createdate = dr["Createdate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
                entity.Brief = dr["Brief"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Brief"], typeof(string));
                entity.Content = dr["Content"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Content"], typeof(string));
                entity.FilePath1 = dr["File_path1"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_path1"], typeof(string));
                entity.FileName1 = dr["File_name1"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_name1"], typeof(string));
                entity.FilePath2 = dr["File_path2"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_path2"], typeof(string));
                entity.FileName2 = dr["File_name2"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_name2"], typeof(string));
                entity.FilePath3 = dr["File_path3"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_path3"], typeof(string));
                entity.FileName3 = dr["File_name3"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["File_name3"], typeof(string));

            }
            else if (BaseModel.ColumnNameEnum.PropertyName == cne)
            {
                // Mirrors the DBName branch with property-name keys, using the same DBNull
                // defaults and the same conversions.
                entity.DownloadFileId = dr["DownloadFileId"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["DownloadFileId"], typeof(int));
                entity.Title = dr["Title"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Title"], typeof(string));
                entity.ClassType = dr["ClassType"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["ClassType"], typeof(string));
                entity.Code = dr["Code"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Code"], typeof(string));
                entity.ShowIdx = dr["ShowIdx"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["ShowIdx"], typeof(int));
                entity.FileLogo = dr["FileLogo"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FileLogo"], typeof(string));
                entity.ViewTimes = dr["ViewTimes"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["ViewTimes"], typeof(int));
                entity.Requests = dr["Requests"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Requests"], typeof(string));
                entity.SoftwareSize = dr["SoftwareSize"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["SoftwareSize"], typeof(string));
                entity.Version = dr["Version"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Version"], typeof(string));
                entity.DownloadTimes = dr["DownloadTimes"] == Convert.DBNull ? 0 : (int)Convert.ChangeType(dr["DownloadTimes"], typeof(int));
                entity.Createby = dr["Createby"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Createby"], typeof(string));
                entity.Createdate = dr["Createdate"] == Convert.DBNull ? new DateTime(1900, 1, 1) : (DateTime)Convert.ChangeType(dr["Createdate"], typeof(DateTime));
                entity.Brief = dr["Brief"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Brief"], typeof(string));
                entity.Content = dr["Content"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["Content"], typeof(string));
                entity.FilePath1 = dr["FilePath1"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FilePath1"], typeof(string));
                entity.FileName1 = dr["FileName1"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FileName1"], typeof(string));
                entity.FilePath2 = dr["FilePath2"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FilePath2"], typeof(string));
                entity.FileName2 = dr["FileName2"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FileName2"], typeof(string));
                entity.FilePath3 = dr["FilePath3"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FilePath3"], typeof(string));
                entity.FileName3 = dr["FileName3"] == Convert.DBNull ? null : (string)Convert.ChangeType(dr["FileName3"], typeof(string));

            }

            // If cne matches neither branch, the entity returns holding only constructor defaults.
            return entity;
        }

        /// <summary>
        /// dada row to object
        /// </summary>
        /// <param name="dr">DataRow to convert</param>
        public static DownloadFile Dr2Obj(DataRow dr)
        {
            // Unlike the other one-argument overloads, this one reads DBName columns. A table made
            // by CreateDataTable() has property-name columns, so its rows need Dr2Obj(dr,
            // PropertyName) instead.
            return DownloadFile.Dr2Obj(dr, BaseModel.ColumnNameEnum.DBName);
        }

        /// <summary>
        /// Convert data in DataTable to objects
        /// </summary>
        /// <param name="dt">Input</param>
        /// <returns>Converted results</returns>
        public static IList Dt2Objs(DataTable dt, BaseModel.ColumnNameEnum cne)
        {
            if (null == dt)
            {
                throw new ArgumentNullException("dt");
            }

            // Returns a non-generic ArrayList with one DownloadFile per row, in row order, and an
            // empty table gives an empty list. If any row fails to convert, the exception
            // propagates and no list is returned.
            ArrayList entities = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                entities.Add(Dr2Obj(dr, cne));
            }

            return entities;
        }

        /// <summary>
        /// Convert data in table to objects
        /// </summary>
        /// <param name="dt">Input</param>
        /// <returns>Converted results</returns>
        public static IList Dt2Objs(DataTable dt)
        {
            // Defaults to PropertyName, while Dr2Obj(dr) defaults to DBName.
            return Dt2Objs(dt, BaseModel.ColumnNameEnum.PropertyName);
        }

        /// <summary>
        /// Fill data DataTable
        /// </summary>
        /// <param name="dt">Result DataTable</param>
        /// <param name="objs">Input object list</param>
        public static void FillDataTable(DataTable dt, IList objs, BaseModel.ColumnNameEnum cne)
        {
            if (null == dt)
            {
                throw new ArgumentNullException("dt");
            }
            if (null == objs)
            {
                throw new ArgumentNullException("objs");
            }

            // The foreach casts each element to DownloadFile, so an element of another type throws
            // InvalidCastException. Rows already added for earlier elements remain in the table.
            foreach (DownloadFile entity in objs)
            {
                // NewRow gives a row with dt's schema that is not yet in the table. It is added
                // only after FillDataRow succeeds, so a row that fails to fill is never added.
                DataRow dr = dt.NewRow();
                entity.FillDataRow(dr, cne);
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Fill data DataTable
        /// </summary>
        /// <param name="dt">Result DataTable</param>
        /// <param name="objs">Input object list</param>
        public static void FillDataTable(DataTable dt, IList objs)
        {
            // Uses property-name columns, so dt should come from CreateDataTable() or from
            // CreateDataTable with PropertyName.
            FillDataTable(dt, objs, BaseModel.ColumnNameEnum.PropertyName);
        }

        #endregion

        /// <summary>
        /// Restore current object
        /// </summary>
        public override void CancelEdit()
        {
            // Restores through the property setters, so each field that actually changes calls
            // MarkUpdated. Createdate is read from the old object's field, fractional seconds
            // included. If OldValue is null or not a DownloadFile, nothing happens.
            DownloadFile oldValue = this.OldValue as DownloadFile;
            if (null != oldValue)
            {
                this.DownloadFileId = oldValue.DownloadFileId;
                this.Title = oldValue.Title;
                this.ClassType = oldValue.ClassType;
                this.Code = oldValue.Code;
                this.ShowIdx = oldValue.ShowIdx;
                this.FileLogo = oldValue.FileLogo;
                this.ViewTimes = oldValue.ViewTimes;
                this.Requests = oldValue.Requests;
                this.SoftwareSize = oldValue.SoftwareSize;
                this.Version = oldValue.Version;
                this.DownloadTimes = oldValue.DownloadTimes;
                this.Createby = oldValue.Createby;
                this.Createdate = oldValue.m_Createdate;
                this.Brief = oldValue.Brief;
                this.Content = oldValue.Content;
                this.FilePath1 = oldValue.FilePath1;
                this.FileName1 = oldValue.FileName1;
                this.FilePath2 = oldValue.FilePath2;
                this.FileName2 = oldValue.FileName2;
                this.FilePath3 = oldValue.FilePath3;
                this.FileName3 = oldValue.FileName3;
                // Clearing the snapshot makes a second CancelEdit do nothing, and from here
                // GetOldValue returns null.
                this.OldValue = null;
            }
        }

        /// <summary>
        /// Return unique key
        /// </summary>
        public Key GetKey()
        {
            // The key copies the current id, so changing DownloadFileId later does not change a
            // key already returned.
            return new Key(this.DownloadFileId);
        }

        /// <summary>
        /// downloadFile key for Ibatis.Net O/R Mapping. 
        /// </summary>
        public sealed class Key
        {
            /// <summary>
            /// Holds only the id. Key declares no Equals or GetHashCode of its own, so two keys
            /// built from the same id are compared by reference unless callers compare
            /// DownloadFileId.
            /// </summary>
            private int m_DownloadFileId;
            public int DownloadFileId
            {
                get
                {
                    return m_DownloadFileId;
                }
                set
                {
                    // Stores the value directly, with none of the change tracking used by the
                    // entity's own properties.
                    m_DownloadFileId = value;
                }
            }

            public Key(int pDownloadFileId)
            {
                // Copies the given id, so the key does not depend on the entity it came from.
                m_DownloadFileId = pDownloadFileId;
            }
        }
    }
}
