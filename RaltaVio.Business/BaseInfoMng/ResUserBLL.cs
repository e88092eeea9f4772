/*
 * Handles member accounts. Besides key-based CRUD through the inherited ISqlDao, it checks a login
 * by scanning every stored user in memory. It builds a filtered member search as raw SQL run
 * through GetDataTable. It registers a member by saving the object and then making it the current
 * user in AppContext. All callers share one instance from GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.Bus.QueryO;
using System.Data;
using RaltaVio.Business;

namespace RaltaVio.Business.BaseInfoMng
{
    public class ResUserBLL : BaseBLL<ResUser>
    {
        #region 自定义方法

        public void Submit(ResUser obj)
        {
            // An id above zero means an existing row to update; otherwise the object is inserted.
            if (obj.ResUserId > 0)
            {
                this.Update(obj);
            }
            else
            {
                this.Insert(obj);
            }
        }

        public ResUser Login(string name, string password,string Sellerid)
        {
           
            // Every user row is loaded and compared in memory, so the cost grows with the size of
            // the user table.
            IList<ResUser> objs = this.Select();
            foreach(ResUser obj in objs)
            {
                // Only the stored UserNo is trimmed: a stored "bob " matches the name "bob", but
                // the name " bob" does not match. Password and Sellerid must match exactly,
                // including case, and the first matching row is returned.
                if (obj.UserNo.Trim() == name && obj.PassdWod == password&&obj.Sellerid==Sellerid)
                {
                    return obj;
                }
            }
            // Null means no user matched all three values.
            return null;

        }

        

        #endregion

        #region 更新方法3
        /// <summary>
        /// 供应商搜索会员列表
        /// </summary>
        /// <returns></returns>
        public DataTable Search(ResUserQuery query)
        {
            // The always-true 1=1 lets each filter below be appended with a leading "and",
            // whichever filters are set.
            string strSql = "select * from Res_User where 1=1 ";

            if (!string.IsNullOrEmpty(query.Sellerid))
            { 
                // Single quotes are doubled, so a Sellerid of a'b is embedded as 'a''b'.
                strSql += string.Format(" and Sellerid='{0}'", query.Sellerid.Replace("'", "''")); 
            
            }

            if (!string.IsNullOrEmpty(query.UserNo))
            {
                strSql += string.Format(" and USER_NO='{0}'",ComSafe.SafeValue(query.UserNo));
            }

            if (!string.IsNullOrEmpty(query.UserNoLike))
            {
                // UserNoLike matches anywhere inside USER_NO, so ab finds xaby. It can be combined
                // with the exact UserNo filter above.
                strSql += string.Format(" and USER_NO like'%{0}%'", ComSafe.SafeValue(query.UserNoLike));
            }

            // Newest members come first.
            strSql += string.Format(" order by Create_Date desc");

            return this.GetDataTable(strSql);
            

        }

        #endregion

        #region 自定义方法

        public string AjaxRegedit(ResUser obj)
        {
            // Goes through the shared instance. If Submit throws, the current user is not changed
            // and no message is returned.
            ResUserBLL.GetInstance().Submit(obj);
            // The object just saved becomes the current member, so registering also signs the
            // member in.
            RaltaVio.Model.AppContext.CurrentResUser = obj;
            // The doubled braces produce literal braces, giving {Success:true,MSG:'注册成功'}. The
            // keys are unquoted, so the text is a JavaScript object literal rather than strict
            // JSON.
            return string.Format("{{Success:{0},MSG:'{1}'}}", "true", "注册成功");

        }

        #endregion
        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected ResUserBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static ResUserBLL GetInstance()
        {
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(ResUserBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new ResUserBLL();
                    }
                }
            }
            return m_instance;
        }

        public ResUser Get(ResUser.Key key)
        {
#region [Code Before]
            return this.ISqlDao.SelectOne(key.ResUserId);
#endregion [Code Before]
        }

        public IList<ResUser> Select()
        {
#region [Code Before]
            return this.ISqlDao.SelectAll();
#endregion [Code Before]
        }

        public int Insert(ResUser obj)
        {
            int ret = 0;
            try
            {
                ret = this.ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }

        public int Update(ResUser obj)
        {
#region [Code]
            return this.ISqlDao.Update(obj);
#endregion [Code] 
        }

        public int Delete(ResUser obj)
        {
#region [Code]
            return this.ISqlDao.Delete(obj.ResUserId);
#endregion [Code]
        }

        // Singleton BLL Interface
        private static volatile ResUserBLL m_instance = null;
#endregion
    }
}
