/*
 * Declares the data-access contract for entity type T that BatisDAO implements: CRUD through
 * statements named after the type, plus helpers that fetch prepared SQL, return DataTables and run
 * arbitrary statements. Extending IDao lets implementations be managed by the iBATIS DAO
 * framework.
 */
using System.Collections.Generic;
using System.Data;
using IBatisNet.DataAccess.Interfaces;

namespace RaltaVio.DataAccess.Dao.Interfaces
{
    //companyCMS共用的数据访问接口，完成一些功能代替以前SelfProxy的作用。
    public interface IBatisDao<T>:IDao
    {
        #region override
        /// <summary>
        /// In BatisDAO, runs the statement named after T plus _Select with no parameter.
        /// </summary>
        IList<T> SelectAll();
        /// <summary>
        /// In BatisDAO, runs the same _Select statement with the integer key as its parameter.
        /// </summary>
        T SelectOne(int Key);

        /// <summary>
        /// 根据本类名+“_Update"执行相应SqlMap
        /// </summary>
        int Update(T paramObject);

        /// <summary>
        /// 根据本类名+“_Delete"执行相应SqlMap
        /// </summary>
        int Delete(int key);

        /// <summary>
        /// 根据本类名+“_Insert"执行相应SqlMap后返回val为UserID
        /// </summary>
        int Insert(T paramObject);
        #endregion

        #region self-defined
        /// <summary>
        /// 通过配置文件的EntityClassName_tag标记来获得原始Sql语句，
        /// 主要供getDataTable使用如果参数不同则需重载
        /// </summary>
        string GetSql(string tag,object paramObject);

        /// <summary>
        /// 通过sql来获得datatable
        /// </summary>
        DataTable GetDataTable(string sql);

        /// <summary>
        /// 只支持"_Execute"+entityClassName"类型的语句
        /// </summary>
        DataTable GetDataTable(string tag, object paramObject);

        /// <summary>
        /// 只支持"_Execute"+entityClassName"类型的语句,暂不实现DB2分页
        /// </summary>
        DataTable GetDataTable(string tag, object paramObject, int skipResults, int maxResults);

        /// <summary>
        /// 带分页跳过的Select,支持DB2,Mssql,MySql
        /// </summary>
        IList<T> Select(string tag, object paramObject, int skipResults, int maxResults);

        /// <summary>
        /// 完全自定义的Select语句返回一个list,如果dao中实现了相应的
        /// _RowHandler后，tag->T将根据DataReader的字段进行适配
        /// 否则返回的对象如果跟T的property对应不起来将报错
        /// </summary>
        IList<T> Select(string tag, object paramObject);

        /// <summary>
        /// 执行语句，对应Base_Execute_Execute定义
        /// </summary>
        void ExecuteNoQuery(string sql);
        #endregion
    }
}
