using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using IBatisNet.DataAccess;
using Mono.Data.Sqlite;

namespace RaltaVio.Example
{
    /// <summary>
    /// Does the web host's part: lays out a site folder, hosts it with ASP.NET's ApplicationHost and runs code
    /// inside it on a request that has a session.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>
        /// Lays out the site in siteDir (web.config, data files, bin/), creates the database from the shipped
        /// schema and starts the hosted site, with the DAO manager configured there.
        /// </summary>
        public static SiteHost Start(string siteDir)
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            CopyFolder(Path.Combine(from, "site"), siteDir);
            Directory.CreateDirectory(Path.Combine(siteDir, "bin"));
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(siteDir, "bin", Path.GetFileName(file)), true);
            }
            string db = Path.Combine(siteDir, "App_Data", "RaltaVio.db");
            File.Delete(db);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + db))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(siteDir, "App_Data", "schema.sql"));
                command.ExecuteNonQuery();
            }
            SiteHost host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", siteDir);
            host.Run(Configure);
            return host;
        }

        static void Configure()
        {
            DaoManager.Configure(HttpContext.Current.Server.MapPath("~/Config/dao.config"));
        }

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// Runs the action in the hosted site on a new request with a new session. The action crosses into the
        /// site's application domain, so it must capture nothing.
        /// </summary>
        public void Run(Action action)
        {
            HttpContext context = new HttpContext(new SimpleWorkerRequest("default.aspx", "", new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(
                Guid.NewGuid().ToString("N"), new SessionStateItemCollection(), new HttpStaticObjectsCollection(),
                20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                action();
            }
            catch (Exception e)
            {
                // The exception's own type may not cross back out of the site's domain.
                throw new Exception(e.ToString());
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
