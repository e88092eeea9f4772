/*
 * Holds two text filters for a template query, a template name and a permission-level restriction;
 * both start as empty strings and are read and written without checks.
 */
namespace RaltaVio.Model.BaseInfoMng.QueryO
{
	public class BaseTemplatesQuery
	{
		/// <summary>
		/// 模板路径
		/// </summary>
		private string tempName = string.Empty;
		/// <summary>
		/// 权限信息限制
		/// </summary>
		private string _LimitLevel = string.Empty;
		public BaseTemplatesQuery()
		{
		}
		public string TempName
		{
			set
			{
				tempName = value;
			}
			get
			{
				return tempName;
			}
		}
		public string LimitLevel
		{
			set
			{
				_LimitLevel = value;
			}
			get
			{
				return _LimitLevel;
			}
		}
	}
}
