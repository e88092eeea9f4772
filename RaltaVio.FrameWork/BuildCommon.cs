using System.IO;
using System.Text;
using System.Web;

namespace BuildingHtml
{
    /// <summary>
    /// Writes generated pages and files into the site.
    /// </summary>
    public static class BuildCommon
    {
        /// <summary>
        /// Writes text to the app-relative path (e.g. "~/Admin/Frame/x.xml"), creating its folder.
        /// </summary>
        public static void CreaetHTMLFile(string path, string text, Encoding encoding)
        {
            string file = HttpContext.Current.Server.MapPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text, encoding);
        }
    }
}
