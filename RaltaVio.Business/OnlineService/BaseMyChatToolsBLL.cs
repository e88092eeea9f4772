/*
 * Singleton business class for a user's chat tool entries, keyed by BaseMyChatToolsId. It adds one
 * joined query that returns each entry alongside its tool template and style.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.OnlineService;

namespace RaltaVio.Business.OnlineService
{
    public class BaseMyChatToolsBLL : BaseBLL<BaseMyChatTools>
    {
        private static volatile BaseMyChatToolsBLL m_instance = null;

        protected BaseMyChatToolsBLL()
        {
        }

        public static BaseMyChatToolsBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(BaseMyChatToolsBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new BaseMyChatToolsBLL();
                    }
                }
            }
            return m_instance;
        }

        public BaseMyChatTools Get(BaseMyChatTools.Key key)
        {
            return ISqlDao.SelectOne(key.BaseMyChatToolsId);
        }

        public IList<BaseMyChatTools> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(BaseMyChatTools obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(BaseMyChatTools obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(BaseMyChatTools obj)
        {
            return ISqlDao.Delete(obj.BaseMyChatToolsId);
        }

        /// <summary>
        /// Comma joins act as inner joins: tool code links to Base_Chat_Tools, and tool code plus
        /// style code link to Base_Chat_Tools_style. An entry with no matching tool or style is
        /// therefore left out. Rows are limited to the given creator and come back as a raw
        /// DataTable, not mapped objects.
        /// </summary>
        public DataTable GetMyChatTools(string CreateBy)
        {
            string sql = string.Format(@"select	my.Base_My_Chat_Tools_ID,my.chat_num ,c.Chat_Tool_Template ,
	                                my.Chat_style,cs.Chat_Style_Src,cs.Chat_Style_name,MY.Show_Name,
	                                c.chat_tool_name from Base_My_Chat_Tools my,Base_Chat_Tools c,Base_Chat_Tools_style cs
									 where my.Chat_Tool_CODE = c.Chat_Tool_CODE  and my.Chat_Tool_CODE = cs.Chat_Tool_CODE
									and my.chat_style = cs.Chat_Style_Code
	                                and my.createby = '{0}'", EscapeSql(CreateBy));

            return GetDataTable(sql);
        }
    }
}
