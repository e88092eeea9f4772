/*
 * Manages per-user admin menus stored in UserMenu as a tree linked by ParentID and SEQNO, where
 * ParentID 0 marks top-level entries. It can copy one user's tree to another by re-inserting rows
 * top-down and pointing each child at its parent's new id. It can bind a ListControl with titles
 * indented by tree-drawing characters. It can write a user's menu, plus a news-type section, as an
 * XML file under ~/Admin/Frame. The indenting state lives in the instance fields symbolf and
 * symbol, and strReplace fills |COLUMN| placeholders in the XML templates from row columns.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BuildingHtml;
using RaltaVio.DataAccess;
using RaltaVio.FrameWork;
using RaltaVio.Model;
using static RaltaVio.Model.BaseModel;
using RaltaVio.Model.Bus;
using RaltaVio.Model.NewsManager;
using RaltaVio.Model.NewsManager.QueryO;
using System.Text;

namespace RaltaVio.Business.Bus
{
    public class UsermenuBLL : BaseBLL<Usermenu>
    {

        #region 自定义函数
        
        //取得某个用户自己的菜单
        public DataTable GetDataByUserName(string Username)
        {
            // Rows come back ordered by parentid, then id, and single quotes in the name are
            // doubled.
            string sql = string.Format("select * from UserMenu where CreateBy='{0}' order by parentid,id  ", (Username ?? "").Replace("'", "''"));
            return GetDataTable(sql);
        }

        //得到权限表里存在的用户名
        public DataTable GetUserNamelist()
        {
            // User names are read from Administrator and aliased as CreateBy, so the result uses
            // the same column name as UserMenu's owner column.
            string strSql = "select distinct User_Name as CreateBy from Administrator ";
            return GetDataTable(strSql);
        }

        public void DeleteMyMenu(string Username)
        {
            // Removes the user's whole menu tree in one statement.
            string sql = "delete  from UserMenu  where CreateBy ='" + (Username ?? "").Replace("'", "''") + "'";
            Execute(sql);
        }

        //COPY一个树
        public void CopyMenu(string strFrom,string strTo)
        {
            DataTable dt = GetDataByUserName(strFrom);
            
            // Only top-level rows start a copy, so rows whose parent chain never reaches 0 are not
            // copied.
            DataRow[] drs = dt.Select("ParentID=0");            
            int parentID = 0;
            foreach (DataRow dr in drs)
            {
                // Reset for each root; CopyInsert fills it with the id returned for the row just
                // inserted.
                parentID = 0;
                CopyInsert(dr, strTo, ref parentID);
                // Children are found by the source row's old SEQNO, before any of them is changed.
                DataRow[] sub = dt.Select("ParentID="+dr["SEQNO"].ToString());
                if (sub != null && sub.Length > 0)
                {
                    foreach (DataRow subDr in sub)
                    {
                        // Points the in-memory child at its parent's new id, so the copy inserted
                        // next links to the copied parent rather than the source one.
                        subDr["ParentID"] = parentID.ToString();   //更新上点点编号
                        TreeInsert(subDr, dt, strTo);
                    }
                }
            }
        }

        private void TreeInsert(DataRow dr, DataTable dt,string strTo)
        {
            int parentID = 0;
            // Inserts this row, then does the same for each child after setting its ParentID to
            // this row's new id, going depth first.
            CopyInsert(dr, strTo, ref parentID);
            DataRow[] sub = dt.Select("ParentID=" + dr["SEQNO"].ToString());
            if (sub != null && sub.Length > 0)
            {
                foreach (DataRow subDr in sub)
                {
                    subDr["ParentID"] = parentID.ToString();   //更新上点点编号
                    TreeInsert(subDr, dt, strTo);
                }
            }
        }
        

        private void CopyInsert(DataRow dr, string strTo,ref int parentid)
        {
            // The row, with its ParentID already rewritten by the caller, becomes a Usermenu
            // object.
            Usermenu newModel = RaltaVio.Model.Bus.Usermenu.Dr2Obj(dr, ColumnNameEnum.DBName);
            // The copy is owned by the target user.
            newModel.Createby = strTo;
            // The value Insert returns is used as the new row's id when its children are rewired.
            parentid = Insert(newModel);            
        }

        public void BindDropListTreeType(ListControl listControl, string CreateBy)
        {
            string sql = string.Format("select * from UserMenu where CreateBy='{0}' ", (CreateBy ?? "").Replace("'", "''"));

            DataTable allTable = GetDataTable(sql);
            DataTable NewTable = new DataTable();
            NewTable.Columns.Add("ParentID");
            NewTable.Columns.Add("TITLE");
            NewTable.Columns.Add("SEQNO");
            // The walk starts from ParentID 0 and appends rows to NewTable in display order.
            new UsermenuBLL().TreeListData("0", allTable, NewTable);  //symbolf 是实例字段,不用共享的单件

            // With no top-level rows NewTable stays empty, and the list falls back to the
            // unindented rows.
            if (NewTable == null || NewTable.Rows.Count <= 0)
                listControl.DataSource = allTable;
            else
                listControl.DataSource = NewTable;
            listControl.DataTextField = "TITLE";
            listControl.DataValueField = "SEQNO";
            listControl.DataBind();
        }

        //递归 已知父ID 生成树列表
        public void TreeListData(string parentID, DataTable allTable, DataTable NewTable)
        {
            // ParentID is compared as a number, so parentID must be a numeric string such as 0.
            DataRow[] dars = allTable.Select("ParentID=" + parentID);
            int allCount = dars.Length;
            for (int i = 0; i < allCount; i++)
            {
                // The last child gets a corner glyph and the others get a tee.
                if (i + 1 == allCount)
                    symbol = "└";
                else
                    symbol = "├";

                DataRow newRow = NewTable.NewRow();
                newRow["ParentID"] = dars[i]["ParentID"].ToString();
                // Worked example: if the root has children A and B, and A has a child C, the rows
                // get the titles ├A, │└C and └B.
                newRow["TITLE"] = symbolf + symbol + dars[i]["TITLE"].ToString();
                newRow["SEQNO"] = dars[i]["SEQNO"].ToString();
                NewTable.Rows.Add(newRow);


                // Under a child that is not last, a vertical bar carries the line on for later
                // siblings. Under the last child, a full-width space keeps the column width
                // without drawing a line.
                if (i + 1 == allCount)
                    symbolf += "　";
                else
                    symbolf += "│";

                TreeListData(dars[i]["SEQNO"].ToString(), allTable, NewTable);

                // Drops the one character added above, restoring the prefix for the next sibling;
                // the recursion relies on this to stay balanced.
                symbolf = symbolf.Substring(0, symbolf.Length - 1);
            }
        }

        public void SaveMenu(NewsTypeQuery query)
        {
            string CreateBy = query.CreateBy;

            //菜单内容列表
            string strMenu = "<?xml version=\"1.0\" encoding=\"utf-8\" ?> \n <NavMenu> \n  {0} \n  </NavMenu> ";

            string strTopMenus = "<TopMenu Text=\"|TITLE|\" ID=\"|SEQNO|\"  Defualt=\"|ISDEFAULT|\"  BackGroupClass=\"|MY_CLASS|\"  NavigateUrl=\"~/admin/Frame/leftmenu.aspx\"> {0}  \n  </TopMenu> ";

            string strCatalog = "<Menus Text=\"|TITLE|\" ID=\"|SEQNO|\"  NavigateUrl=\"|NAVIGATEURL|\" > {0}  \n  </Menus> ";

            string strCatalogItem = "<MenuItem Text=\"|TITLE|\" ID=\"|SEQNO|\"  NavigateUrl=\"|NAVIGATEURL|\" ></MenuItem>  \n ";

            DataTable dt = GetDataByUserName(CreateBy);

             // Only three levels are written: top menus, their catalogs and the catalogs' items.
             // Deeper rows are left out.
             DataRow[] topMenus = dt.Select("ParentID=0"); //取得权限表里的顶级菜单

             #region 准备内容
           
             
            string strTmp = "";  //内存的左边菜单
            string strTmpCatlog ="";
            string strTmpCatalogItem ="";
            // Counts top menus so that the first one can be treated differently.
            int i = 1;
            foreach (DataRow dr in topMenus)
            {
                strTmpCatlog = "";
                DataRow[] catalogDrs = dt.Select("ParentID=" + dr["Seqno"].ToString());
                if(catalogDrs!=null && catalogDrs.Length>0)
                {
                    foreach(DataRow catalogDr in catalogDrs)
                    {
                        DataRow[] catalogItemDrs = dt.Select("ParentID=" + catalogDr["Seqno"].ToString());
                        strTmpCatalogItem = "";
                        if(catalogItemDrs!=null && catalogItemDrs.Length>0)
                        {
                            foreach(DataRow catalogItemDr in catalogItemDrs)
                            {
                                strTmpCatalogItem += strReplace(catalogItemDr, strCatalogItem);
                            }
                        }
                        strTmpCatlog += strReplace(catalogDr, strCatalog);
                        // Fills the {0} of the catalog just appended; earlier catalogs have
                        // already had theirs replaced.
                        strTmpCatlog = strTmpCatlog.Replace("{0}", strTmpCatalogItem);
                    }
                }

                if (i == 1)
                {
                    // The first top menu gets ID 1 in place of its SEQNO and the class nw. Each
                    // later one keeps its SEQNO and gets cen, once strReplace has left |MY_CLASS|
                    // in place.
                    strTmp += strReplace(dr, strTopMenus.Replace("|SEQNO|", "1"));
                    strTmp = strTmp.Replace("|MY_CLASS|", "nw");
                }
                else
                {
                    strTmp += strReplace(dr, strTopMenus);
                    strTmp = strTmp.Replace("|MY_CLASS|", "cen");
                }

                i++;

                // Puts this top menu's catalogs into its {0}. The catalogs were filled first, so
                // their own placeholders are already gone.
                strTmp = strTmp.Replace("{0}", strTmpCatlog);
            }

            //再加上文章菜单
            strTmp += NewTypeMenu(query);

            


            //gouzao strmenu
            strMenu = string.Format(strMenu, strTmp);
            // The file is named after the user and written as UTF-8; for example, CreateBy admin
            // gives ~/Admin/Frame/adminMenu.xml.
            BuildingHtml.BuildCommon.CreaetHTMLFile("~/Admin/Frame/" + CreateBy + "Menu.xml", strMenu, System.Text.Encoding.UTF8);

            #endregion

        }


        //生成文章菜单
        public string NewTypeMenu(NewsTypeQuery query)
        {
            // The news section is one fixed top menu with ID 10000001. The type ids in the entries
            // below are prefixed with Menus or MenuItem.
            string strTopMenus = "<TopMenu Text=\"内容设置\" ID=\"10000001\"  BackGroupClass=\"ne\"  NavigateUrl=\"~/admin/Frame/leftmenu.aspx\"> {0}  \n </TopMenu> ";

            string strCatalog = "<Menus Text=\"|TITLE|\" ID=\"Menus|SEQNO|\"  NavigateUrl=\"|URL|\"   > {0}  \n </Menus> ";

            string strCatalogItem = "<MenuItem Text=\"|TITLE|\" ID=\"MenuItem|SEQNO|\"  NavigateUrl=\"|URL|\" ></MenuItem>  \n";
           
            string strTmp = "";
            string strTmpCatlogItem = "";

            DataTable dt = RaltaVio.Business.NewsManager.NewstypeBLL.GetInstance().GetTypeByUsername(query);

            // Only two levels of news types are used: top types and their direct children.
            DataRow[] topTypes = dt.Select("ParentID=0"); //取得顶级分类

            string strReplaced = "";
            foreach (DataRow dr in topTypes)
            {
                strTmpCatlogItem = "";
                DataRow[] catalogItemDrs = dt.Select("ParentID=" + dr["SEQNO"].ToString());

                if (catalogItemDrs != null && catalogItemDrs.Length > 0)
                {
                    foreach (DataRow catalogItemDr in catalogItemDrs)
                    {
                        // Each child links to the news list filtered by its own Code.
                        strTmpCatlogItem += strReplace(catalogItemDr, strCatalogItem).Replace("|URL|", GetTypeUrl(catalogItemDr));
                    }
                }
                // A top type with no children becomes a link itself. A top type with children gets
                // an empty URL and wraps their items.
                if (strTmpCatlogItem == string.Empty)
                {
                    strReplaced = strReplace(dr, strCatalog).Replace("|URL|", GetTypeUrl(dr));
                    strTmpCatlogItem = strReplaced.Replace("{0}", "");
                }
                else
                {
                    strReplaced = strReplace(dr, strCatalog).Replace("|URL|", "");
                    strTmpCatlogItem = strReplaced.Replace("{0}", strTmpCatlogItem);
                }
                strTmp += strTmpCatlogItem;
            }

            strTopMenus = string.Format(strTopMenus, strTmp);  //填入TOP主目錄

            return strTopMenus;

        }

        public string GetTypeUrl(DataRow dr)
        {
            string strUrl = "~/admin/NewsManager/NewsList.aspx?Typecode={0}";

            // For example, a Code of abc gives ~/admin/NewsManager/NewsList.aspx?Typecode=abc.
            return string.Format(strUrl,dr["Code"].ToString());
        }

        private string strReplace(DataRow dr,string strText)
        {
            string replaced = strText;
            foreach (DataColumn dc in dr.Table.Columns)
            {
                // Each |COLUMNNAME| placeholder, with the column name in upper case, gets the
                // row's value escaped for XML. For example, a Title of A&B fills |TITLE| with
                // A&amp;B. Placeholders with no matching column stay in the text for later
                // replacements such as |URL|.
                replaced = replaced.Replace("|" + dc.ColumnName.ToUpper() + "|", System.Security.SecurityElement.Escape(dr[dc.ColumnName].ToString()));
            }
            return replaced;
        }

        /// <summary>
        /// Prefix of vertical bars and spaces built up during TreeListData. Every character added
        /// there is removed again, so it is back to its starting value once a call returns.
        /// </summary>
        string symbolf = "";  //文首符号
        /// <summary>
        /// Branch glyph for the row being added, set again for each child.
        /// </summary>
        string symbol = ""; //文首符号

        #endregion

        #region 自动生成
        /// <summary>
        /// 防止外部实例化
        /// </summary>
        protected UsermenuBLL()
        {
        }

        /// <summary>
        /// The singleton instance
        /// </summary>
        /// <returns></returns>
        public static UsermenuBLL GetInstance()
        {
            // The lock is taken only while no instance exists yet. The inner check keeps two
            // racing threads from each creating one.
            if (m_instance == null) // 第一次检查
            {
                lock (typeof(UsermenuBLL))
                {
                    if (m_instance == null) // 第二次检查
                    {
                        m_instance = new UsermenuBLL();
                    }
                }
            }
            return m_instance;
        }

        public Usermenu Get(Usermenu.Key key)
        {
            // Reads, updates and deletes go to the inherited ISqlDao, keyed by Seqno.
            return this.ISqlDao.SelectOne(key.Seqno);
        }

        public System.Collections.Generic.IList<Usermenu> Select()
        {
            return this.ISqlDao.SelectAll();
        }

        public int Insert(Usermenu obj)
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

        public int Update(Usermenu obj)
        {
            return this.ISqlDao.Update(obj);
        }

        public int Delete(Usermenu obj)
        {
            return this.ISqlDao.Delete(obj.Seqno);
        }

        // Singleton BLL Interface
        private static volatile UsermenuBLL m_instance = null;
        #endregion
    }
}
