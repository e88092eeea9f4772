/*
 * Manages product categories in Products_Type, which form a tree through Parentid, together with a
 * MyAllChild table mapping a node (Mainid) to its descendants (Mychildid) that is updated through
 * MyallchildBLL. Saving or deleting a category adjusts that table where needed, clears the cached
 * type tree, and on save regenerates the category HTML page. Read helpers fill WebForms list
 * controls, either two levels deep from the cached tree or the whole tree with box-drawing
 * prefixes from a fresh query, and build breadcrumb paths by walking Parentid links upward with
 * one Get call per level.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using RaltaVio.FrameWork;
using RaltaVio.DataAccess;
using RaltaVio.Model;
using RaltaVio.Model.Bus;
using System.Web.UI.WebControls;
using RaltaVio.Business.BaseInfoMng;

namespace RaltaVio.Business.Bus
{
    public   class ProductsTypeBLL:BaseBLL<ProductsType>
    {
       /// <summary>
        /// 删除当前节点和子节点
       /// </summary>
       /// <param name="seqno"></param>
        public void DeleteTreeProductType(int seqno)
        {
            // Deletes the node and every Mychildid listed for it under Mainid in MyAllChild for
            // the tree type, in one statement; the cache is cleared afterwards so menus built from
            // Dict.TypeTree drop the deleted nodes.
            string sql = "delete from  Products_Type where Seqno in( select Mychildid from MyAllChild where Mainid={0} and type='{1}') or  Seqno={0} ";
            sql = string.Format(sql, seqno, ParentType.TreeType.ToString("d"));
            Execute(sql);
            Dict.TypeTree.ClearCache();
        }
        /// <summary>
        /// Fills the control from GetProductType and puts an item with an empty value at the top,
        /// its text chosen by AppContext.IsEnglish.
        /// </summary>
        public void BindProductType(ListControl listControl,string parentsId)
        {
            listControl.Items.Clear();
            IList list = GetProductType(parentsId);

            if (AppContext.IsEnglish)
            {
                listControl.DataSource = list;
                listControl.DataTextField = "title";
                listControl.DataValueField = "seqno";
                listControl.DataBind();

                listControl.Items.Insert(0, new ListItem("Plase Choose", ""));
            }
            else
            {
                listControl.DataSource = list;
                listControl.DataTextField = "title";
                listControl.DataValueField = "seqno";
                listControl.DataBind();

                listControl.Items.Insert(0, new ListItem("请选择", ""));
            }

        }
        public bool SubMit(ProductsType obj)
        {
            
            // Non-zero Seqno means an existing category. The old row is read before Update so its
            // Parentid can be compared; read afterwards it would already hold the new parent and
            // the MyAllChild entries would never be moved.
            if (obj.Seqno != 0)
            {
                obj.Lastupdateby = AppContext.CurrentAdministrator.UserName;
                obj.Lastupdatedate = DateTime.Now;

                ProductsType typeold = Get(new ProductsType.Key(obj.Seqno));

                Update(obj);

                // typeold is dereferenced here, so a Seqno with no stored row throws
                // NullReferenceException after the update has run.
                if (obj.Parentid != typeold.Parentid)
                    MyallchildBLL.GetInstance().ChangeParent(obj.Seqno, obj.Parentid, ParentType.TreeType.ToString("d"));
            }
            else
            {
                obj.Createdate = DateTime.Now;
                obj.Createby = AppContext.CurrentAdministrator.UserName;
                obj.Lastupdateby = AppContext.CurrentAdministrator.UserName;
                obj.Lastupdatedate = DateTime.Now;
                Insert(obj);

                // These steps read obj.Seqno after Insert to link the new node to its parent and
                // to fill an empty Code with its own Seqno, which costs a second write.
                if (obj.Parentid > 0)
                    MyallchildBLL.GetInstance().AddParent(obj.Seqno, obj.Parentid, ParentType.TreeType.ToString("d"));

                if (string.IsNullOrEmpty( obj.Code ))
                {
                    obj.Code=obj.Seqno.ToString() ;
                    Update(obj);
                }
            }

            // Runs on both paths: the cached tree is dropped and the type list page is regenerated
            // for obj.
            Dict.TypeTree.ClearCache();
            BuildPageBLL.CreateHtml(RunType.TypeList, obj);

            return true;
        }
        /// <summary>
        /// Returns every category of one creator and language, most recently updated first; quotes
        /// in CreateBy are doubled, and null is returned only when GetDataTable returns null.
        /// </summary>
        public static  IList GetTypeList(string  CreateBy,int  Licd)
        {
            string sql = "select * from Products_Type where CreateBy='{0}' and Licd={1} order by  LastupdateDate desc ";
                sql = string.Format(sql, (CreateBy ?? "").Replace("'", "''"), Licd);

                DataTable dt = GetInstance().GetDataTable(sql);
                if (dt == null) return null;
                return ProductsType.Dt2Objs(dt, BaseModel.ColumnNameEnum.DBName);
        }
        #region 构造函数
        protected ProductsTypeBLL()
        {

        }
        #endregion
        /// <summary>
        /// 根据id得到路径
        /// </summary>
        /// <returns></returns>
        public string GetPathName(string productsTypeTreeId)
        {
            return GetClassNameById(productsTypeTreeId, "～");
        }
        /// <summary>
        /// Collects a node and all its descendants level by level, one query per level. Example:
        /// Parentid "1" with children 2 and 3, and 4 under 3, gives "1,2,3,4"; the loop ends when a
        /// level returns no ids.
        /// </summary>
        public string GetSubTreeType(string Parentid)
        {
            string t = Parentid;
            string All = t;
            while (t != string.Empty)
            {
                t = GetSubTreeId(t);
                if (t != string.Empty)
                {
                    All = All + "," + t;
                }
            }
            return All;
        }
        //取Parent_idList 下一级的id
        public string GetSubTreeId(string Parent_idList)
        {
            string result = "";
            string sql = "select  seqno from Products_Type where Parentid  in( {0} ) ";

            // Each id is parsed back to an int, so surrounding spaces are dropped and a
            // non-numeric or empty entry throws FormatException before the query runs.
            string[] ids = Parent_idList.Split(',');
            for (int i = 0; i < ids.Length; i++)
                ids[i] = int.Parse(ids[i].Trim()).ToString();
               
            sql=string.Format (sql ,string.Join(",", ids));

            DataTable dt=GetInstance().GetDataTable (sql);
            // The result is the child Seqnos joined by commas, or an empty string when there are
            // none, which is what ends the loop in GetSubTreeType.
            foreach (DataRow dr in dt.Rows)
            {
                result = result + dr["seqno"].ToString() + ",";
            }
             result=result.Trim(',');

            return result;
        }
        /// <summary>
        /// Same items as BindProductType, but with no placeholder at the top.
        /// </summary>
        public void BindProductTypeCheck(CheckBoxList chklist, string parentsId)
        {
            chklist.Items.Clear();
            IList list = GetProductType(parentsId);

            chklist.DataSource = list;
            chklist.DataTextField = "title";
            chklist.DataValueField = "seqno";
            chklist.DataBind();  

        }
        //产品菜单
        public IList GetProductType(string typeid)
        {
            // Builds a two-level menu from the cached tree: direct children of typeid with Level
            // at most 1, each followed by its Level 2 children from the overload below. Level 1
            // titles get a "-" prefix and Level 2 titles two full-width spaces, on clones so the
            // cached objects keep their titles. An empty typeid yields an empty list, and a
            // non-numeric one throws.
            IList typeTree = Dict.TypeTree.ProductsTypeTreeData;
            ArrayList ilist = new ArrayList();

            foreach (ProductsType pType in typeTree)
            {
                if (typeid != "" && pType.Parentid == int.Parse(typeid))
                {
                    if (pType.Level <= 1)
                    {
                        if (pType.Level == 1)
                        {
                            ProductsType  productsType =  pType.Clone() as ProductsType;

                            productsType.Title  = "-" + productsType.Title ;
                            ilist.Add(productsType);
                        }
                        else
                        {

                            ilist.Add(pType);
                        }
                        GetProductType(pType.Seqno.ToString(), ilist);
                    }
                }
            }
            return ilist;
        }

        /// <summary>
        /// Appends only the Level 2 children of typeid to ar; deeper levels are not followed.
        /// </summary>
        public void GetProductType(string  typeid, ArrayList  ar)
        {
            IList typeTree = Dict.TypeTree.ProductsTypeTreeData;
            foreach (ProductsType pType in typeTree)
            {
                if (typeid != "" && pType.Parentid == int.Parse(typeid))
                {
                    if ( pType.Level==2)  
                    {

                        ProductsType productsType = pType.Clone() as ProductsType;

                        productsType.Title = "　　" + productsType.Title;
                        ar.Add(productsType);
                    }
                }
            }
        }
        private IList GetTreeIList(string ParentID)
        {
            // Reads direct children straight from the database rather than the cache; ParentID
            // must parse as an int.
            string sql = "select * from Products_Type where Parentid =" + int.Parse(ParentID);
            DataTable dt = GetInstance().GetDataTable(sql);
            return ProductsType.Dt2Objs(dt, BaseModel.ColumnNameEnum.DBName);
        }

        //绑定树型下拉列表
        public static  void BindDropListTreeType(ListControl listControl, string  CreateBy ,int  Licd)
        {
            // Quotes in CreateBy are doubled; the creator's whole category set for that language
            // is loaded once and the tree is walked in memory from root Parentid 0.
            string sql = string.Format("select * from Products_Type where CreateBy='{0}'  and Licd={1} ", (CreateBy ?? "").Replace("'", "''"), Licd);

            DataTable dt = GetInstance().GetDataTable(sql);
            DataTable Newdt = new DataTable();

            Newdt.Columns.Add("Parentid");
            Newdt.Columns.Add("title");
            Newdt.Columns.Add("seqno");

            // A fresh instance starts with empty symbolf and symbol fields, so the walk shares no
            // prefix state with the singleton.
            ProductsTypeBLL productsTypeBLL = new ProductsTypeBLL();
            productsTypeBLL.TreeListData("0", dt, Newdt);
            listControl.DataSource = Newdt;
            listControl.DataTextField = "title";
            listControl.DataValueField = "seqno";
            listControl.DataBind();
        }
        //树型菜单递归遍历数据库
        public void TreeListData(string parentID, DataTable allTable, DataTable NewTable)
        {
            DataRow[] foundRows;
            // The filter is built by concatenation, so parentID must be a numeric string. Rows are
            // added depth-first, each parent before its children.
            foundRows = allTable.Select("Parentid=" + parentID);
            int len = foundRows.Length;
            for (int i = 0; i < len; i++)
            {
                // The last child at a level gets └, earlier ones ├.
                symbol = (i + 1 == len) ? "└" : "├";

                DataRow newRow = NewTable.NewRow();
                newRow["Parentid"]   = foundRows[i]["Parentid"].ToString();
                newRow["title"] = symbolf + symbol + foundRows[i]["title"].ToString();
                newRow["seqno"] = foundRows[i]["seqno"].ToString();
             

                NewTable.Rows.Add(newRow);

                //如是末位则加一个空格,不是则加一个符号
                symbolf += ((i + 1 == len) ? "　" : "│");
                // The prefix grew by one character before this call (a full-width space under a
                // last child, │ otherwise) and is cut back after it. Example: root children A and
                // B, with C under A, give ├A, │└C, └B.
                TreeListData(foundRows[i]["seqno"].ToString(), allTable, NewTable);


                //取掉最后一个字符，还原符号位.
                symbolf = symbolf.Substring(0, symbolf.Length - 1);
            }
        }
        /// <summary>
        /// Indentation state for TreeListData, changed during recursion and restored after each
        /// child, so one instance must not run two walks at once.
        /// </summary>
        private string symbolf = "";
        private string symbol = "";
        /// <summary>
        /// 根据Id 获取当前描述
        /// </summary>
        /// <param name="productsTypeTreeId"></param>
        /// <returns></returns>
        public string ShowDescr(string productsTypeTreeId)
        {
 
            // int.Parse throws on a non-numeric id; a missing record gives an empty string.
            ProductsType pType = Get(new ProductsType.Key(int.Parse (productsTypeTreeId)));

            if (pType == null) return "";

            return pType.Showdescr;
        }
        /// <summary>
        /// 根据id得到分类名称 
        /// </summary>
        /// <param name="productsTypeTreeId"></param>
        /// <returns></returns>
       
        public string GetClassNameByTreeId(string productsTypeTreeId)
        {
          
            // int.Parse throws on a non-numeric id; a missing record gives an empty string instead
            // of a title.
            ProductsType pType = Get(new ProductsType.Key(int.Parse(productsTypeTreeId)));


            if (pType == null) return "";

            return pType.Title ;
        }
        /// <summary>
        /// 根据分类id得到分类父类名称
        /// </summary>
        /// <returns></returns>
       
        public string GetParentNameById(int productsTypeTreeId,ref int ParentTreeId)
        {
            // Returns the node's title and passes its Parentid out through ParentTreeId; when the
            // node is missing it returns an empty string and leaves ParentTreeId unchanged, which
            // GetClassNameById uses to stop.
            ProductsType pType = Get(new ProductsType.Key(productsTypeTreeId));

            if (pType != null)
            {
                ParentTreeId = pType.Parentid;
                return pType.Title;
            }
            return "";
        }

        /// <summary>
        /// 根据id得到路径
        /// </summary>
        /// <returns></returns>
       
        public string GetClassNameById(string productsTypeTreeId,string code)
        {
            // Builds the path from the top ancestor down to the node, joining titles with code.
            // Example: node 5 Phones under 2 Electronics under root 0, with code ～, gives
            // Electronics～Phones.
            string result = "";
            ProductsType pType = Get(new ProductsType.Key(int.Parse(productsTypeTreeId)));

            if (pType == null) return "";
            int ParentTreeId=pType .Parentid;
           result =pType.Title;

           // Walks up one Get call per level while the parent id is positive, and also stops when
           // the id stays the same, which happens when a parent record is missing or a node names
           // itself as parent.
           while (ParentTreeId > 0)
           {
               int previousId = ParentTreeId;
               string tempResult = GetParentNameById(ParentTreeId, ref ParentTreeId);

               if (tempResult != string.Empty)
               {
                   result = tempResult + code + result;
               }

               if (ParentTreeId == previousId)
                   break;
           }
            return result;

        }
        public  string GetClassNameByProductId(  string  productsId)
        {
            // The category path of the product's Type, then the product title, separated by the
            // HTML entity &gt; so it shows as > in a page; a missing product gives an empty
            // string.
            Products obj = ProductsBLL.GetInstance().Get(new Products.Key (int.Parse(productsId)));
            if (obj != null)
            {
                return GetClassNameById(obj.Type .ToString(),"&gt;") + "&gt;" + obj.Title;
            }else    
               return "";
        }

	#region singleton practice
    private static volatile  ProductsTypeBLL m_instance = null;
    /// <summary>
    /// Double-checked locking: the volatile field and the second null check inside the lock keep
    /// concurrent first calls from creating two instances.
    /// </summary>
    public static ProductsTypeBLL GetInstance()
    {
        if( m_instance == null )
        {
            lock(typeof(ProductsTypeBLL))
            {
                if( m_instance == null )
                {
                    m_instance = new ProductsTypeBLL();
                }
            }
        }
        return m_instance;
    }
    #endregion
    
    #region basic function
    /// <summary>
    /// Get is called once per level by the path helpers above, so a deep category costs one lookup
    /// per ancestor.
    /// </summary>
    public ProductsType Get(  ProductsType.Key key )
    {
        return ISqlDao.SelectOne(  key.Seqno );
    }

    public IList<ProductsType> Select(  )
    {
        return ISqlDao.SelectAll();
    }

    public int Insert( ProductsType obj )
    {
        int result = 0;
        try
        {
            result = ISqlDao.Insert( obj );
        }
        catch(Exception ex)
        {
            throw ex;
        }
        return result;
    }

    public int Update( ProductsType obj )
    {
        return ISqlDao.Update( obj );

    }

    public int Delete( ProductsType obj )
    {
        return ISqlDao.Delete( obj.Seqno );
    }
    #endregion
    }
}
