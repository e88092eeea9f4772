/*
 * Reads and maintains BaseChatToolsStyle records. One raw SQL query returns all style rows for a
 * chat tool code as an untyped DataTable. The other members pass straight to ISqlDao, keyed by
 * BaseChatToolsStyleId, and GetInstance hands out one lazily created shared object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RaltaVio.FrameWork;
using RaltaVio.Model.BaseInfoMng;
using RaltaVio.Model.OnlineService;

namespace RaltaVio.Business.OnlineService
{
    public class BaseChatToolsStyleBLL : BaseBLL<BaseChatToolsStyle>
    {

        public DataTable GetListByChatToolsCode(string code)
        {
            // Exact match on Chat_Tool_CODE after doubling single quotes; a null code becomes
            // empty and matches only rows whose code is empty.
            string sql = string.Format("select * from Base_Chat_Tools_style cs where cs.Chat_Tool_CODE='{0}'", (code ?? string.Empty).Replace("'", "''"));
            // Rows come back unmapped, so callers read columns by their database names.
            return this.GetDataTable(sql);
        }


        protected BaseChatToolsStyleBLL() {}

        private static volatile BaseChatToolsStyleBLL m_instance = null;
        
        public static BaseChatToolsStyleBLL GetInstance()
        {
            // Double-checked: locking happens only while no instance exists, and the inner check
            // prevents a second creation.
            if (m_instance == null)
            {
                lock (typeof(BaseChatToolsStyleBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new BaseChatToolsStyleBLL();
                    }
                }
            }
            return m_instance;
        }


        public BaseChatToolsStyle Get(BaseChatToolsStyle.Key key)
        {
            // Looks up by BaseChatToolsStyleId only.
            return ISqlDao.SelectOne(key.BaseChatToolsStyleId);
        }

        public IList<BaseChatToolsStyle> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(BaseChatToolsStyle obj)
        {
            int iRet = 0;
            try
            {
                iRet = ISqlDao.Insert(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return iRet;
        }

        public int Update(BaseChatToolsStyle obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(BaseChatToolsStyle obj)
        {
            // Deletes by BaseChatToolsStyleId; the other fields are ignored.
            return ISqlDao.Delete(obj.BaseChatToolsStyleId);
        }
    }

}
