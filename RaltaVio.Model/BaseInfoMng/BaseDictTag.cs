/*
 * Holds one tag row (its id, name and value) and reports through BaseModel whether it is new or
 * changed. The constructor marks it new, and each setter marks it updated only when the value
 * really differs.
 */
using System;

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

		#region Key
		/// <summary>
		/// Carries the id alone, to address a tag by key; its property has no change tracking.
		/// </summary>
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
