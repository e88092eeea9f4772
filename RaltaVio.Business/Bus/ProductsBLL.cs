/*
 * Singleton business class for products. Beyond DAO CRUD by Seqno, it builds product search SQL in
 * three forms: a full list, one page through BaseSearchConditonBLL.GetDataForPage, and a count.
 * The paged search and the count share the same type, title and creator filters, so a page and its
 * total agree. Submit saves a product with its image list and rebuilds its HTML page, and
 * Delete(string) removes image files on disk before the row.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using RaltaVio.Model.Bus;
using RaltaVio.Model.Bus.QueryO;
using RaltaVio.Model;

using IBatisNet.Common;
using RaltaVio.FrameWork;
using static RaltaVio.Model.BaseModel;

namespace RaltaVio.Business.Bus
{
    public class ProductsBLL : BaseBLL<Products>
    {
        private static volatile ProductsBLL m_instance = null;

        protected ProductsBLL()
        {
        }

        public static ProductsBLL GetInstance()
        {
            if (m_instance == null)
            {
                lock (typeof(ProductsBLL))
                {
                    if (m_instance == null)
                    {
                        m_instance = new ProductsBLL();
                    }
                }
            }
            return m_instance;
        }

        public Products Get(Products.Key key)
        {
            return ISqlDao.SelectOne(key.Seqno);
        }

        public IList<Products> Select()
        {
            return ISqlDao.SelectAll();
        }

        public int Insert(Products obj)
        {
            return ISqlDao.Insert(obj);
        }

        public int Update(Products obj)
        {
            return ISqlDao.Update(obj);
        }

        public int Delete(Products obj)
        {
            return ISqlDao.Delete(obj.Seqno);
        }

        /// <summary>
        /// A filter is skipped when its field equals "". An unparsable Type becomes 0. Type matches
        /// the type itself or any type whose Parentid is that type, one level down. Results are
        /// mapped to Products by database column names, newest update first.
        /// </summary>
        public IList Search(ProductsQuery query)
        {
            string sql = "select * from Products where 1=1 ";
            if (query.Type != "")
            {
                int typeId;
                int.TryParse(query.Type, out typeId);
                // The format is applied right after appending, while sql holds no other braces, so
                // both {0} take typeId. For example, Type "7" gives type=7 or type in (...
                // Parentid=7).
                sql += " and   (type={0} or type in (select seqno from Products_Type where Parentid={0}) )";
                sql = string.Format(sql, typeId);
            }

            if (query.ProductName != "")
            {
                sql += " and (Title like '%{0}%'   )";
                // Quotes are removed rather than doubled here, so a title search for O'Neil looks
                // for ONeil.
                sql = string.Format(sql, query.ProductName.Trim().Replace("'",""));
            }

            if (query.CreateBy != "")
            {
                sql += string.Format(" and CreateBy = '{0}' ", EscapeSql(query.CreateBy));
            }

            sql += " order by LasteUpdateDate desc ";
            DataTable dt = GetDataTable(sql);
            return Products.Dt2Objs(dt, ColumnNameEnum.DBName);
        }


        /// <summary>
        /// 搜索产品
        /// </summary>
        public DataTable Search(ProductsQuery query,int first,int pagesize)
        {
            // PRODUCTDATE joins year, month and day with the & operator, so the parts carry no
            // zero padding.
            string sql = "select *,year(createdate) &'-'& month(createdate)&'-'& day(createdate) as PRODUCTDATE  from Products where 1=1 ";
            if (query.Type != "")
            {
                int typeId;
                int.TryParse(query.Type, out typeId);
                // Child types come from MyAllChild by mainid here, as in SearchCount, rather than
                // from Products_Type.
                sql += " and   (type={0} or  type in (select Mychildid  from MyAllChild where mainid={0} ) )";
                sql = string.Format(sql, typeId);
            }

            if (query.ProductName != "")
            {
                sql += " and (Title like '%{0}%'   )";
                sql = string.Format(sql, query.ProductName.Trim().Replace("'",""));
            }

            // Unlike the list form, the creator filter is always added, so an empty CreateBy
            // matches only rows whose CreateBy is ''.
            sql += string.Format(" and CreateBy = '{0}' ", EscapeSql(query.CreateBy));


            sql += " order by LasteUpdateDate desc ";

        
            
            // Paging is done by GetDataForPage with a one-based page number, not by the DAO.
            return MoreUser.Bussiness.BaseSearchConditonBLL.GetDataForPage(sql, first, pagesize);
            
        }


        /// <summary>
        /// 搜索产品 计算记录数
        /// </summary>
        public int SearchCount(ProductsQuery query)
        {
            string sql = "select count(*) as count1 from Products where 1=1 ";
            if (query.Type != "")
            {
                int typeId;
                int.TryParse(query.Type, out typeId);
                sql += " and   (type={0} or type in (select Mychildid  from MyAllChild where mainid={0} ))";
                sql = string.Format(sql, typeId);
            }

            if (query.ProductName != "")
            {
                sql += " and (Title like '%{0}%'   )";
                sql = string.Format(sql, query.ProductName.Trim().Replace("'",""));
            }

            sql += string.Format(" and CreateBy = '{0}' ", EscapeSql(query.CreateBy));
            DataTable dt =GetDataTable(sql);
            // Reads the count1 alias from the single row that count(*) returns.
            return int.Parse(dt.Rows[0]["count1"].ToString());

        }
        
        /// <summary>
        /// Appends scondition verbatim after 'and'. An empty string becomes 1&lt;&gt;1, so it
        /// returns no rows instead of every row.
        /// </summary>
        public IList Search(string scondition)
        {

            if (scondition == string.Empty)
            {
                scondition = "1<>1";
            }

            string sql = "select * from Products where 1=1  and " + scondition;

            DataTable dt = GetDataTable(sql);
            return Products.Dt2Objs(dt, ColumnNameEnum.DBName);

        }

        /// <summary>
        /// A new product (Seqno 0) gets its creator and both timestamps from the current
        /// administrator; an existing one gets only the update fields. Returns Insert's value for a
        /// new product and the Seqno for an existing one. In both cases the image list is saved
        /// under the Seqno and the HTML page is rebuilt.
        /// </summary>
        public int Submit(Products p,IList fileList, IList itCapabilityCurve)
        {
            int ret = 0;
            if (p.Seqno == 0)
            {
                p.Createdate = DateTime.Now;
                p.Createby = AppContext.CurrentAdministrator.UserName;

                p.Lasteupdateby = AppContext.CurrentAdministrator.UserName;
                p.Lasteupdatedate = DateTime.Now;
                ret = Insert(p);
                // Relies on Insert having filled p.Seqno, because an empty Code is set to that
                // Seqno and written back with a second Update.
                if (string.IsNullOrEmpty(p.Code))
                {
                    p.Code = p.Seqno.ToString();
                    this.Update(p);
                }
                FileListBLL.GetInstance().ProductImgSubMit(p.Seqno.ToString(), fileList,FileType.产品图片);  
                
            }
            else
            {
                p.Lasteupdateby = AppContext.CurrentAdministrator.UserName;
                p.Lasteupdatedate = DateTime.Now;

                if (string.IsNullOrEmpty(p.Code))
                {
                    p.Code = p.Seqno.ToString();
                }
                ProductsBLL.GetInstance().Update(p);
                ret = p.Seqno;

                FileListBLL.GetInstance().ProductImgSubMit(p.Seqno.ToString(), fileList,FileType.产品图片);
                
            }
            Model.Bus.BuildPageBLL.CreateHtml(RunType.Add, p);
            return ret;

        }

        /// <summary>
        /// Removes each product image from both the bigimg and smallimg folders under the user file
        /// folder, mapped to physical paths through the current HttpContext. It then deletes the
        /// row if it exists and always returns true. A productid that is not an integer makes
        /// int.Parse throw only after the files are gone.
        /// </summary>
        public bool Delete(string productid)
        {
            IList fileList = FileListBLL.GetInstance().GetFilesByProductId(productid, FileType.产品图片);
            foreach (FileList file in fileList)
            {
                string fileurlpath = System.IO.Path.Combine(AppContext.UserFileFoder, "bigimg");
                fileurlpath = System.IO.Path.Combine(fileurlpath, file.FileName);
                fileurlpath = System.Web.HttpContext.Current.Server.MapPath(fileurlpath);

                if (System.IO.File.Exists(fileurlpath))
                {
                    System.IO.File.Delete(fileurlpath);
                }

                fileurlpath = System.IO.Path.Combine(AppContext.UserFileFoder, "smallimg");
                fileurlpath = System.IO.Path.Combine(fileurlpath, file.FileName);
                fileurlpath = System.Web.HttpContext.Current.Server.MapPath(fileurlpath);

                if (System.IO.File.Exists(fileurlpath))
                {
                    System.IO.File.Delete(fileurlpath);
                }
            }


            Products products = ProductsBLL.GetInstance().Get(new Products.Key(int.Parse(productid)));

            if (products != null)
                this.Delete(products);
            return true;
        }


        /// <summary>
        /// 获取第一张图片 
        /// </summary>
        public static string GetOnePic(string ProductId)
        {
            // Returns the upload show path joined to the first file's name, or "" when the product
            // has no images.
            IList fileList = FileListBLL.GetInstance().GetFilesByProductId(ProductId, FileType.产品图片);

            string ret = "";
            if (fileList.Count > 0)
            {
                ret =AppContext.ImgUpLoadShowPath + (fileList[0] as FileList).FileName;
            }
            return ret;
        }


        /// <summary>
        /// 获取产品的名称 
        /// </summary>
        public static string GetProductName(string ProductId)
        {
            // ProductId must parse as an integer; a missing product yields "".
            Products pt = ProductsBLL.GetInstance().Get(new Products.Key(int.Parse(ProductId)));
            if (pt != null)
            {
                return pt.Title;
            }
            return "";
        }


  
    }
}
