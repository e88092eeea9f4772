using System;
using System.Text;
using System.Web;
using RaltaVio.FrameWork;

namespace RaltaVio.Model.Bus
{
	/// <summary>
	/// 生成静态页: writes the static page of a saved product, product type, news item, news type or
	/// notice.
	/// </summary>
	public static class BuildPageBLL
	{
		/// <summary>
		/// Writes {HtmlCreateFolder}/{runType}_{Code}.htm (folder of the current administrator, "~/" when
		/// empty) holding the object's Title and its text (Content, Contents or Descr).
		/// </summary>
		public static void CreateHtml(RunType runType, object obj)
		{
			string folder = AppContext.CurrentAdministrator.HtmlCreateFolder ?? "";
			if (!folder.StartsWith("~") && !folder.StartsWith("/"))
			{
				folder = "~/" + folder;
			}
			string title = HttpUtility.HtmlEncode(Prop(obj, "Title"));
			string text = Prop(obj, "Content") ?? Prop(obj, "Contents") ?? Prop(obj, "Descr");
			string html = string.Format("<html><head><meta charset=\"utf-8\" /><title>{0}</title></head><body><h1>{0}</h1>{1}</body></html>", title, text);
			BuildingHtml.BuildCommon.CreaetHTMLFile(folder.TrimEnd('/') + "/" + runType + "_" + Prop(obj, "Code") + ".htm", html, Encoding.UTF8);
		}

		private static string Prop(object obj, string name)
		{
			System.Reflection.PropertyInfo p = obj.GetType().GetProperty(name);
			return p == null ? null : Convert.ToString(p.GetValue(obj, null));
		}
	}
}
