/*
 * Exercises the download, download type, news, news type and chat tool business classes, plus
 * BaseSearchConditonBLL's condition strings and page queries, each inside TestSite.Run. Tests
 * store records through the classes' own Submit, Save, SubMit or Insert methods, sometimes after
 * TestSite.SignIn sets the current user. They then check searches, generated HTML files, file
 * removal and drop-down trees. Factory helpers at the end build records with fixed creator,
 * language and date fields. Titles and BoundTexts reduce tables and bound lists to text arrays for
 * comparison. Date-range tests place records one second before the range, at its first instant, at
 * its last second and just after it, to show that both bounds cover whole days.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using MoreUser.Bussiness;
using RaltaVio.Business.DownLoadMgnt;
using RaltaVio.Business.NewsManager;
using RaltaVio.Business.OnlineService;
using RaltaVio.Model.DownLoadMgnt;
using RaltaVio.Model.DownLoadMgnt.QueryO;
using RaltaVio.Model.NewsManager;
using RaltaVio.Model.NewsManager.QueryO;
using RaltaVio.Model.OnlineService;
using Xunit;

namespace RaltaVio.Tests.Business
{
    /// <summary>
    /// Downloads, news and chat tools (B26-B33), and the search conditions and paging they rest on.
    /// </summary>
    public class DownloadNewsChatTests
    {
        [Fact]
        public void B26_Downloads()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                DownloadFileBLL bll = DownloadFileBLL.GetInstance();
                DownloadFile file = Download("Setup", "7", new DateTime(2020, 3, 5));
                file.FilePath1 = "a.zip";
                file.FilePath2 = "b.zip";
                bll.Submit(file);
                // The new title carries an apostrophe, and the search below uses one too, so a
                // quote inside a value must not break the query.
                file.Title = "Setup O'Neil";
                // A second Submit of the same object updates its row: after the delete below only
                // the two other records remain, so no duplicate was stored.
                bll.Submit(file);
                bll.Submit(Download("Manual", "7", new DateTime(2020, 3, 5)));
                bll.Submit(Download("Setup", "8", new DateTime(2020, 3, 5)));

                // Title matches a substring, here "p O'N" inside "Setup O'Neil", and TypeId "7"
                // leaves out the second Setup record of type 8, while Manual fails the title test.
                IList<DownloadFile> found = bll.GetByCondition(new DownloadFileQuery { Title = "p O'N", TypeId = "7" });
                Assert.Equal("Setup O'Neil", Assert.Single(found).Title);

                string folder = TestSite.MapPath("~/UploadFile/u1/File/");
                Directory.CreateDirectory(folder);
                // c.zip is not named by the record, so it must survive the delete.
                foreach (string name in new[] { "a.zip", "b.zip", "c.zip" })
                {
                    File.WriteAllText(folder + name, name);
                }
                // DeleteObj removes the row and the files named by FilePath1 and FilePath2 from
                // the signed-in user's File folder under UploadFile.
                bll.DeleteObj(file);
                Assert.False(File.Exists(folder + "a.zip"));
                Assert.False(File.Exists(folder + "b.zip"));
                Assert.True(File.Exists(folder + "c.zip"));
                Assert.Null(bll.Get(new DownloadFile.Key(file.DownloadFileId)));
                Assert.Equal(2, bll.Select().Count);
            });
        }

        [Fact]
        public void Downloads_DateRange_TakesWholeDays()
        {
            TestSite.Run(() =>
            {
                DownloadFileBLL bll = DownloadFileBLL.GetInstance();
                bll.Submit(Download("before", "7", new DateTime(2020, 3, 3, 23, 59, 59)));
                bll.Submit(Download("first", "7", new DateTime(2020, 3, 4)));
                bll.Submit(Download("last", "7", new DateTime(2020, 3, 5, 23, 59, 59)));
                bll.Submit(Download("after", "7", new DateTime(2020, 3, 6)));

                // The bounds are date strings with no time, yet the range covers the first day
                // from midnight and the last day through its final second, so first and last match
                // while before and after do not.
                IList<DownloadFile> found = bll.GetByCondition(new DownloadFileQuery { BeginDate = "2020-3-4", EndDate = "2020-3-5" });
                Assert.Equal(new[] { "first", "last" }, found.Select(f => f.Title).OrderBy(t => t).ToArray());
                // With only a begin date everything from that day on counts: last and after, two
                // records.
                Assert.Equal(2, bll.GetByCondition(new DownloadFileQuery { BeginDate = "2020-3-5" }).Count);
            });
        }

        [Fact]
        public void B27_DownloadTypes()
        {
            TestSite.Run(() =>
            {
                DownloadFileTypeBLL bll = DownloadFileTypeBLL.GetInstance();
                DownloadFileType type = new DownloadFileType { TypeName = "Tools", Createby = "u1", Lcid = 2052 };
                bll.Submit(type);
                type.TypeName = "Utilities";
                bll.Submit(type);
                // Submitting the same object twice leaves a single row holding the new name.
                Assert.Equal("Utilities", Assert.Single(bll.Select()).TypeName);

                string id = type.DownloadFileTypeId.ToString();
                // Candelete takes the type id as text and turns false once a download refers to
                // that type through ClassType.
                Assert.True(bll.Candelete(id));
                DownloadFileBLL.GetInstance().Submit(Download("Setup", id, new DateTime(2020, 3, 5)));
                Assert.False(bll.Candelete(id));
            });
        }

        [Fact]
        public void B28_SearchConditionsAndPaging()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                // The bare form returns the fragment with a leading space; passing true puts " and
                // " in front, and the two-argument form appends that to the given prefix.
                Assert.Equal(" Createby='u1' and licd=2052", BaseSearchConditonBLL.GetConditon());
                Assert.Equal(" and  Createby='u1' and licd=2052", BaseSearchConditonBLL.GetConditon(true));
                Assert.Equal("where 1=1 and  Createby='u1' and licd=2052", BaseSearchConditonBLL.GetConditon("where 1=1", true));

                // Five rows of language 2052 with show_idx 1 to 5, plus one row of language 1033
                // that the condition filters out.
                for (int i = 1; i <= 5; i++)
                {
                    NewsBLL.GetInstance().Save(NewsItem("n" + i, 1, 2052, new DateTime(2020, 3, i), i));
                }
                NewsBLL.GetInstance().Save(NewsItem("other", 1, 1033, new DateTime(2020, 3, 1), 9));
                string sql = "select * from News where" + BaseSearchConditonBLL.GetConditon() + " order by show_idx";
                // GetDataForPage takes a page number counting from 1 and a page size: with size 2,
                // page 2 holds the third and fourth rows by show_idx, page 3 only the fifth, and
                // page 4 nothing.
                Assert.Equal(new[] { "n3", "n4" }, Titles(BaseSearchConditonBLL.GetDataForPage(sql, 2, 2)));
                Assert.Equal(new[] { "n5" }, Titles(BaseSearchConditonBLL.GetDataForPage(sql, 3, 2)));
                Assert.Empty(Titles(BaseSearchConditonBLL.GetDataForPage(sql, 4, 2)));
            });
        }

        [Fact]
        public void Conditions_WithNoOneSignedIn_MatchNoCreator()
        {
            TestSite.Run(() =>
            {
                // With nobody signed in the creator is "###" and the language 0, so the condition
                // selects only rows created by "###".
                Assert.Equal(" Createby='###' and licd=0", BaseSearchConditonBLL.GetConditon());
            });
        }

        [Fact]
        public void GetDataForPage_BadSql_Throws()
        {
            TestSite.Run(() =>
            {
                // A failing query surfaces as an exception whose message names the table.
                Exception e = Assert.ThrowsAny<Exception>(() => BaseSearchConditonBLL.GetDataForPage("select * from NoSuchTable", 1, 10));
                Assert.Contains("NoSuchTable", e.Message);
            });
        }

        [Fact]
        public void B29_News()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                NewsBLL bll = NewsBLL.GetInstance();
                News saved = NewsItem("Opening", 1, 1028, new DateTime(2020, 3, 5), 1);
                bll.Save(saved);
                // Save fills Code with the new Seqno as text.
                Assert.Equal(saved.Seqno.ToString(), bll.Get(new News.Key(saved.Seqno)).Code);

                News news = new News { Title = "Launch", Type = 1, Licd = 1028, Content = "<p>launched</p>", Createdate = new DateTime(2020, 3, 6), ShowIdx = 2 };
                // SubMit also stamps Createby and Lasteupdateby with the signed-in user and writes
                // the content into News_ plus the code, as an .htm file under Html/ and the user's
                // folder.
                bll.SubMit(news);
                News stored = bll.Get(new News.Key(news.Seqno));
                Assert.Equal("u1", stored.Createby);
                Assert.Equal("u1", stored.Lasteupdateby);
                Assert.Equal(news.Seqno.ToString(), stored.Code);
                Assert.Contains("<p>launched</p>", File.ReadAllText(TestSite.MapPath("~/Html/u1/News_" + stored.Code + ".htm")));

                // GetnewsByType returns one news item for a creator, type and language, or null
                // when none matches.
                Assert.Equal(1, NewsBLL.GetnewsByType("u1", 1, 1028).Type);
                NewsQuery query = new NewsQuery { CreateBy = "u1", Type = 1 };
                // Search lists Launch before Opening, and the paged form below puts Opening on
                // page 2 of size 1, so both forms share one order.
                Assert.Equal(new[] { "Launch", "Opening" }, bll.Search(query).Cast<News>().Select(n => n.Title).ToArray());
                DataTable page = bll.Search(query, 2, 1);
                Assert.Equal(new[] { "Opening" }, Titles(page));
                // NEWSDATE holds the creation date as year-month-day text without zero padding.
                Assert.Equal("2020-3-5", page.Rows[0]["NEWSDATE"].ToString());
                // SearchCount ignores paging and counts both matches.
                Assert.Equal(2, bll.SearchCount(query));
            });
        }

        [Fact]
        public void News_Search_Filters()
        {
            TestSite.Run(() =>
            {
                NewsBLL bll = NewsBLL.GetInstance();
                bll.Save(NewsItem("Alpha", 1, 1028, new DateTime(2020, 3, 5), 0));
                bll.Save(NewsItem("Alpha two", 2, 1028, new DateTime(2020, 3, 5), 0));
                bll.Save(NewsItem("Alpha en", 1, 1033, new DateTime(2020, 3, 5), 0));
                News other = NewsItem("Alpha other", 1, 1028, new DateTime(2020, 3, 5), 0);
                other.Createby = "u2";
                bll.Save(other);
                bll.Save(NewsItem("Beta", 1, 1028, new DateTime(2020, 3, 5), 0));

                // Only Alpha passes: Alpha two has type 2, Alpha other creator u2, Beta lacks
                // "lph", and Alpha en is left out by its language 1033 although the query names no
                // language.
                NewsQuery query = new NewsQuery { CreateBy = "u1", Type = 1, Title = "lph" };
                Assert.Equal("Alpha", ((News)Assert.Single(bll.Search(query))).Title);
                Assert.Equal(new[] { "Alpha" }, Titles(bll.Search(query, 1, 10)));
                Assert.Equal(1, bll.SearchCount(query));
                // No news of type 3 exists, so the result is null.
                Assert.Null(NewsBLL.GetnewsByType("u1", 3, 1028));
            });
        }

        [Fact]
        public void News_Search_DateRange()
        {
            TestSite.Run(() =>
            {
                NewsBLL bll = NewsBLL.GetInstance();
                bll.Save(NewsItem("before", 0, 1028, new DateTime(2020, 3, 3, 23, 59, 59), 0));
                bll.Save(NewsItem("first", 0, 1028, new DateTime(2020, 3, 4), 0));
                bll.Save(NewsItem("last", 0, 1028, new DateTime(2020, 3, 5, 23, 59, 59), 0));
                bll.Save(NewsItem("after", 0, 1028, new DateTime(2020, 3, 6), 0));

                // Without a date range all four of u1's records match.
                Assert.Equal(4, bll.Search(new NewsQuery { CreateBy = "u1" }).Count);
                // The publish bounds filter on creation date over whole days, the same way the
                // download range does.
                NewsQuery query = new NewsQuery { CreateBy = "u1", PublishBeginDate = "2020-3-4", PublishEndDate = "2020-3-5" };
                Assert.Equal(new[] { "first", "last" }, bll.Search(query).Cast<News>().Select(n => n.Title).OrderBy(t => t).ToArray());
            });
        }

        [Fact]
        public void B30_NewsTypes()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                NewstypeBLL bll = NewstypeBLL.GetInstance();
                Newstype root = new Newstype { Title = "Company", Content = "<p>about us</p>", Licd = 2052 };
                // SubMit stamps the creator, sets Code to the Seqno and Createdate to the current
                // day, and writes the content to Newstype_ plus the code as an .htm file under
                // Html/ and the user's folder.
                bll.SubMit(root);
                Newstype stored = bll.Get(new Newstype.Key(root.Seqno));
                Assert.Equal("u1", stored.Createby);
                Assert.Equal(root.Seqno.ToString(), stored.Code);
                Assert.Equal(DateTime.Today, stored.Createdate.Date);
                Assert.Contains("<p>about us</p>", File.ReadAllText(TestSite.MapPath("~/Html/u1/Newstype_" + stored.Code + ".htm")));

                Newstype child = new Newstype { Title = "Events", Code = "ev", Parentid = root.Seqno, Licd = 2052, Createby = "u1" };
                bll.Save(child);
                // The child's Createdate was never set, yet Save stores the current day.
                Assert.Equal(DateTime.Today, bll.Get(new Newstype.Key(child.Seqno)).Createdate.Date);

                Assert.Equal(2, bll.GetTypeByUsername(new NewsTypeQuery { CreateBy = "u1" }).Rows.Count);
                // NewsTypeName matches any part of the title, so "vent" finds Events.
                Assert.Equal("Events", ((Newstype)Assert.Single(bll.Search(new NewsTypeQuery { NewsTypeName = "vent" }))).Title);

                DropDownList list = new DropDownList();
                NewstypeBLL.BindDropListTreeType(list, "");
                // Each level is indented by one full-width space, └ marks the last node at its
                // level, and each value is the type's Seqno as text.
                Assert.Equal(new[] { "└Company", "　└Events" }, list.Items.Cast<ListItem>().Select(i => i.Text).ToArray());
                Assert.Equal(child.Seqno.ToString(), list.Items[1].Value);
            });
        }

        [Fact]
        public void NewsTypes_Search_DateRangeAndOwner()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                NewstypeBLL bll = NewstypeBLL.GetInstance();
                bll.Insert(NewsType("before", "u1", 0, new DateTime(2020, 3, 3, 23, 59, 59)));
                bll.Insert(NewsType("first", "u1", 0, new DateTime(2020, 3, 4)));
                bll.Insert(NewsType("last", "u1", 0, new DateTime(2020, 3, 5, 23, 59, 59)));
                bll.Insert(NewsType("after", "u1", 0, new DateTime(2020, 3, 6)));
                bll.Insert(NewsType("foreign", "u2", 0, new DateTime(2020, 3, 4)));

                // An empty query still keeps to the signed-in user's types, so foreign, created by
                // u2, is not among the four.
                Assert.Equal(4, bll.Search(new NewsTypeQuery()).Count);
                NewsTypeQuery query = new NewsTypeQuery { PublishBeginDate = "2020-3-4", PublishEndDate = "2020-3-5" };
                Assert.Equal(new[] { "first", "last" }, bll.Search(query).Cast<Newstype>().Select(t => t.Title).OrderBy(t => t).ToArray());
            });
        }

        [Fact]
        public void NewsTypes_BindDropList_TreeAndCode()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                NewstypeBLL bll = NewstypeBLL.GetInstance();
                Newstype a = NewsType("A", "u1", 0, DateTime.Now);
                bll.Insert(a);
                bll.Insert(NewsType("B", "u1", 0, DateTime.Now));
                Newstype c = NewsType("C", "u1", a.Seqno, DateTime.Now);
                bll.Insert(c);
                bll.Insert(NewsType("D", "u2", 0, DateTime.Now));

                // With an empty code u1's roots A and B are listed with C under A; ├ marks a node
                // with later siblings and │ carries its line down into that node's children, while
                // u2's D is left out.
                Assert.Equal(new[] { "├A", "│└C", "└B" }, BoundTexts(""));
                // A code picks that type as the only root, with its children below it.
                Assert.Equal(new[] { "└A", "　└C" }, BoundTexts("A"));
                // A type with no children is listed by its title alone, with no branch mark.
                Assert.Equal(new[] { "C" }, BoundTexts("C"));
            });
        }

        [Fact]
        public void B31_ChatTools()
        {
            TestSite.Run(() =>
            {
                BaseChatToolsBLL bll = BaseChatToolsBLL.GetInstance();
                bll.Insert(new BaseChatTools { ChatToolCode = "Q'Q", ChatToolName = "QQ", ChatToolTemplate = "<a>{0}</a>" });
                bll.Insert(new BaseChatTools { ChatToolCode = "MSN", ChatToolName = "MSN" });

                // The code is matched in full, apostrophe included, and an unknown code gives
                // null.
                Assert.Equal("QQ", bll.GetByChatToolsCode("Q'Q").ChatToolName);
                Assert.Null(bll.GetByChatToolsCode("ICQ"));
            });
        }

        [Fact]
        public void B32_ChatToolStyles()
        {
            TestSite.Run(() =>
            {
                BaseChatToolsStyleBLL bll = BaseChatToolsStyleBLL.GetInstance();
                bll.Insert(new BaseChatToolsStyle { ChatToolCode = "QQ", ChatStyleCode = "s1", ChatStyleSrc = "qq1.gif" });
                bll.Insert(new BaseChatToolsStyle { ChatToolCode = "QQ", ChatStyleCode = "s2", ChatStyleSrc = "qq2.gif" });
                bll.Insert(new BaseChatToolsStyle { ChatToolCode = "MSN", ChatStyleCode = "s1", ChatStyleSrc = "msn.gif" });

                // Only styles whose ChatToolCode is QQ come back, and the table names the column
                // Chat_Style_Src.
                DataTable styles = bll.GetListByChatToolsCode("QQ");
                Assert.Equal(new[] { "qq1.gif", "qq2.gif" }, styles.Rows.Cast<DataRow>().Select(r => r["Chat_Style_Src"].ToString()).OrderBy(s => s).ToArray());
            });
        }

        [Fact]
        public void B33_OwnChatTools()
        {
            TestSite.Run(() =>
            {
                BaseChatToolsBLL.GetInstance().Insert(new BaseChatTools { ChatToolCode = "QQ", ChatToolName = "Tencent QQ", ChatToolTemplate = "<a>{0}</a>" });
                BaseChatToolsStyleBLL.GetInstance().Insert(new BaseChatToolsStyle { ChatToolCode = "QQ", ChatStyleCode = "s1", ChatStyleSrc = "qq1.gif", ChatStyleName = "small" });
                BaseMyChatToolsBLL bll = BaseMyChatToolsBLL.GetInstance();
                bll.Insert(new BaseMyChatTools { ChatToolCode = "QQ", ChatStyle = "s1", ChatNum = "12345", ShowName = "Sales", Createby = "u1" });
                bll.Insert(new BaseMyChatTools { ChatToolCode = "QQ", ChatStyle = "s9", ChatNum = "999", Createby = "u1" });
                bll.Insert(new BaseMyChatTools { ChatToolCode = "QQ", ChatStyle = "s1", ChatNum = "555", Createby = "u2" });

                // Only one row comes back: u2's entry belongs to another user, and the s9 entry
                // names a style that does not exist, so the result joins each tool to its tool and
                // style rows.
                DataRow row = Assert.Single(bll.GetMyChatTools("u1").Rows.Cast<DataRow>());
                Assert.Equal("12345", row["chat_num"]);
                Assert.Equal("Sales", row["Show_Name"]);
                Assert.Equal("<a>{0}</a>", row["Chat_Tool_Template"]);
                Assert.Equal("qq1.gif", row["Chat_Style_Src"]);
                Assert.Equal("small", row["Chat_Style_name"]);
                Assert.Equal("Tencent QQ", row["chat_tool_name"]);
            });
        }

        static DownloadFile Download(string title, string typeId, DateTime created)
        {
            return new DownloadFile { Title = title, ClassType = typeId, Createby = "u1", Createdate = created };
        }

        /// <summary>
        /// Creator and last updater are both u1, which the searches filtered by owner rely on.
        /// </summary>
        static News NewsItem(string title, int type, int licd, DateTime created, int showIdx)
        {
            return new News { Title = title, Type = type, Licd = licd, Createby = "u1", Lasteupdateby = "u1", Createdate = created, ShowIdx = showIdx };
        }

        static Newstype NewsType(string title, string createBy, int parentId, DateTime created)
        {
            // Code equals the title, so BoundTexts can select a type by its title.
            return new Newstype { Title = title, Code = title, Parentid = parentId, Createby = createBy, Createdate = created, Licd = 2052 };
        }

        /// <summary>
        /// Reads the Title column of each row in the table's order.
        /// </summary>
        static string[] Titles(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()).ToArray();
        }

        /// <summary>
        /// A fresh list each call keeps earlier items from carrying over into the result.
        /// </summary>
        static string[] BoundTexts(string code)
        {
            DropDownList list = new DropDownList();
            NewstypeBLL.BindDropListTreeType(list, code);
            return list.Items.Cast<ListItem>().Select(i => i.Text).ToArray();
        }
    }
}
