/*
 * Walks AppContext's session state from no signed-in administrator to a signed-in one. Along the
 * way it checks the language, current name, user folder and search condition that follow from that
 * state. It then covers the member and URL administrator, the upload paths and the encoding.
 */
using System.Web;
using RaltaVio.Model.BaseInfoMng;
using Xunit;
using AppContext = RaltaVio.Model.AppContext;

namespace RaltaVio.Tests.Model
{
    public class AppContextTests
    {
        [Fact]
        public void M3_SessionContext()
        {
            TestSite.Run(() =>
            {
                // With nobody signed in the language is 2052, the name "@$###", the folder empty
                // and the search creator "###".
                Assert.Null(AppContext.CurrentAdministrator);
                Assert.Equal(2052, AppContext.LCID);
                Assert.False(AppContext.IsEnglish);
                Assert.Equal("中", AppContext.CnEn("中", "En"));
                Assert.Equal(1033, AppContext.GetOtherLCID);
                Assert.Equal("@$###", AppContext.GetCurrentName());
                Assert.Equal(string.Empty, AppContext.UserFileFoder);
                Assert.Equal("###", AppContext.GetBaseSearchConditon.CreateBy);

                Administrator admin = new Administrator();
                admin.UserName = "u1";
                admin.Createby = "owner";
                admin.Defaultlcid = 1033;
                // Setting the administrator also puts its user name in the session under
                // userfilename and takes the language from Defaultlcid.
                AppContext.CurrentAdministrator = admin;
                Assert.Equal("u1", HttpContext.Current.Session["userfilename"]);
                Assert.Equal(1033, AppContext.LCID);
                Assert.True(AppContext.IsEnglish);
                Assert.Equal("En", AppContext.CnEn("中", "En"));
                Assert.Equal(2052, AppContext.GetOtherLCID);
                Assert.Equal("u1", AppContext.GetCurrentName());
                Assert.Equal("~/UpLoadFile/u1/", AppContext.UserFileFoder);
                // The search condition uses the administrator's Createby, not its UserName.
                Assert.Equal("owner", AppContext.GetBaseSearchConditon.CreateBy);
                Assert.Equal(1033, AppContext.GetBaseSearchConditon.licd);

                // LCID can be set directly, overriding the administrator's default.
                AppContext.LCID = 2052;
                Assert.Equal(2052, AppContext.LCID);
                Assert.Equal("中文", AppContext.LcidCnName(2052));
                Assert.Equal("英文", AppContext.LcidCnName(1028));

                ResUser member = new ResUser();
                AppContext.CurrentResUser = member;
                AppContext.CurrentAdminByUrl = admin;
                Assert.Same(member, AppContext.CurrentResUser);
                Assert.Same(admin, AppContext.CurrentAdminByUrl);

                // ImgUpLoadPath is the physical site root plus UpLoadFile/, while
                // ImgUpLoadShowPath is a URL path ending the same way.
                Assert.Equal(TestSite.MapPath("~/") + "UpLoadFile/", AppContext.ImgUpLoadPath);
                Assert.EndsWith("/UpLoadFile/", AppContext.ImgUpLoadShowPath);
                // The encoding starts as gb2312, and the setter keeps the very instance it is
                // given.
                Assert.Equal("gb2312", AppContext.CurrentEncoding.WebName);
                AppContext.CurrentEncoding = System.Text.Encoding.UTF8;
                Assert.Same(System.Text.Encoding.UTF8, AppContext.CurrentEncoding);
            });
        }
    }
}
