/*
 * Drives the base-information business classes for administrators, home pictures, visitor
 * messages, site templates, notices, company profiles, members and the product type tree, and
 * checks what they store, find, write to disk and cache. Each class is reached through its
 * GetInstance singleton. Each test wraps its body in TestSite.Run, and the row counts it asserts
 * assume the store holds only what that body created. Tests whose code depends on a signed-in
 * seller call TestSite.SignIn first, and file checks resolve their paths through TestSite.MapPath.
 * Many entities are saved with Submit or SubMit: a first call on a new object inserts it, and a
 * second call on the same object updates that row.
 */
using System;
using System.Data;
using System.IO;
using RaltaVio.Business.BaseInfoMng;
using RaltaVio.Business.Bus;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.BaseInfoMng.QueryO;
using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;
using AppContext = RaltaVio.Model.AppContext;
using Xunit;

namespace RaltaVio.Tests.Business
{
    /// <summary>
    /// Tests carry a job prefix such as B1 or B9; where a job has two tests, the second covers
    /// misses, apostrophes and empty or unusual input.
    /// </summary>
    public class BaseInfoMngTests
    {
        [Fact]
        public void B1_Administrators()
        {
            TestSite.Run(() =>
            {
                AdministratorBLL bll = AdministratorBLL.GetInstance();
                Administrator admin = new Administrator();
                // The trailing space is deliberate: the login below uses 'shop' without it and the
                // user-name lookup uses the spaced form, so both spellings are expected to find
                // this row.
                admin.UserName = "shop ";
                admin.PassWord = "secret";
                // The file-path lookups below pass the bare 'sites/shop' and 'Html/shop' without
                // the surrounding '/' and '~/' markers and still expect this row, so either column
                // is found by its inner part.
                admin.Filepath = "/sites/shop/";
                admin.HtmlCreateFolder = "~/Html/shop/";
                admin.Website = "http://www.shop.example";
                bll.Insert(admin);

                Administrator user = null;
                // Login reports success through its return value and hands the matched row back
                // through the ref parameter.
                Assert.True(bll.Login("shop", "secret", ref user));
                Assert.Equal(admin.Seqno, user.Seqno);
                Assert.Equal(admin.Seqno, bll.GetAdministratorByUserName("shop ").Seqno);
                Assert.Equal(admin.Seqno, bll.GetAdministratorByFilePath("sites/shop").Seqno);
                Assert.Equal(admin.Seqno, bll.GetAdministratorByFilePath("Html/shop").Seqno);
                Assert.Equal(admin.Seqno, bll.GetSelleridByUrl("www.shop.example").Seqno);
            });
        }

        [Fact]
        public void B1_AdministratorLookupsMissAndQuotes()
        {
            TestSite.Run(() =>
            {
                AdministratorBLL bll = AdministratorBLL.GetInstance();
                TestSite.SignIn("u1");
                Administrator user = null;
                // One login names the signed-in user u1 with a wrong password, the other a name
                // that is not stored; both must fail.
                Assert.False(bll.Login("u1", "wrong", ref user));
                Assert.False(bll.Login("nobody", "pw", ref user));
                // user is still null after both failed logins, so a failed Login must not hand
                // back a row.
                Assert.Null(user);
                // Each lookup below carries an apostrophe, and the test expects a plain miss
                // (null) rather than an error.
                Assert.Null(bll.GetAdministratorByUserName("o'brien"));
                Assert.Null(bll.GetAdministratorByFilePath("x'y"));
                Assert.Null(bll.GetSelleridByUrl("a'b"));
            });
        }

        [Fact]
        public void B3_HomePictures()
        {
            TestSite.Run(() =>
            {
                // The file is written under ~/UpLoadFile, then the Createby user, then img, then
                // Filename, which is where DeleteObj is expected to find and remove it.
                string file = TestSite.MapPath("~/UpLoadFile/u1/img/home.png");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "png");
                BaseHomePicsBLL bll = BaseHomePicsBLL.GetInstance();
                BaseHomePics pic = new BaseHomePics();
                pic.Title = "home";
                pic.Filename = "home.png";
                pic.Createby = "u1";
                // The first Submit inserts and assigns BaseHomePicsId; the second, on the same
                // object, updates it, which is why Select still counts one row.
                bll.Submit(pic);
                Assert.True(pic.BaseHomePicsId > 0);
                pic.Title = "renamed";
                bll.Submit(pic);
                Assert.Equal(1, bll.Select().Count);
                Assert.Equal("renamed", bll.Get(new BaseHomePics.Key(pic.BaseHomePicsId)).Title);

                // DeleteObj is expected to drop both the row and the file built from Createby and
                // Filename.
                bll.DeleteObj(pic);
                Assert.False(File.Exists(file));
                Assert.Empty(bll.Select());
            });
        }

        [Fact]
        public void B3_DeleteHomePictureWithoutFileRemovesOnlyTheRow()
        {
            TestSite.Run(() =>
            {
                string other = TestSite.MapPath("~/UpLoadFile/u1/img/other.png");
                Directory.CreateDirectory(Path.GetDirectoryName(other));
                File.WriteAllText(other, "png");
                BaseHomePicsBLL bll = BaseHomePicsBLL.GetInstance();
                // One picture has an empty file name and one names a file that does not exist;
                // deleting either must remove just its row, and the empty name must not lead to
                // deleting other files in the img folder such as other.png.
                foreach (string name in new[] { "", "gone.png" })
                {
                    BaseHomePics pic = new BaseHomePics();
                    pic.Filename = name;
                    pic.Createby = "u1";
                    bll.Submit(pic);
                    bll.DeleteObj(pic);
                }
                Assert.Empty(bll.Select());
                Assert.True(File.Exists(other));
            });
        }

        [Fact]
        public void B4_VisitorMessages()
        {
            TestSite.Run(() =>
            {
                BaseLeaveMessageBLL bll = BaseLeaveMessageBLL.GetInstance();
                BaseLeaveMessage msg = new BaseLeaveMessage();
                msg.UserName = "Alice";
                msg.Content = "price of tea?";
                // Submit on a new message inserts it, assigns Seqno and stamps CreateDate with
                // today's date; the second Submit updates IsView on the same row.
                bll.Submit(msg);
                Assert.True(msg.Seqno > 0);
                Assert.Equal(DateTime.Today, msg.CreateDate.Date);
                msg.IsView = 1;
                bll.Submit(msg);

                // All criteria apply at once: UserName and Content match as substrings ('lic'
                // finds Alice), IsView as the flag value, and both date bounds are today, so the
                // one message has to satisfy every filter.
                BaseLeaveMessageQuery query = new BaseLeaveMessageQuery();
                query.UserName = "lic";
                query.Content = "tea";
                query.IsView = "1";
                query.CreateBeginDate = DateTime.Today.ToString("yyyy-MM-dd");
                query.CreateEndDate = DateTime.Today.ToString("yyyy-MM-dd");
                DataTable found = bll.Seach(query);
                Assert.Equal(1, found.Rows.Count);
                Assert.Equal(msg.Seqno, Convert.ToInt32(found.Rows[0]["Seqno"]));
                Assert.Equal(1, bll.Select().Count);
            });
        }

        [Fact]
        public void B4_SeachFiltersEachCriterion()
        {
            TestSite.Run(() =>
            {
                BaseLeaveMessageBLL bll = BaseLeaveMessageBLL.GetInstance();
                // Four messages around month borders: late on 2020-02-29, midnight opening March,
                // late on 2020-03-31, and 2020-04-01; the second one carries apostrophes in both
                // name and content.
                string[][] rows =
                {
                    new[] { "Bob", "hello", "0", "2020-02-29 23:00:00" },
                    new[] { "O'Neil", "it's me", "1", "2020-03-01 00:00:00" },
                    new[] { "Carol", "hello", "1", "2020-03-31 23:30:00" },
                    new[] { "Dave", "hello", "0", "2020-04-01 08:00:00" },
                };
                foreach (string[] row in rows)
                {
                    BaseLeaveMessage msg = new BaseLeaveMessage();
                    msg.UserName = row[0];
                    msg.Content = row[1];
                    msg.IsView = int.Parse(row[2]);
                    // The first Submit inserts the row; CreateDate is set only afterwards and
                    // stored by a second Submit that updates it, so the row ends up with the date
                    // from the table.
                    bll.Submit(msg);
                    msg.CreateDate = DateTime.Parse(row[3]);
                    bll.Submit(msg);
                }

                // Names returns User_Name values in result order, so each assertion checks both
                // which rows match and that they come back in the order they were created; the
                // apostrophes in the name and content criteria are expected to match literally.
                Assert.Equal(new[] { "O'Neil" }, Names(bll, "O'N", "", "", "", ""));
                Assert.Equal(new[] { "O'Neil" }, Names(bll, "", "it's", "", "", ""));
                Assert.Equal(new[] { "O'Neil", "Carol" }, Names(bll, "", "", "1", "", ""));
                // An IsView value that is not a number is expected to be ignored rather than
                // rejected, so all four rows come back.
                Assert.Equal(new[] { "Bob", "O'Neil", "Carol", "Dave" }, Names(bll, "", "", "yes", "", ""));
                // Date bounds cover whole days: begin 2020-03-01 includes O'Neil at 00:00 and
                // excludes Bob at 23:00 the day before, and end 2020-03-31 still includes Carol at
                // 23:30.
                Assert.Equal(new[] { "O'Neil", "Carol" }, Names(bll, "", "", "", "2020-03-01", "2020-03-31"));
                // With only a begin date, every row on or after 2020-03-02 matches; with only an
                // end date of 2020-02-29, Bob at 23:00 on that day is the sole match.
                Assert.Equal(new[] { "Carol", "Dave" }, Names(bll, "", "", "", "2020-03-02", ""));
                Assert.Equal(new[] { "Bob" }, Names(bll, "", "", "", "", "2020-02-29"));
            });
        }

        /// <summary>
        /// Runs Seach with five string criteria, where an empty string leaves a criterion unset as
        /// the calls above rely on, and collects the User_Name column of the resulting DataTable in
        /// row order.
        /// </summary>
        static string[] Names(BaseLeaveMessageBLL bll, string userName, string content, string isView, string begin, string end)
        {
            BaseLeaveMessageQuery query = new BaseLeaveMessageQuery();
            query.UserName = userName;
            query.Content = content;
            query.IsView = isView;
            query.CreateBeginDate = begin;
            query.CreateEndDate = end;
            DataTable dt = bll.Seach(query);
            string[] names = new string[dt.Rows.Count];
            for (int i = 0; i < names.Length; i++)
            {
                // The cast assumes User_Name holds a string in every row; a DBNull there would
                // throw an InvalidCastException.
                names[i] = (string)dt.Rows[i]["User_Name"];
            }
            return names;
        }

        [Fact]
        public void B5_SiteTemplates()
        {
            TestSite.Run(() =>
            {
                BaseTemplatesBLL bll = BaseTemplatesBLL.GetInstance();
                BaseTemplates template = new BaseTemplates();
                template.TemplateName = "red";
                // The first Submit inserts and assigns TemplateId, and the second renames the same
                // row.
                bll.Submit(template);
                Assert.True(template.TemplateId > 0);
                template.TemplateName = "blue";
                bll.Submit(template);
                Assert.Equal(1, bll.Select().Count);

                // TempName matches as a substring: 'lu' finds 'blue', while the old name 'red' no
                // longer matches after the rename.
                BaseTemplatesQuery query = new BaseTemplatesQuery();
                query.TempName = "lu";
                DataTable dt = bll.SearchByCondition(query);
                Assert.Equal(template.TemplateId, Convert.ToInt32(dt.Rows[0]["Template_ID"]));
                query.TempName = "red";
                Assert.Equal(0, bll.SearchByCondition(query).Rows.Count);
            });
        }

        [Fact]
        public void B5_TemplateSearchByLevelQuotesAndNoName()
        {
            TestSite.Run(() =>
            {
                BaseTemplatesBLL bll = BaseTemplatesBLL.GetInstance();
                foreach (string name in new[] { "blue1", "blue's2", "blue3" })
                {
                    BaseTemplates template = new BaseTemplates();
                    template.TemplateName = name;
                    // LimitNum comes from the last character of the name: '2' - '0' gives 2, so
                    // the three templates get levels 1, 2 and 3.
                    template.LimitNum = name[name.Length - 1] - '0';
                    bll.Submit(template);
                }
                BaseTemplatesQuery query = new BaseTemplatesQuery();
                query.TempName = "blue";
                // With the name 'blue' all three templates match, and LimitLevel '2' is expected
                // to keep two of them.
                query.LimitLevel = "2";
                Assert.Equal(2, bll.SearchByCondition(query).Rows.Count);
                // The apostrophe is matched literally, an empty LimitLevel is expected to switch
                // the level filter off, and a null TempName below does the same for the name,
                // returning all three.
                query.TempName = "'s";
                query.LimitLevel = "";
                Assert.Equal("blue's2", bll.SearchByCondition(query).Rows[0]["Template_Name"]);
                query.TempName = null;
                Assert.Equal(3, bll.SearchByCondition(query).Rows.Count);
            });
        }

        [Fact]
        public void B6_Notices()
        {
            TestSite.Run(() =>
            {
                // The signed-in u1 is expected to appear as LasteUpdateBy after saving.
                TestSite.SignIn("u1");
                BusIssueInfoBLL bll = BusIssueInfoBLL.GetInstance();
                // Asking for a code, language id and creator that has no notice yet is expected to
                // create one on the spot: the result already has a Seqno and Createby u1.
                BusIssueInfo notice = bll.GetBusIssueInfoByCode("about", 2052, "u1");
                Assert.True(notice.Seqno > 0);
                Assert.Equal("u1", notice.Createby);

                notice.Title = "About us";
                notice.Contents = "<p>We sell tea.</p>";
                // SubMit returns 1 and is expected to write the static page
                // ~/Html/u1/BusIssueInfo_about.htm holding the title and the raw HTML contents,
                // which is read back at the end.
                Assert.Equal(1, bll.SubMit(notice));

                BusIssueInfo stored = bll.GetBusIssueInfoByCode("about", 2052, "u1");
                Assert.Equal(notice.Seqno, stored.Seqno);
                Assert.Equal("About us", stored.Title);
                Assert.Equal("u1", stored.LasteUpdateBy);
                // A notice built without Seqno or Createby is inserted as a new row and then found
                // under u1, giving two rows with the about notice.
                BusIssueInfo contact = new BusIssueInfo { Code = "contact", Lcid = 2052, Title = "Contact" };
                bll.SubMit(contact);
                Assert.Equal("Contact", bll.GetBusIssueInfoByCode("contact", 2052, "u1").Title);
                Assert.Equal(2, bll.Select().Count);
                string page = File.ReadAllText(TestSite.MapPath("~/Html/u1/BusIssueInfo_about.htm"));
                Assert.Contains("About us", page);
                Assert.Contains("<p>We sell tea.</p>", page);
            });
        }

        [Fact]
        public void B6_NoticeDefaultsPerCodeLanguageAndCreator()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                BusIssueInfoBLL bll = BusIssueInfoBLL.GetInstance();
                // A notice is kept per code, language id and creator: changing the language or the
                // code yields a new row, asking again for the first combination returns the same
                // Seqno, and the apostrophe case adds a fourth row.
                int first = bll.GetBusIssueInfoByCode("about", 2052, "u1").Seqno;
                Assert.NotEqual(first, bll.GetBusIssueInfoByCode("about", 1033, "u1").Seqno);
                Assert.NotEqual(first, bll.GetBusIssueInfoByCode("contact", 2052, "u1").Seqno);
                Assert.Equal(first, bll.GetBusIssueInfoByCode("about", 2052, "u1").Seqno);
                bll.GetBusIssueInfoByCode("it's", 2052, "o'brien");
                Assert.Equal(4, bll.Select().Count);
            });
        }

        [Fact]
        public void B7_CompanyProfile()
        {
            TestSite.Run(() =>
            {
                TestSite.SignIn("u1");
                CompanyinfoBLL bll = CompanyinfoBLL.GetInstance();
                // GetMyCompanyinfo creates a profile on the first request for a creator and
                // language id, stamped with Createby u1.
                Companyinfo info = bll.GetMyCompanyinfo("u1", 2052);
                Assert.True(info.Seqno > 0);
                Assert.Equal("u1", info.Createby);

                info.Companyname = "Tea House";
                Assert.Equal(1, bll.SubMit(info));
                Companyinfo stored = bll.GetMyCompanyinfo("u1", 2052);
                Assert.Equal(info.Seqno, stored.Seqno);
                Assert.Equal("Tea House", stored.Companyname);
                // english has no creator or Seqno; SubMit is expected to store it as a separate
                // row that GetMyCompanyinfo then finds for u1 and 1033, with a Seqno other than
                // that of the 2052 profile.
                Companyinfo english = new Companyinfo { Licd = 1033, Companyname = "Tea House EN" };
                bll.SubMit(english);
                Assert.Equal("Tea House EN", bll.GetMyCompanyinfo("u1", 1033).Companyname);
                Assert.NotEqual(info.Seqno, bll.GetMyCompanyinfo("u1", 1033).Seqno);
                // The apostrophe name adds a third profile; the count confirms it was created
                // rather than failing.
                bll.GetMyCompanyinfo("o'brien", 2052);
                Assert.Equal(3, bll.Select().Count);
            });
        }

        [Fact]
        public void B9_Members()
        {
            TestSite.Run(() =>
            {
                ResUserBLL bll = ResUserBLL.GetInstance();
                ResUser member = new ResUser();
                // The stored user number has a trailing space, yet Login with 'm1' is expected to
                // find the member.
                member.UserNo = "m1 ";
                member.PassdWod = "pw";
                member.Sellerid = "u1";
                bll.Submit(member);
                Assert.True(member.ResUserId > 0);
                member.UserName = "Member One";
                bll.Submit(member);
                // Login takes user number, password and seller id and returns the member, here
                // carrying the name stored by the second, updating Submit.
                Assert.Equal("Member One", bll.Login("m1", "pw", "u1").UserName);

                ResUser joined = new ResUser();
                joined.UserNo = "m2";
                joined.Sellerid = "u1";
                // AjaxRegedit saves the member, returns a fixed success string in the shown format
                // and makes the new member the current one in AppContext.
                Assert.Equal("{Success:true,MSG:'注册成功'}", bll.AjaxRegedit(joined));
                Assert.True(joined.ResUserId > 0);
                Assert.Equal(joined.ResUserId, AppContext.CurrentResUser.ResUserId);

                ResUserQuery query = new ResUserQuery();
                query.Sellerid = "u1";
                Assert.Equal(2, bll.Search(query).Rows.Count);
            });
        }

        [Fact]
        public void B9_MemberLoginAndSearchRules()
        {
            TestSite.Run(() =>
            {
                ResUserBLL bll = ResUserBLL.GetInstance();
                // Three members: ann and anna share seller s1 and differ by one letter, and bob's
                // seller contains an apostrophe; each CreateDate is set before the single
                // inserting Submit.
                string[][] rows = { new[] { "ann", "s1", "2020-01-01" }, new[] { "anna", "s1", "2021-01-01" }, new[] { "bob", "s'2", "2022-01-01" } };
                foreach (string[] row in rows)
                {
                    ResUser member = new ResUser();
                    member.UserNo = row[0];
                    member.PassdWod = "pw";
                    member.Sellerid = row[1];
                    member.CreateDate = DateTime.Parse(row[2]);
                    bll.Submit(member);
                }
                // Login needs an exact match of all three values: a wrong password, the wrong
                // seller or a mere prefix of the user number each returns null.
                Assert.Null(bll.Login("ann", "wrong", "s1"));
                Assert.Null(bll.Login("ann", "pw", "s2"));
                Assert.Null(bll.Login("an", "pw", "s1"));

                ResUserQuery query = new ResUserQuery();
                // UserNoLike matches by substring, so 'ann' finds ann and anna; anna, created a
                // year later, is expected first.
                query.UserNoLike = "ann";
                DataTable dt = bll.Search(query);
                Assert.Equal(2, dt.Rows.Count);
                Assert.Equal("anna", dt.Rows[0]["User_NO"]);
                // Setting the exact UserNo as well narrows the same query to ann alone.
                query.UserNo = "ann";
                Assert.Equal(1, bll.Search(query).Rows.Count);
                query = new ResUserQuery();
                // Seller and user number are matched literally despite apostrophes, and an empty
                // query returns all three members.
                query.Sellerid = "s'2";
                Assert.Equal("bob", bll.Search(query).Rows[0]["User_NO"]);
                query.UserNo = "o'x";
                Assert.Equal(0, bll.Search(query).Rows.Count);
                Assert.Equal(3, bll.Search(new ResUserQuery()).Rows.Count);
            });
        }

        [Fact]
        public void B10_ProductTypeTree()
        {
            TestSite.Run(() =>
            {
                ProductsType tea = new ProductsType();
                tea.Title = "Tea";
                ProductsTypeBLL.GetInstance().Insert(tea);
                // Dict.TypeTree is first read after tea is inserted, so the tree holds just that
                // one type.
                TypeTreeDict tree = Dict.TypeTree;
                Assert.Equal(1, tree.ProductsTypeTreeData.Count);
                Assert.Equal("Tea", tree[tea.Seqno].Title);

                ProductsType green = new ProductsType();
                green.Title = "Green";
                green.Parentid = tea.Seqno;
                // green is inserted after the tree has been read; the tree keeps its earlier
                // contents, and its indexer returns null for an id it does not hold rather than
                // throwing.
                ProductsTypeBLL.GetInstance().Insert(green);
                Assert.Equal(1, tree.ProductsTypeTreeData.Count);
                Assert.Null(tree[green.Seqno]);

                // ClearCache makes the next read of ProductsTypeTreeData reload, now with both
                // types and green linked to tea.
                tree.ClearCache();
                Assert.Equal(2, tree.ProductsTypeTreeData.Count);
                Assert.Equal(tea.Seqno, tree[green.Seqno].Parentid);
            });
        }
    }
}
