/*
 * Looks up and maintains Administrator records: a login check, lookups by path, user name or site
 * URL, and plain create, read, update and delete. The lookups build SQL text, run it through the
 * inherited GetDataTable and map the first returned row with Administrator.Dr2Obj. Get, Select,
 * Insert, Update and Delete pass straight to ISqlDao. Outside code reaches the object through
 * GetInstance, which lazily creates one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RaltaVio.FrameWork;
using RaltaVio.Model.BaseInfoMng;

namespace RaltaVio.Business.BaseInfoMng
{
    public class AdministratorBLL : BaseBLL<Administrator>
    {

        /// <summary>
        /// 系统的登录认证
        /// </summary>
        /// <param name="name">登录名字</param>
        /// <param name="password">登录密码</param>
        /// <param name="user">管理员</param>
        public  bool  Login(string  name,string  password,ref  Administrator  user)
        {
            // Loads every administrator and scans them in memory. The first record whose trimmed
            // user name equals name exactly and whose password matches wins. For example, a stored
            // "admin " matches name "admin", but name " admin" does not, because only the stored
            // side is trimmed.
            IList<Administrator>  bolList=Select();
            foreach(Administrator  bol in  bolList)
            {
                if (bol.UserName.Trim()==name  &&  bol.PassWord==password)
                {
                    // user is assigned only on a match; when false is returned it keeps whatever
                    // the caller passed in.
                    user=bol;
                    return  true;
                }
            }
            return  false;
        }

        /// <summary>
        ///  根据Path来获取站点
        /// </summary>
        public Administrator  GetAdministratorByFilePath(string  FilePath)
        {
            // Doubling single quotes keeps the value inside the SQL string literal. Null becomes
            // empty, and LIKE '%%' then matches any row with a non-null FilePath or
            // Html_Create_Folder.
            string  safePath = (FilePath ?? string.Empty).Replace("'", "''");
            // The value is a substring match against either column; any % or _ inside it still
            // acts as a LIKE wildcard.
            string  strsql = "select * from Administrator where FilePath like '%" + safePath + "%' or Html_Create_Folder like '%" + safePath + "%' ";
            DataTable dt = this.GetDataTable(strsql);
           if (dt != null && dt.Rows.Count > 0)
            {
                // When several rows match, only the first row the database returns is used, since
                // the query gives no ordering.
                return Administrator.Dr2Obj(dt.Rows[0], RaltaVio.Model.BaseModel.ColumnNameEnum.DBName);
            }
            return null;
        }

        /// <summary>
        /// 根据用户名读取管理员对象User_name
        /// </summary>
        /// <param name="userName"></param>
        public Administrator GetAdministratorByUserName(string userName)
        {
            // Exact match on user_name after quote doubling, e.g. O'Neil is sent as 'O''Neil'.
            string strSql = "select * from Administrator where user_name ='" + (userName ?? string.Empty).Replace("'", "''") + "' ";
            DataTable dt = this.GetDataTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return Administrator.Dr2Obj(dt.Rows[0], RaltaVio.Model.BaseModel.ColumnNameEnum.DBName);
            }
            // Null means the query returned no table or no rows.
            return null;
        }


        /// <summary>
        /// 根据站点URL获取管理员
        /// </summary>
        public Administrator  GetSelleridByUrl(string  Url)
        {
            // Substring match on WebSite; a null or empty Url matches every row with a non-null
            // WebSite.
            string  strsql="select *  from Administrator where   WebSite LIKE '%" + (Url ?? string.Empty).Replace("'", "''") + "%'";
            DataTable dt = AdministratorBLL.GetInstance().GetDataTable(strsql);
            if (dt != null && dt.Rows.Count > 0)
                return Administrator.Dr2Obj(dt.Rows[0], RaltaVio.Model.BaseModel.ColumnNameEnum.DBName);
            return null;
        }



        protected AdministratorBLL() {}
        /// <summary>
        /// volatile so that a thread reading the field outside the lock sees a fully constructed
        /// object once it is non-null.
        /// </summary>
        private static volatile AdministratorBLL m_instance = null;
        
        public static AdministratorBLL GetInstance()
        {
            // The outer test skips locking once the instance exists. The inner test stops two
            // threads that both passed the outer test from creating two instances.
            if (m_instance == null)
            {
                lock (typeof(AdministratorBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new AdministratorBLL();
                    }
                }
            }
            return m_instance;
        }


        public Administrator Get(Administrator.Key key)
        {
            // The lookup uses only the key's Seqno.
            return ISqlDao.SelectOne(key.Seqno);
        }

        public IList<Administrator> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(Administrator obj)
        {
            int iRet = 0;
            try
            {
                iRet = ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                // Any DAO exception propagates, so a returned value always comes from a completed
                // insert.
                throw ex;
            }
            return iRet;
        }

        public int Update(Administrator obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(Administrator obj)
        {
            // Only obj.Seqno is used; the other fields are ignored.
            return ISqlDao.Delete(obj.Seqno);
        }
    }

}
