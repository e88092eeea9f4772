/*
 * Checks the generic IBatisNet data access object for Levelword records. It covers raw SQL tables,
 * paging by skip and count, mapped statements, and deletes run both directly and through
 * LevelwordBLL. It also checks the messages of failing queries. Dao fetches the object from
 * DaoManager's default instance on each call, and Store inserts one record per title.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataAccess;
using RaltaVio.Business.Bus;
using RaltaVio.DataAccess.Dao.Interfaces;
using RaltaVio.Model.Bus;
using Xunit;

namespace RaltaVio.Tests.DataAccess
{
    public class BatisDaoTests
    {
        static IBatisDao<Levelword> Dao()
        {
            return (IBatisDao<Levelword>)DaoManager.GetInstance().GetDao(typeof(IBatisDao<Levelword>));
        }

        static void Store(params string[] titles)
        {
            foreach (string title in titles)
            {
                Levelword word = new Levelword();
                word.Title = title;
                Dao().Insert(word);
            }
        }

        [Fact]
        public void D2_StatementsSqlAndTables()
        {
            TestSite.Run(() =>
            {
                Store("a", "b", "c");
                IBatisDao<Levelword> dao = Dao();
                // GetSql on Base_Execute_Execute with a SQL string as parameter returns that
                // string unchanged.
                Assert.Equal("select 1", dao.GetSql("Base_Execute_Execute", "select 1"));
                Assert.Equal(3, dao.GetDataTable("select * from LevelWord").Rows.Count);
                Assert.Equal(3, dao.SelectAll().Count);

                // The two numbers are rows to skip and rows to take: skipping one of a, b, c in
                // title order and taking one leaves b.
                DataTable page = dao.GetDataTable("Base_Execute_Execute", "select Title from LevelWord order by Title", 1, 1);
                Assert.Equal(1, page.Rows.Count);
                Assert.Equal("b", page.Rows[0][0]);

                IList<Levelword> words = dao.Select("Levelword_Select", null);
                Assert.Equal(3, words.Count);
                // Skipping two and asking for up to five leaves only the third word, c.
                Assert.Equal("c", Assert.Single(dao.Select("Levelword_Select", null, 2, 5)).Title);

                dao.ExecuteNoQuery("delete from LevelWord where Title='a'");
                LevelwordBLL.GetInstance().Execute("delete from LevelWord where Title='b'");
                Assert.Equal("c", LevelwordBLL.GetInstance().GetDataTable("select Title from LevelWord").Rows[0][0]);
                // SelectOne by the key of the third word read earlier still finds c after a and b
                // are gone.
                Assert.Equal("c", dao.SelectOne(words[2].Levelwordid).Title);
            });
        }

        [Fact]
        public void D2_BadSqlIsDataAccessError()
        {
            TestSite.Run(() =>
            {
                Exception e = Assert.ThrowsAny<Exception>(() => Dao().GetDataTable("select * from NoSuchTable"));
                // Each form wraps the failure in its own message, so the paged form is told apart
                // by "Can't skip GetDataTable".
                Assert.Contains("Can't GetDataTable", e.Message);
                e = Assert.ThrowsAny<Exception>(() => Dao().GetDataTable("Base_Execute_Execute", "select * from NoSuchTable", 0, 1));
                Assert.Contains("Can't skip GetDataTable", e.Message);
            });
        }
    }
}
