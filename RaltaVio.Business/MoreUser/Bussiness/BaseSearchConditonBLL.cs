/*
 * Static helpers for per-user product search. The GetConditon overloads turn the current context's
 * search condition into a Createby/licd SQL fragment. GetDataForPage runs a query over its own
 * OleDb connection and returns one page of rows.
 */
using System;
using System.Data;
using RaltaVio.Model;
using System.Web;
using System.Data.OleDb;
using System.Configuration;


namespace MoreUser.Bussiness
{
    public class BaseSearchConditonBLL
    {

        #region 获取搜索条件(这个是为了产品搜索的方法  按一个代理商查)
        /// <summary>
        /// 获取搜索条件
        /// </summary>
        /// <returns> Createby='admin' and licd=4 </returns>
        public static string GetConditon()
        {
            // Without a context condition, the fragment is filled with the literal creator "@@@@@"
            // and licd 0 rather than being dropped.
            string Condition = " Createby='{0}' and licd={1}";
            if (AppContext.GetBaseSearchConditon != null)
            {
                Condition = string.Format(Condition, AppContext.GetBaseSearchConditon.CreateBy,AppContext.GetBaseSearchConditon.licd);
            }
            else
            {
                Condition = string.Format(Condition, "@@@@@",0);
            }
            return Condition;
        }

        /// <summary>
        /// 获取搜索条件
        /// </summary>
        /// <returns> and Createby='admin' and licd=4 </returns>
        public static string GetConditon(bool IsAnd)
        {
            string Condition = " Createby='{0}' and licd={1}";
            // IsAnd prefixes ' and ' so the fragment can follow an existing where clause, e.g. '
            // and Createby='x' and licd=2'.
            if (IsAnd)
            {
                Condition = " and " + Condition;
            }
            if (AppContext.GetBaseSearchConditon != null)
            {
                Condition = string.Format(Condition, AppContext.GetBaseSearchConditon.CreateBy,AppContext.GetBaseSearchConditon.licd);
            }
            else
            {
                Condition = string.Format(Condition, "@@@@@", 0);
            }
            return Condition;
        }


        /// <summary>
        /// Builds the same fragment as the bool overload and appends it to sql. For example,
        /// "select * from Products where 1=1" with IsAnd true ends in "where 1=1 and Createby=...".
        /// </summary>
        public static string GetConditon(string sql,bool IsAnd)
        {
            string Condition = " Createby='{0}' and licd={1}";
            if (IsAnd)
            {
                Condition = " and " + Condition;
            }

            if (AppContext.GetBaseSearchConditon != null)
            {
                Condition = string.Format(Condition, AppContext.GetBaseSearchConditon.CreateBy,AppContext.GetBaseSearchConditon.licd);
            }
            else
            {
                Condition = string.Format(Condition, "@@@@@", 0);
            }

            return sql + Condition;
        }
        #endregion  

        #region 计算SQL分页函数 因为Dao 层 select中如果条件包含"," 会不正常  因此提供一个函数
 
        /// <summary>
        /// The connection string comes from formatting the BuildingHtml_ConnectString app setting
        /// with the application's physical path, so a live HttpContext is required.
        /// </summary>
        public static DataTable GetDataForPage(string SQLString, int first, int pagesize)
        {

            string connectionStr = string.Format(ConfigurationSettings.AppSettings["BuildingHtml_ConnectString"] , HttpContext.Current.Request.PhysicalApplicationPath);
            using (OleDbConnection connection = new OleDbConnection(connectionStr))
            {

                DataSet ds = new DataSet();
               
                try
                {
                    connection.Open();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(SQLString,connection);
                    // first is a one-based page number: first 3 with pagesize 10 gives StartIndex
                    // 20 and a count of 10, i.e. rows 21 to 30. Fill still reads the earlier rows
                    // and skips them.
                    int StartIndex = (first - 1) * pagesize;
                    int EndIndex = first * pagesize;
                  
                    adapter.Fill(ds,StartIndex,EndIndex - StartIndex, "output");
                }
                catch (Exception ex)
                {
                    // Callers receive a plain Exception carrying only the original message.
                    throw new Exception(ex.Message);
                }
                // The using block disposes the connection after the table is taken; the DataTable
                // keeps its rows in memory and stays usable.
                return ds.Tables["output"];
            }
               
        }
        #endregion  

    }
}
