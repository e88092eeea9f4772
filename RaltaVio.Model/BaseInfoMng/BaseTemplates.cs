using System;
using System.Data;
using System.Collections;

namespace RaltaVio.Model.BaseInfoMng
{
	// <summary>
	// Serializable Entity Class For Table : [base_templates]
	// </summary>
	[System.Serializable]
	public class BaseTemplates : BaseModel
	{
		// <summary>
		// override method for Equals
		// </summary>
		public override bool Equals(object obj)
		{
			// The `is` test lets instances of derived types through, and the field checks then
			// decide.
			if(obj == null || !(obj is BaseTemplates))
			{
				return false;
			}
			if(obj == this)
			{
				return true;
			}
			BaseTemplates o = (BaseTemplates)obj;
			// Own fields are compared against the other object's public properties, except
			// CreateDate, which is compared field to field with full precision.
			if(!m_TemplateId.Equals(o.TemplateId))
			{
				return false;
			}
			// The static string.Equals treats two nulls as equal and one null as unequal, with no
			// exception.
			if(!string.Equals(m_TemplateName, o.TemplateName))
			{
				return false;
			}
			if(!string.Equals(m_TemplateFloder, o.TemplateFloder))
			{
				return false;
			}
			if(!string.Equals(m_TemplateThumbnailPath, o.TemplateThumbnailPath))
			{
				return false;
			}
			if(!string.Equals(m_Desc, o.Desc))
			{
				return false;
			}
			if(!string.Equals(m_Homepage, o.Homepage))
			{
				return false;
			}
			if(!string.Equals(m_Version, o.Version))
			{
				return false;
			}
			if(!string.Equals(m_Authoter, o.Authoter))
			{
				return false;
			}
			if(!m_CreateDate.Equals(o.m_CreateDate))
			{
				return false;
			}
			if(!string.Equals(m_CreateBy, o.CreateBy))
			{
				return false;
			}
			if(!string.Equals(m_LasteUpdateBy, o.LasteUpdateBy))
			{
				return false;
			}
			if(!m_LimitNum.Equals(o.LimitNum))
			{
				return false;
			}
			return true;
		}

		// <summary>
		// override method for GetHashCode,if you override Equals,you must override this too!
		// </summary>
		public override int GetHashCode()
		{
			// Each field is XORed in after an 8-bit left shift. A field shifted four or more times
			// past the 32-bit width no longer affects the result.
			int hash = 0;
			hash <<= 8;
			if(m_TemplateId != null) hash ^= m_TemplateId.GetHashCode();
			hash <<= 8;
			if(m_TemplateName != null) hash ^= m_TemplateName.GetHashCode();
			hash <<= 8;
			if(m_TemplateFloder != null) hash ^= m_TemplateFloder.GetHashCode();
			hash <<= 8;
			if(m_TemplateThumbnailPath != null) hash ^= m_TemplateThumbnailPath.GetHashCode();
			hash <<= 8;
			if(m_Desc != null) hash ^= m_Desc.GetHashCode();
			hash <<= 8;
			if(m_Homepage != null) hash ^= m_Homepage.GetHashCode();
			hash <<= 8;
			if(m_Version != null) hash ^= m_Version.GetHashCode();
			hash <<= 8;
			if(m_Authoter != null) hash ^= m_Authoter.GetHashCode();
			hash <<= 8;
			if(m_CreateDate != null) hash ^= m_CreateDate.GetHashCode();
			hash <<= 8;
			if(m_CreateBy != null) hash ^= m_CreateBy.GetHashCode();
			hash <<= 8;
			if(m_LasteUpdateBy != null) hash ^= m_LasteUpdateBy.GetHashCode();
			hash <<= 8;
			if(m_LimitNum != null) hash ^= m_LimitNum.GetHashCode();
			return hash;
		}


		// <summary>
		// construct method
		// </summary>
		public BaseTemplates()
		{
			MarkNew();
		}


		// <summary>
		// Get oldValue when call "BeginEdit()".(If oldValue is null, maybe "BeginEdit()" isn't call)
		// </summary>
		public BaseTemplates GetOldValue()
		{
			// This returns null when BeginEdit was not called or OldValue is not a BaseTemplates.
			return OldValue as BaseTemplates;
		}


		// <summary>
		// private property for TemplateId
		// </summary>
		private int m_TemplateId = 0;

		// <summary>
		// private property for TemplateName
		// </summary>
		private string m_TemplateName = string.Empty;

		// <summary>
		// private property for TemplateFloder
		// </summary>
		private string m_TemplateFloder = string.Empty;

		// <summary>
		// private property for TemplateThumbnailPath
		// </summary>
		private string m_TemplateThumbnailPath = string.Empty;

		// <summary>
		// private property for Desc
		// </summary>
		private string m_Desc = string.Empty;

		// <summary>
		// private property for Homepage
		// </summary>
		private string m_Homepage = string.Empty;

		// <summary>
		// private property for Version
		// </summary>
		private string m_Version = string.Empty;

		// <summary>
		// private property for Authoter
		// </summary>
		private string m_Authoter = string.Empty;

		// <summary>
		// private property for CreateDate
		// </summary>
		private DateTime m_CreateDate = new DateTime(1900,1,1);

		// <summary>
		// private property for CreateBy
		// </summary>
		private string m_CreateBy = string.Empty;

		// <summary>
		// private property for LasteUpdateBy
		// </summary>
		private string m_LasteUpdateBy = string.Empty;

		// <summary>
		// private property for LimitNum
		// </summary>
		private int m_LimitNum = 0;


		// <summary>
		// public property with col[Template_ID] in table[base_templates]
		// </summary>
		public int TemplateId
		{
			get
			{
				return m_TemplateId;
			}
			set
			{
				// For int, DateTime and other value types the null test is always true, and only
				// the Equals check decides.
				if(m_TemplateId != null 
				   && m_TemplateId.Equals(value)) return;
				m_TemplateId = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Template_Name] in table[base_templates]
		// </summary>
		public string TemplateName
		{
			get
			{
				return m_TemplateName;
			}
			set
			{
				// The setter returns early only when the stored value equals the new one, so
				// reassigning the same value does not mark the entity updated. A null stored
				// string always falls through, so setting null over null still calls MarkUpdated.
				if(m_TemplateName != null 
				   && m_TemplateName.Equals(value)) return;
				m_TemplateName = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Template_Floder] in table[base_templates]
		// </summary>
		public string TemplateFloder
		{
			get
			{
				return m_TemplateFloder;
			}
			set
			{
				if(m_TemplateFloder != null 
				   && m_TemplateFloder.Equals(value)) return;
				m_TemplateFloder = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Template_Thumbnail_path] in table[base_templates]
		// </summary>
		public string TemplateThumbnailPath
		{
			get
			{
				return m_TemplateThumbnailPath;
			}
			set
			{
				if(m_TemplateThumbnailPath != null 
				   && m_TemplateThumbnailPath.Equals(value)) return;
				m_TemplateThumbnailPath = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Desc] in table[base_templates]
		// </summary>
		public string Desc
		{
			get
			{
				return m_Desc;
			}
			set
			{
				if(m_Desc != null 
				   && m_Desc.Equals(value)) return;
				m_Desc = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[HomePage] in table[base_templates]
		// </summary>
		public string Homepage
		{
			get
			{
				return m_Homepage;
			}
			set
			{
				if(m_Homepage != null 
				   && m_Homepage.Equals(value)) return;
				m_Homepage = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[version] in table[base_templates]
		// </summary>
		public string Version
		{
			get
			{
				return m_Version;
			}
			set
			{
				if(m_Version != null 
				   && m_Version.Equals(value)) return;
				m_Version = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Authoter] in table[base_templates]
		// </summary>
		public string Authoter
		{
			get
			{
				return m_Authoter;
			}
			set
			{
				if(m_Authoter != null 
				   && m_Authoter.Equals(value)) return;
				m_Authoter = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Create_Date] in table[base_templates]
		// </summary>
		public DateTime CreateDate
		{
			get
			{
				// Formatting to whole seconds and parsing back drops fractional seconds and the
				// DateTime Kind, so a value holding 250 ms reads back with 0 ms. Every caller of
				// this getter, including FillDataRow, sees the truncated value.
				return DateTime.Parse(m_CreateDate.ToString("yyyy-MM-dd HH:mm:ss"));
			}
			set
			{
				if(m_CreateDate != null 
				   && m_CreateDate.Equals(value)) return;
				m_CreateDate = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Create_By] in table[base_templates]
		// </summary>
		public string CreateBy
		{
			get
			{
				return m_CreateBy;
			}
			set
			{
				if(m_CreateBy != null 
				   && m_CreateBy.Equals(value)) return;
				m_CreateBy = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Laste_update_by] in table[base_templates]
		// </summary>
		public string LasteUpdateBy
		{
			get
			{
				return m_LasteUpdateBy;
			}
			set
			{
				if(m_LasteUpdateBy != null 
				   && m_LasteUpdateBy.Equals(value)) return;
				m_LasteUpdateBy = value;
				MarkUpdated();
			}
		}

		// <summary>
		// public property with col[Limit_Num] in table[base_templates]
		// </summary>
		public int LimitNum
		{
			get
			{
				return m_LimitNum;
			}
			set
			{
				if(m_LimitNum != null 
				   && m_LimitNum.Equals(value)) return;
				m_LimitNum = value;
				MarkUpdated();
			}
		}

		// <summary>
		// create dataTable with columnname,for example:create a dataTable
		//      then you can add datarows and don't care about datacolumn,very convenient!
		// </summary>
		public static DataTable CreateDataTable(string tableName, BaseModel.ColumnNameEnum cne)
		{
			DataTable dt = new DataTable(tableName);
			// A cne that matches neither branch returns a table with no columns.
			if(cne == BaseModel.ColumnNameEnum.DBName)
			{
				dt.Columns.Add(new DataColumn("Template_ID",typeof(int)));
				dt.Columns.Add(new DataColumn("Template_Name",typeof(string)));
				dt.Columns.Add(new DataColumn("Template_Floder",typeof(string)));
				dt.Columns.Add(new DataColumn("Template_Thumbnail_path",typeof(string)));
				dt.Columns.Add(new DataColumn("Desc",typeof(string)));
				dt.Columns.Add(new DataColumn("HomePage",typeof(string)));
				dt.Columns.Add(new DataColumn("version",typeof(string)));
				dt.Columns.Add(new DataColumn("Authoter",typeof(string)));
				dt.Columns.Add(new DataColumn("Create_Date",typeof(DateTime)));
				dt.Columns.Add(new DataColumn("Create_By",typeof(string)));
				dt.Columns.Add(new DataColumn("Laste_update_by",typeof(string)));
				dt.Columns.Add(new DataColumn("Limit_Num",typeof(int)));
			}
			else if(cne == BaseModel.ColumnNameEnum.PropertyName)
			{
				dt.Columns.Add(new DataColumn("TemplateId",typeof(int)));
				dt.Columns.Add(new DataColumn("TemplateName",typeof(string)));
				dt.Columns.Add(new DataColumn("TemplateFloder",typeof(string)));
				dt.Columns.Add(new DataColumn("TemplateThumbnailPath",typeof(string)));
				dt.Columns.Add(new DataColumn("Desc",typeof(string)));
				dt.Columns.Add(new DataColumn("Homepage",typeof(string)));
				dt.Columns.Add(new DataColumn("Version",typeof(string)));
				dt.Columns.Add(new DataColumn("Authoter",typeof(string)));
				dt.Columns.Add(new DataColumn("CreateDate",typeof(DateTime)));
				dt.Columns.Add(new DataColumn("CreateBy",typeof(string)));
				dt.Columns.Add(new DataColumn("LasteUpdateBy",typeof(string)));
				dt.Columns.Add(new DataColumn("LimitNum",typeof(int)));
			}
			return dt;
		}
		// <summary>
		/// create dataTable with columnname,for example:create a dataTable
		///      then you can add datarows and don't care about datacolumn,very convenient!
		/// </summary>
		public static DataTable CreateDataTable(BaseModel.ColumnNameEnum cne)
		{
			// The null table name is passed straight to the DataTable constructor.
			return CreateDataTable(null,cne);
		}
		// <summary>
		/// create dataTable with columnname,for example:create a dataTable
		///      then you can add datarows and don't care about datacolumn,very convenient!
		/// </summary>
		public static DataTable CreateDataTable()
		{
			return CreateDataTable(BaseModel.ColumnNameEnum.PropertyName);
		}

		// <summary>
		// Using a DataRow to insert or update data into DataRow
		// </summary>
		public void FillDataRow(DataRow dr, BaseModel.ColumnNameEnum cne)
		{
			if(dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			// Column names must match the chosen naming scheme. The DataRow indexer throws on a
			// missing column, and the fields written before it stay set. Any other cne leaves the
			// row untouched.
			if(BaseModel.ColumnNameEnum.DBName == cne)
			{
				dr["Template_ID"] = TemplateId;
				dr["Template_Name"] = TemplateName;
				dr["Template_Floder"] = TemplateFloder;
				dr["Template_Thumbnail_path"] = TemplateThumbnailPath;
				dr["Desc"] = Desc;
				dr["HomePage"] = Homepage;
				dr["version"] = Version;
				dr["Authoter"] = Authoter;
				// The truncated CreateDate is written, not the stored field.
				dr["Create_Date"] = CreateDate;
				dr["Create_By"] = CreateBy;
				dr["Laste_update_by"] = LasteUpdateBy;
				dr["Limit_Num"] = LimitNum;
			}
			else if(BaseModel.ColumnNameEnum.PropertyName == cne)
			{
				dr["TemplateId"] = TemplateId;
				dr["TemplateName"] = TemplateName;
				dr["TemplateFloder"] = TemplateFloder;
				dr["TemplateThumbnailPath"] = TemplateThumbnailPath;
				dr["Desc"] = Desc;
				dr["Homepage"] = Homepage;
				dr["Version"] = Version;
				dr["Authoter"] = Authoter;
				dr["CreateDate"] = CreateDate;
				dr["CreateBy"] = CreateBy;
				dr["LasteUpdateBy"] = LasteUpdateBy;
				dr["LimitNum"] = LimitNum;
			}
		}

		// <summary>
		// Using a DataRow to insert or update data into DataRow
		// </summary>
		public void FillDataRow(DataRow dr)
		{
			FillDataRow(dr, BaseModel.ColumnNameEnum.PropertyName);
		}

		// <summary>
		// parse a dataRow to entity,for example:
		//      if field [UserName] in database and in datarow,then
		//      [entity].UserName = (string)dr["UserName"];
		// </summary>
		public static BaseTemplates Dr2Obj(DataRow dr, BaseModel.ColumnNameEnum cne)
		{
			if(dr == null)
			{
				throw new ArgumentNullException("dr");
			}
			// The constructor calls MarkNew. Each setter below then calls MarkUpdated for every
			// loaded value that differs from its field default, so a freshly loaded entity is not
			// left in the plain state MarkNew set.
			BaseTemplates entity = new BaseTemplates();
			if(BaseModel.ColumnNameEnum.DBName == cne)
			{
				// A DBNull int becomes 0 and a DBNull string becomes null, not string.Empty as in
				// the field defaults. A missing column makes the DataRow indexer throw, and a
				// value Convert.ChangeType cannot convert throws.
				entity.TemplateId = (dr["Template_ID"] == DBNull.Value) ? 0 : (int)Convert.ChangeType(dr["Template_ID"],typeof(int));
				entity.TemplateName = (dr["Template_Name"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Template_Name"],typeof(string));
				entity.TemplateFloder = (dr["Template_Floder"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Template_Floder"],typeof(string));
				entity.TemplateThumbnailPath = (dr["Template_Thumbnail_path"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Template_Thumbnail_path"],typeof(string));
				entity.Desc = (dr["Desc"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Desc"],typeof(string));
				entity.Homepage = (dr["HomePage"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["HomePage"],typeof(string));
				entity.Version = (dr["version"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["version"],typeof(string));
				entity.Authoter = (dr["Authoter"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Authoter"],typeof(string));
				// A DBNull date becomes the same sentinel used as the field default.
				entity.CreateDate = (dr["Create_Date"] == DBNull.Value) ? new DateTime(1900,1,1) : (DateTime)Convert.ChangeType(dr["Create_Date"],typeof(DateTime));
				entity.CreateBy = (dr["Create_By"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Create_By"],typeof(string));
				entity.LasteUpdateBy = (dr["Laste_update_by"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Laste_update_by"],typeof(string));
				entity.LimitNum = (dr["Limit_Num"] == DBNull.Value) ? 0 : (int)Convert.ChangeType(dr["Limit_Num"],typeof(int));
			}
			else if(BaseModel.ColumnNameEnum.PropertyName == cne)
			{
				entity.TemplateId = (dr["TemplateId"] == DBNull.Value) ? 0 : (int)Convert.ChangeType(dr["TemplateId"],typeof(int));
				entity.TemplateName = (dr["TemplateName"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["TemplateName"],typeof(string));
				entity.TemplateFloder = (dr["TemplateFloder"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["TemplateFloder"],typeof(string));
				entity.TemplateThumbnailPath = (dr["TemplateThumbnailPath"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["TemplateThumbnailPath"],typeof(string));
				entity.Desc = (dr["Desc"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Desc"],typeof(string));
				entity.Homepage = (dr["Homepage"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Homepage"],typeof(string));
				entity.Version = (dr["Version"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Version"],typeof(string));
				entity.Authoter = (dr["Authoter"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["Authoter"],typeof(string));
				entity.CreateDate = (dr["CreateDate"] == DBNull.Value) ? new DateTime(1900,1,1) : (DateTime)Convert.ChangeType(dr["CreateDate"],typeof(DateTime));
				entity.CreateBy = (dr["CreateBy"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["CreateBy"],typeof(string));
				entity.LasteUpdateBy = (dr["LasteUpdateBy"] == DBNull.Value) ? null : (string)Convert.ChangeType(dr["LasteUpdateBy"],typeof(string));
				entity.LimitNum = (dr["LimitNum"] == DBNull.Value) ? 0 : (int)Convert.ChangeType(dr["LimitNum"],typeof(int));
			}
			return entity;
		}
		// <summary>
		// parse a dataRow to entity,for example:
		//      if field [UserName] in database and in datarow,then
		//      [entity].UserName = (string)dr["UserName"];
		// </summary>
		public static BaseTemplates Dr2Obj(DataRow dr)
		{
			// This overload defaults to DBName column names, while Dt2Objs, FillDataRow and
			// FillDataTable default to PropertyName. A table built by CreateDataTable() therefore
			// needs the two-argument Dr2Obj.
			return Dr2Obj(dr,BaseModel.ColumnNameEnum.DBName);
		}

		// <summary>
		// parse a datatable to some entitys,for example:
		//      if field [UserName] in database and in datatable,then
		//      [entity].UserName = (string)dr["UserName"];
		// </summary>
		public static IList Dt2Objs(DataTable dt, BaseModel.ColumnNameEnum cne)
		{
			if(dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			ArrayList arrayList = new ArrayList();
			// The result list is empty for an empty table. It always holds BaseTemplates instances
			// in row order.
			foreach(DataRow dr in dt.Rows)
			{
				arrayList.Add(Dr2Obj(dr, cne));
			}
			return arrayList;
		}
		// <summary>
		// parse a datatable to some entitys,for example:
		//      if field [UserName] in database and in datatable,then
		//      [entity].UserName = (string)dr["UserName"];
		// </summary>
		public static IList Dt2Objs(DataTable dt)
		{
			return Dt2Objs(dt, BaseModel.ColumnNameEnum.PropertyName);
		}

		// <summary>
		// parse entitys to a datatable,for example:
		//      if field [UserName] in database and in datatable,then
		//      [datarow]["UserName"] = [entity].UserName;
		// </summary>
		public static void FillDataTable(DataTable dt, IList objs, BaseModel.ColumnNameEnum cne)
		{
			if(dt == null)
			{
				throw new ArgumentNullException("dt");
			}
			if(objs == null)
			{
				throw new ArgumentNullException("objs");
			}
			// The foreach casts every element to BaseTemplates. An element of another type throws
			// InvalidCastException, and a null element throws when FillDataRow is called on it.
			foreach(BaseTemplates entity in objs)
			{
				DataRow dr = dt.NewRow();
				entity.FillDataRow(dr, cne);
				// Rows are added one at a time, so rows added before a failing element remain in
				// the table.
				dt.Rows.Add(dr);
			}
		}

		// <summary>
		// parse entitys to a datatable,for example:
		//      if field [UserName] in database and in datatable,then
		//      [datarow]["UserName"] = [entity].UserName;
		// </summary>
		public static void FillDataTable(DataTable dt, IList objs)
		{
			FillDataTable(dt, objs, BaseModel.ColumnNameEnum.PropertyName);
		}


		// <summary>
		// cancel edit this entity when entity is editting
		// </summary>
		public override void CancelEdit()
		{
			// Without a prior BeginEdit, or when OldValue holds another type, nothing is restored.
			BaseTemplates oldValue = OldValue as BaseTemplates;
			if(oldValue == null)
			{
				return;
			}
			// Restoring goes through the setters, so fields that differ call MarkUpdated again.
			// CreateDate comes back from the snapshot's field with its fractional seconds.
			TemplateId = oldValue.TemplateId;
			TemplateName = oldValue.TemplateName;
			TemplateFloder = oldValue.TemplateFloder;
			TemplateThumbnailPath = oldValue.TemplateThumbnailPath;
			Desc = oldValue.Desc;
			Homepage = oldValue.Homepage;
			Version = oldValue.Version;
			Authoter = oldValue.Authoter;
			CreateDate = oldValue.m_CreateDate;
			CreateBy = oldValue.CreateBy;
			LasteUpdateBy = oldValue.LasteUpdateBy;
			LimitNum = oldValue.LimitNum;
			// Clearing OldValue makes a second CancelEdit, or one after the restore, return
			// without changes.
			OldValue = null;
		}

		// <summary>
		// create a End-user use Primary Key Object for this entity
		// </summary>
		public BaseTemplates.Key GetKey()
		{
			// The key carries only TemplateId, the single primary key column of base_templates.
			return new BaseTemplates.Key(TemplateId
				);
		}

		// Primary Key Class for table [base_templates]
		public sealed class Key
		{
			/// <summary>
			/// The key is a separate mutable holder. Changing it later does not touch the entity it
			/// came from.
			/// </summary>
			public Key(int pTemplateId)
			{
				m_TemplateId = pTemplateId;
			}
			// <summary>
			// public property for TemplateId
			// </summary>
			private int m_TemplateId;
			public int TemplateId
			{
				get
				{
					return m_TemplateId;
				}
				set
				{
					m_TemplateId = value;
				}
			}

		}
	}
}
