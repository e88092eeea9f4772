/*
 * Drives a demonstration run. Main starts a hosted site in the folder given as the first argument,
 * or in a RaltaVioSite folder under the temp path, and runs Jobs inside it. Jobs saves and signs
 * in an administrator, makes it the current one, saves a product type and then a product under
 * that type, and searches products by the type's id, printing each step.
 */
using System;
using System.Collections;
using System.IO;
using RaltaVio.Business.BaseInfoMng;
using RaltaVio.Business.Bus;
using AppContext = RaltaVio.Model.AppContext;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;

namespace RaltaVio.Example
{
    /// <summary>
    /// The start: hosts a site in a new folder, signs an administrator in and runs a few jobs end to end.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string siteDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "RaltaVioSite");
            SiteHost host = SiteHost.Start(siteDir);
            Console.WriteLine("Site: " + siteDir);
            // Jobs is a static method and captures nothing, as SiteHost.Run requires for code that
            // crosses into the site's domain. Every step in it shares that one request and
            // session.
            host.Run(Jobs);
        }

        static void Jobs()
        {
            Administrator admin = new Administrator();
            admin.UserName = "admin";
            admin.PassWord = "secret";
            admin.Createby = "admin";
            admin.HtmlCreateFolder = "~/Html/admin/";
            // 2052 is Licd.zh_CN.
            admin.Defaultlcid = 2052;
            AdministratorBLL.GetInstance().Insert(admin);

            Administrator user = null;
            bool signedIn = AdministratorBLL.GetInstance().Login("admin", "secret", ref user);
            AppContext.CurrentAdministrator = user;
            Console.WriteLine("Login admin: " + signedIn + ", current administrator: " + AppContext.CurrentAdministrator.UserName);

            ProductsType type = new ProductsType();
            type.Title = "Pumps";
            type.Licd = AppContext.LCID;
            ProductsTypeBLL.GetInstance().SubMit(type);
            Console.WriteLine("Product type saved: id " + type.Seqno + ", code " + type.Code);

            Products product = new Products();
            product.Title = "Water pump P-100";
            product.Type = type.Seqno;
            product.Licd = AppContext.LCID;
            int id = ProductsBLL.GetInstance().Submit(product, new ArrayList(), new ArrayList());
            // Directory.GetFiles counts only files directly in that folder, and throws
            // DirectoryNotFoundException if nothing has created it.
            Console.WriteLine("Product saved: id " + id + ", page " + Directory.GetFiles(System.Web.HttpContext.Current.Server.MapPath(admin.HtmlCreateFolder)).Length + " file(s) under " + admin.HtmlCreateFolder);

            ProductsQuery query = new ProductsQuery();
            // The query takes the type id as text, for example "1" when type.Seqno is 1.
            query.Type = type.Seqno.ToString();
            foreach (Products p in ProductsBLL.GetInstance().Search(query))
            {
                Console.WriteLine("Search by type " + type.Seqno + ": " + p.Seqno + " " + p.Title + " (by " + p.Createby + ", " + p.Createdate.ToString("yyyy-MM-dd HH:mm") + ")");
            }
        }
    }
}
