/*
 * Runs tests inside a single hosted site that is started on first use and reused by every later
 * call. Before each test, Reset empties the site's database tables, cache and written folders.
 * Both Reset and the test run through the host. The assembly attribute turns off parallel test
 * runs because all tests share the static host, the database file, the cache and the folders.
 * Run<T> packs a theory's test and argument into a serializable Call object whose Invoke is passed
 * to Run as a plain Action. MapPath and SignIn depend on the hosted request context, so they are
 * called from inside a running test.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using Mono.Data.Sqlite;
using RaltaVio.Business.BaseInfoMng;
using RaltaVio.Example;
using AppContext = RaltaVio.Model.AppContext;
using RaltaVio.Model.BaseInfoMng;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RaltaVio.Tests
{
    /// <summary>
    /// Hosts one test site as the example does, and runs each test in it on a request with a new session,
    /// after emptying the database, the cache and the site's written files.
    /// </summary>
    public static class TestSite
    {
        /// <summary>
        /// Stays null until the first Run call.
        /// </summary>
        static SiteHost host;

        public static void Run(Action test)
        {
            if (host == null)
            {
                // The process id in the folder name keeps separate test processes from sharing one
                // site folder.
                host = SiteHost.Start(Path.Combine(Path.GetTempPath(), "RaltaVioTestSite" + System.Diagnostics.Process.GetCurrentProcess().Id));
            }
            // Reset goes through the host because it needs HttpContext.Current and
            // HttpRuntime.Cache.
            host.Run(Reset);
            host.Run(test);
        }

        /// <summary>
        /// Runs a test that takes one serializable argument (a theory's data).
        /// </summary>
        public static void Run<T>(Action<T> test, T argument)
        {
            Run(new Call<T> { Test = test, Argument = argument }.Invoke);
        }

        [Serializable]
        class Call<T>
        {
            public Action<T> Test;
            public T Argument;

            public void Invoke()
            {
                Test(Argument);
            }
        }

        static void Reset()
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + MapPath("~/App_Data/RaltaVio.db")))
            {
                connection.Open();
                SqliteCommand names = connection.CreateCommand();
                names.CommandText = "select name from sqlite_master where type='table'";
                // Table names are gathered first and deleted only after the reader is disposed, so
                // no command runs while the reader is still open.
                ArrayList tables = new ArrayList();
                using (SqliteDataReader reader = names.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }
                }
                foreach (string table in tables)
                {
                    SqliteCommand delete = connection.CreateCommand();
                    // Deleting rows rather than dropping tables keeps the schema for the next
                    // test.
                    delete.CommandText = "delete from " + table;
                    delete.ExecuteNonQuery();
                }
            }
            foreach (DictionaryEntry entry in HttpRuntime.Cache)
            {
                HttpRuntime.Cache.Remove((string)entry.Key);
            }
            // Both spellings of the upload folder are listed.
            foreach (string folder in new[] { "~/UpLoadFile", "~/UploadFile", "~/Html", "~/Admin" })
            {
                // The existence check avoids the exception Directory.Delete throws for a missing
                // folder.
                if (Directory.Exists(MapPath(folder)))
                {
                    Directory.Delete(MapPath(folder), true);
                }
            }
        }

        public static string MapPath(string path)
        {
            // Works only while a request is active, meaning inside host.Run.
            return HttpContext.Current.Server.MapPath(path);
        }

        /// <summary>
        /// Stores an administrator through AdministratorBLL and signs it in through Login, as the start does.
        /// </summary>
        public static Administrator SignIn(string userName)
        {
            Administrator admin = new Administrator();
            admin.UserName = userName;
            admin.PassWord = "pw";
            admin.Createby = userName;
            admin.HtmlCreateFolder = "~/Html/" + userName + "/";
            admin.Defaultlcid = 2052;
            AdministratorBLL.GetInstance().Insert(admin);
            Administrator user = null;
            // Login fills user through the ref argument and returns whether the name and password
            // matched.
            Assert.True(AdministratorBLL.GetInstance().Login(userName, "pw", ref user));
            // Later business calls in the test see this administrator as the signed-in user.
            AppContext.CurrentAdministrator = user;
            return user;
        }
    }
}
