/*
 * Stores uploaded files on disk and keeps the File_List rows that link stored images to a product
 * and a file type. The static save helpers reject empty uploads and server-executable extensions,
 * create the target folder, and write the file under a name built from the current user name and
 * the clock tick count, returning only that name. SaveProductImg also writes a 140 by 140
 * thumbnail to a parallel smallimg folder. ProductImgSubMit brings a product's File_List rows in
 * line with the submitted list, deleting image files and rows no longer in it through
 * DeleteProducImg.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using RaltaVio.FrameWork;
using RaltaVio.DataAccess;
using RaltaVio.Model;
using RaltaVio.Model.Bus;
using System.IO;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web;
namespace RaltaVio.Business.Bus
{
    public class FileListBLL : BaseBLL<FileList>
    {
        //服务器会执行的文件类型,不保存
        private static readonly string[] ScriptExtensions = { ".asp", ".aspx", ".asa", ".asax", ".ascx", ".ashx", ".asmx", ".axd", ".cdx", ".cer", ".config", ".cshtml", ".vbhtml", ".master", ".rem", ".soap", ".svc", ".shtml", ".shtm", ".stm", ".php", ".jsp", ".exe", ".dll", ".bat", ".cmd" };

        /// <summary>
        /// Compares the lower-cased final extension, so ".ASPX" is caught as ".aspx"; a name with
        /// no extension gives an empty string, which is not in the list.
        /// </summary>
        private static bool IsScript(FileInfo file)
        {
            return Array.IndexOf(ScriptExtensions, file.Extension.ToLowerInvariant()) >= 0;
        }

        /// <summary>
        /// Returns an empty string both for an empty file name and for a blocked extension;
        /// otherwise the saved file name without its folder.
        /// </summary>
        public static string  SaveFile(HtmlInputFile UploadFile, string foder)
        {
            string orgfile = UploadFile.PostedFile.FileName;
            if (string.IsNullOrEmpty(orgfile))
                return string.Empty;

            FileInfo newfile = new FileInfo(orgfile);
            if (IsScript(newfile))
                return string.Empty;

            if (!Directory.Exists(foder))
            {
                Directory.CreateDirectory(foder);
            }
            // Example: user admin at tick count 638000000000000000 uploading photo.JPG gets
            // admin638000000000000000.JPG, the original extension keeping its case.
            string fileName = AppContext .CurrentAdministrator.UserName + DateTime.Now.Ticks.ToString() + newfile.Extension;
            UploadFile.PostedFile.SaveAs(Path.Combine(foder, fileName));
           
            return fileName;
        }

        public static string  SaveProductImg(HtmlInputFile UploadFile,bool HaveSmall)
        {
            string orgfile = UploadFile.PostedFile.FileName;
            // Both folders are resolved before the empty-name check, so HttpContext.Current must
            // be present even when nothing was uploaded.
            string bigImgFolder = HttpContext.Current.Server.MapPath(AppContext .UserFileFoder + "/bigimg") ;
            string smallImgFolder = HttpContext.Current.Server.MapPath(AppContext.UserFileFoder + "/smallimg");

            if (string.IsNullOrEmpty(orgfile))
                return string.Empty;

            FileInfo newfile = new FileInfo(orgfile);
            if (IsScript(newfile))
                return string.Empty;

            if (!Directory.Exists(bigImgFolder))
            {
                Directory.CreateDirectory(bigImgFolder);
            }
            if (!Directory.Exists(smallImgFolder))
            {
                Directory.CreateDirectory(smallImgFolder);
            }

            string fileName = AppContext.CurrentAdministrator.UserName  + DateTime.Now.Ticks.ToString() + newfile.Extension;


            string bigImgFile =Path .Combine(bigImgFolder, fileName) ;
            UploadFile.PostedFile.SaveAs( bigImgFile );

            // The thumbnail is made from the full-size file just saved, so it has to come after
            // SaveAs; it reuses the same name, so one returned name addresses both images.
            if (HaveSmall)
            {
                string smallImgFile = Path.Combine( smallImgFolder, fileName);
                CreateSmallImage.MakeSPic(140, 140, bigImgFile , smallImgFile);
            }

            return fileName;
        }

        /// <summary>
        /// Same checks and naming as the HtmlInputFile overload, for a FileUpload control.
        /// </summary>
        public static string SaveFile(FileUpload control, string foder)
        {
            string orgfile = control.PostedFile.FileName;
            if (string.IsNullOrEmpty(orgfile))
                return string.Empty;

            FileInfo newfile = new FileInfo(orgfile);
            if (IsScript(newfile))
                return string.Empty;

            if (!Directory.Exists(foder))
            {
                Directory.CreateDirectory(foder);
            }
            string fileName = AppContext.CurrentAdministrator .UserName + DateTime.Now.Ticks.ToString() +  newfile.Extension;
            control.PostedFile.SaveAs(Path.Combine(foder, fileName));

            return fileName;
        }
        /// <summary>
        /// Instance wrapper that picks the folder ~/UpLoadFile/{Createby}/img/ from the current
        /// administrator's Createby, then applies the static overload's checks and naming.
        /// </summary>
        public  string   SaveFile(HtmlInputFile UploadFile)
        {
            string orgfile = UploadFile.PostedFile.FileName;
            if (orgfile == string.Empty) return string.Empty;
            FileInfo newfile = new FileInfo(orgfile);

            string foder = string.Format(HttpContext.Current.Server.MapPath("~/UpLoadFile/{0}/img/"), AppContext.CurrentAdministrator.Createby);

            return SaveFile(UploadFile, foder);
        }

        /// <summary>
        /// Builds a site-relative URL, not a disk path; e.g. user admin and a.jpg give
        /// /UpLoadFile/admin/bigimg/a.jpg.
        /// </summary>
        public static string  ShowBigImg(string  Finame)
        {
            return "/UpLoadFile/" + AppContext.CurrentAdministrator.UserName + "/bigimg/" + Finame;
        }

        public static string  ShowSmallImg(string  Finame)
        {
            return "/UpLoadFile/" + AppContext.CurrentAdministrator.UserName + "/smallimg/" + Finame;
        }

        /// <summary>
        /// 根据ProductId获取文件列表
        /// </summary>
        /// <param name="productId">产品Id</param>
        /// <param name="type">文件类型</param>
        /// <returns></returns>
        public ArrayList  GetFilesByProductId(string productId,FileType type)
        {
            // int.Parse makes a non-numeric productId throw FormatException before any query runs;
            // for "0" the always-false 1<>1 condition is added, so that id yields no rows.
            string sql = "select * from File_List where key_value={0} and Key_type='{1}'";
            if (productId == "0")
            {
                sql += " and 1<>1";
            }
            sql = string.Format(sql, int.Parse(productId),(int)type);
            sql += " order by Sequence "; //排序字段的值就是整数

            DataTable dt = GetDataTable(sql);
            return ( FileList.Dt2Objs(dt, BaseModel.ColumnNameEnum.DBName)) as ArrayList;
        }
        /// <summary>
        /// Removes the image files first, then the File_List row when fileListId is neither empty
        /// nor "0". Always returns true, and a non-numeric id throws from int.Parse after the files
        /// are already gone.
        /// </summary>
        public bool DeleteProductImg(string  imgFileName ,string  fileListId)  
        {

            DeleteProducImg(imgFileName);

            if ((fileListId != string.Empty) && (fileListId != "0"))
            {
                string sql = "delete from File_List where seqno = " + int.Parse(fileListId);
                Execute(sql);
            }
            return true; 
        }
        /// <summary>
        /// Deletes Filename from both the bigimg and smallimg folders, skipping any copy that does
        /// not exist, so it also works for images saved without a thumbnail.
        /// </summary>
        public void DeleteProducImg(string   Filename)
        {
                string filePath = HttpContext.Current.Server.MapPath(AppContext.UserFileFoder + "bigimg/" + Filename);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                filePath = HttpContext.Current.Server.MapPath(AppContext.UserFileFoder + "smallimg/" +  Filename);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
        }
        //根据产品Id 删除
        public bool ProductImgSubMit(string productId, IList fileLists, FileType type)
        {
            // Collects the Seqnos of submitted entries that already exist. Each pass appends a {0}
            // placeholder and formats it at once; e.g. Seqnos 7 and 9 give "7," then "7,9,",
            // trimmed later to "7,9".
            string delOthers = string.Empty;
            foreach (FileList file in fileLists)
            {
                if (file.Seqno != 0)
                {
                    delOthers += "{0},";
                    delOthers = string.Format(delOthers, file.Seqno);
                }
            }
            // Selects this product's rows of this type that are not among the kept Seqnos; with no
            // kept Seqnos every such row is selected.
            string sql = "select * from File_List where key_value={0} and Key_type='{1}'";
            sql = string.Format(sql, int.Parse(productId), (int)type,  delOthers.Trim( ',') );
            //删除除了文件ID的文件


            if (( delOthers.Trim(',')) != "")
            {
                sql += " and seqno not in({0})";
                sql = string.Format(sql,delOthers.Trim(','));
            }

            DataTable dt = GetDataTable(sql);
            //得到对象集合
            IList oldFileLists = FileList.Dt2Objs(dt, BaseModel.ColumnNameEnum.DBName);
            // Files go first because their names are only known from these rows, which the delete
            // below removes.
            foreach (FileList fileList in oldFileLists)
            {
                
                DeleteProducImg( fileList.FileName);
            }

            // Same filter as the select above, so exactly the rows whose files were just removed
            // are deleted.
            sql = "delete from File_List where key_value={0} and Key_type='{1}'";
            sql = string.Format(sql, int.Parse(productId), (int)type, delOthers.Trim(',') );

            if ((delOthers.Trim(',')) != "")
            {
                sql += " and seqno not in({0})";
                sql = string.Format(sql, delOthers.Trim(','));
            }

            Execute(sql);

            // New entries (Seqno 0) are tied to the product and type before insert; existing ones
            // are updated as submitted.
            foreach (FileList fileList in fileLists)
            {
                if (fileList.Seqno == 0)
                {
                    fileList.KeyType = ((int)type).ToString();
                    fileList.KeyValue = int.Parse(productId);
                    Insert(fileList);
                }
                else
                {
                    Update(fileList);
                }
            }
            

            return true;
        }
	  #region 构造函数
    protected  FileListBLL()
    {   
    }
    #endregion

	#region singleton practice
    private static volatile  FileListBLL m_instance = null;
    /// <summary>
    /// Double-checked locking: the volatile field and the second null check inside the lock keep
    /// concurrent first calls from building two instances.
    /// </summary>
    public static FileListBLL GetInstance()
    {
        if( m_instance == null )
        {
            lock(typeof(FileListBLL))
            {
                if( m_instance == null )
                {
                    m_instance = new FileListBLL();
                }
            }
        }
        return m_instance;
    }
    #endregion
    
    #region basic function
    public FileList Get(  FileList.Key key )
    {
        return ISqlDao.SelectOne(  key.Seqno );
    }

    public IList<FileList> Select(  )
    {
        return ISqlDao.SelectAll();
    }

    public int Insert( FileList obj )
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

    public int Update( FileList obj )
    {
        return ISqlDao.Update( obj );

    }

    public int Delete( FileList obj )
    {
        return ISqlDao.Delete( obj.Seqno );
    }
    #endregion
}
  
}
