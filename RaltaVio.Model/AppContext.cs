/*
 * Keeps per-user state for an ASP.NET application by reading and writing entries in the current
 * HttpContext session. Most members are static properties over fixed session keys. Several getters
 * build a default when an entry is missing, and ImgUpLoadShowPath and ImgUpLoadPath also store
 * that default back, so later reads return the cached string. The logged-in Administrator feeds
 * the others: LCID falls back to its Defaultlcid, and UserFileFoder, GetCurrentName, UserFileName
 * and GetBaseSearchConditon return empty or default values when no administrator is in the
 * session. Setting CurrentAdministrator immediately calls UserFileName, which copies the user name
 * into its own session entry.
 */
using System;
using System.Text;
using RaltaVio.FrameWork;
using System.Web;
using RaltaVio.Model.BaseInfoMng;

namespace RaltaVio.Model
{
    /// <summary>
    /// 上下文Cookie信息
    /// </summary>
    public class AppContext
    {
        /// <summary>
        /// Holds the single instance for GetInstance; it is volatile so that a thread which sees it
        /// as non-null also sees the fully constructed object.
        /// </summary>
        private static volatile AppContext m_instance = null;

        public static AppContext GetInstance()
        {
            if (m_instance == null)
            {
                // Double-checked locking: the second null test inside the lock stops two threads
                // that both passed the first test from creating two instances.
                lock (typeof(AppContext))
                {
                    if (m_instance == null)
                    {
                        m_instance = new AppContext();
                    }
                }
            }
            return m_instance;
        }

        /// <summary>
        /// Returns the language that is not the current one: en_US gives zh_CN, and zh_CN or any
        /// other value gives en_US.
        /// </summary>
        public static int GetOtherLCID
        {
            get
            {
                if (LCID == (int)Licd.en_US)
                {
                    return (int)Licd.zh_CN;
                }
                else
                    return (int)Licd.en_US;
            }
        }

        public int mLCID = (int)Licd.zh_CN;
        /// <summary>
        /// Resolves the language in order: an explicit session value, then the logged-in
        /// administrator's Defaultlcid, then zh_CN. The setter writes only the session, so once it
        /// is set it overrides the administrator default for the rest of the session.
        /// </summary>
        public static int LCID
        {
            get
            {
                int lcid = (int)Licd.zh_CN;
                string skey=SessionName.varLcid.ToString();
                if (HttpContext.Current.Session[skey] != null)
                {
                    // This is an unboxing cast, so the session entry must hold an int, as the
                    // setter stores it.
                    lcid = (int)HttpContext.Current.Session[skey];
                }
                else if (CurrentAdministrator != null)
                {
                    lcid = CurrentAdministrator.Defaultlcid;
                }                
                return lcid;
            }
            set
            {

                string skey = SessionName.varLcid.ToString();
                HttpContext.Current.Session[skey] = value;
            }
        }

        public static bool IsEnglish
        {
            get
            {
                // Any LCID other than zh_CN counts as English, not just en_US.
                return AppContext.LCID != (int)Licd.zh_CN;
            }
        }


        /// <summary>
        /// Picks one of two ready-made strings by IsEnglish, so callers pass both translations
        /// rather than looking one up.
        /// </summary>
        public static string CnEn(string CnString, string EnString)
        {
            if (IsEnglish)
            {
                return EnString;
            }
            return CnString;

        }

        [ThreadStatic]
        static Administrator mCurrentAdministrator;
        public static Administrator CurrentAdministrator
        {
            get
            {
                Administrator admin = null;
                // Any exception while reading, such as when there is no current HttpContext or
                // session, is swallowed and the getter returns null, so callers see a missing
                // session the same way as a missing login.
                try
                {
                    string skey = SessionName.CurrentAdministrator.ToString();
                    if (HttpContext.Current.Session[skey] != null)
                    {
                        admin = (Administrator)HttpContext.Current.Session[skey];
                    }
                }
                catch
                {
                }

                return admin;
            }
            set
            {
                // Without a session the value goes to the thread-static field instead; the getter
                // above consults only the session entry.
                if (HttpContext.Current.Session != null)
                {
                    string skey = SessionName.CurrentAdministrator.ToString();
                    HttpContext.Current.Session[skey] = value;
                }
                else
                {
                    mCurrentAdministrator = value;
                }
                // Runs after the store, so UserFileName reads the new administrator back and
                // copies its UserName into the userfilename session entry; assigning null leaves
                // that entry unchanged.
                UserFileName();
            }
        }

        /// <summary>
        /// 通过URL放问,SESSION丢失
        /// </summary>
        public static Administrator CurrentAdminByUrl
        {
            // Uses its own session key, separate from CurrentAdministrator; read errors are
            // swallowed and yield null.
            get
            {
                Administrator admin = null;
                try
                {
                    if (HttpContext.Current.Session["CurrentAdminByUrl"] != null)
                    {
                        admin = (Administrator)HttpContext.Current.Session["CurrentAdminByUrl"];
                    }
                }
                catch
                {
                }

                return admin;
            }
            set
            {
                HttpContext.Current.Session["CurrentAdminByUrl"] = value;
            }
        }
        [ThreadStatic]
        static ResUser mCurrentResUser;
        /// <summary>
        /// Follows the same pattern as CurrentAdministrator, but setting it does not touch any
        /// other session entry.
        /// </summary>
        public static ResUser CurrentResUser
        {
            get
            {
                ResUser resUser = null;
                string skey = SessionName.CurrentResUser.ToString();
                try
                {
                    if (HttpContext.Current.Session[skey] != null)
                    {
                        resUser = (ResUser)HttpContext.Current.Session[skey];
                    }
                }
                catch
                {
                }

                return resUser;
            }
            set
            {
                if (HttpContext.Current.Session != null)
                {
                    string skey = SessionName.CurrentResUser.ToString();
                    HttpContext.Current.Session[skey] = value;
                }
                else
                {
                    mCurrentResUser = value;
                }
            }
        }

        public static string UserFileFoder
        {

            get
            {
                if (CurrentAdministrator != null)
                {
                    // Builds an app-relative folder for each administrator; for example, UserName
                    // abc gives ~/UpLoadFile/abc/. It returns an empty string when nobody is
                    // logged in.
                    return ("~/UpLoadFile/" + CurrentAdministrator.UserName + "/");
                }
                return string.Empty;
            }
        }

        public static Encoding CurrentEncoding
        {
            get
            {
                // Falls back to the GB2312 encoding when no Encoding entry is stored; this default
                // is not written back to the session.
                if (HttpContext.Current.Session["Encoding"] != null)
                {
                    return (Encoding)HttpContext.Current.Session["Encoding"];
                }
                else
                    return Encoding.GetEncoding("gb2312");
            }

            set
            {
                HttpContext.Current.Session["Encoding"] = value;
            }

        }


        public static string ImgUpLoadShowPath
        {
            get
            {
                // Built once from the current request's host, port and application path plus the
                // MoreUpLoadFile app setting, then cached in the session, so later requests in the
                // same session reuse it until the setter replaces it.
                if (HttpContext.Current.Session["ImgUpLoadShowPath"] == null)
                {
                    HttpContext.Current.Session["ImgUpLoadShowPath"] = "http://" + HttpContext.Current.Request.Url.Host + ":" + HttpContext.Current.Request.Url.Port + "/" + HttpContext.Current.Request.ApplicationPath + "/" + System.Configuration.ConfigurationSettings.AppSettings["MoreUpLoadFile"];
                }
                return (string)HttpContext.Current.Session["ImgUpLoadShowPath"];
            }
            set
            {
                HttpContext.Current.Session["ImgUpLoadShowPath"] = value;
            }
        }

        public static string ImgUpLoadPath
        {
            get
            {
                if (HttpContext.Current.Session["ImgUpLoadPath"] == null)
                {
                    // Physical counterpart of ImgUpLoadShowPath: the application's physical path
                    // and the MoreUpLoadFile setting are joined with no separator added, and the
                    // result is cached the same way.
                    HttpContext.Current.Session["ImgUpLoadPath"] = HttpContext.Current.Request.PhysicalApplicationPath + System.Configuration.ConfigurationSettings.AppSettings["MoreUpLoadFile"];
                }
                return (string)HttpContext.Current.Session["ImgUpLoadPath"];
            }
            set
            {
                HttpContext.Current.Session["ImgUpLoadPath"] = value;
            }
        }

        /// <summary>
        /// Maps zh_CN to the Chinese word for Chinese and every other LCID to the word for English,
        /// matching IsEnglish.
        /// </summary>
        public static string LcidCnName(int lcid)
        {
            if (lcid == (int)Licd.zh_CN)
            {
                return "中文";
            }
            else
            {
                return "英文";
            }
        }

        public static string GetCurrentName()
        {
            if (CurrentAdministrator != null)
            {
                return CurrentAdministrator.UserName;
            }
            // A fixed placeholder string is returned instead of an empty one when nobody is logged
            // in.
            return "@$###";
        }

        /// <summary>
        /// Returns the administrator's user name and, as a side effect, stores it under the
        /// userfilename session key; it returns empty and writes nothing when no administrator is
        /// set.
        /// </summary>
        public static string UserFileName()
        {
            if (CurrentAdministrator != null)
            {
                HttpContext.Current.Session["userfilename"] = CurrentAdministrator.UserName;
                return CurrentAdministrator.UserName;
            }
            return string.Empty;
        }

        /// <summary>
        /// 取得基本查询条件 权限控制根据CreateBy来进行过滤
        /// </summary>
        public static BaseSearchConditon GetBaseSearchConditon
        {
            get
            {
                // A fresh condition is built on each read. CreateBy comes from the administrator's
                // Createby field, not its UserName, and both CreateBy and licd keep the
                // BaseSearchConditon defaults when nobody is logged in.
                BaseSearchConditon bsc = new BaseSearchConditon();
                if (AppContext.CurrentAdministrator != null)
                {
                    bsc.CreateBy = CurrentAdministrator.Createby;
                    bsc.licd = AppContext.LCID;
                }
                return bsc; 
            }
        }
    }
}
