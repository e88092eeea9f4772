using System;
using System.Data;

namespace RaltaVio.Model.BaseInfoMng
{
	/// <summary>
	/// 字典标签: one tag of the tag dictionary, a name and its value (table Base_Dict_Tag).
	/// </summary>
	[Serializable]
	public class BaseDictTag : BaseModel
	{
		public BaseDictTag()
		{
			MarkNew();
		}

		public BaseDictTag GetOldValue()
		{
			return OldValue as BaseDictTag;
		}

		#region Properties
		private int m_BaseDictTagId = 0;
		public int BaseDictTagId
		{
			get { return m_BaseDictTagId; }
			set { if (!m_BaseDictTagId.Equals(value)) { m_BaseDictTagId = value; MarkUpdated(); } }
		}

		private string m_TagName = string.Empty;
		public string TagName
		{
			get { return m_TagName; }
			set { if (!string.Equals(m_TagName, value)) { m_TagName = value; MarkUpdated(); } }
		}

		private string m_TagValue = string.Empty;
		public string TagValue
		{
			get { return m_TagValue; }
			set { if (!string.Equals(m_TagValue, value)) { m_TagValue = value; MarkUpdated(); } }
		}
		#endregion

		#region Serializers
		public static DataTable CreateDataTable(ColumnNameEnum cne)
		{
			DataTable dt = new DataTable();
			bool db = cne == ColumnNameEnum.DBName;
			dt.Columns.Add(db ? "Base_Dict_Tag_ID" : "BaseDictTagId", typeof(int));
			dt.Columns.Add(db ? "Tag_Name" : "TagName", typeof(string));
			dt.Columns.Add(db ? "Tag_Value" : "TagValue", typeof(string));
			return dt;
		}
		#endregion

		/// <summary>
		/// Restores every field from the BeginEdit snapshot through the setters, then drops it.
		/// </summary>
		public override void CancelEdit()
		{
			BaseDictTag o = OldValue as BaseDictTag;
			if (o != null)
			{
				BaseDictTagId = o.BaseDictTagId;
				TagName = o.TagName;
				TagValue = o.TagValue;
				OldValue = null;
			}
		}

		#region Key
		public sealed class Key
		{
			public Key(int pBaseDictTagId)
			{
				BaseDictTagId = pBaseDictTagId;
			}

			public int BaseDictTagId { get; set; }
		}
		#endregion
	}
}
