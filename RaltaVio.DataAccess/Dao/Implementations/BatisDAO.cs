/*
 * Generic iBATIS data-access object that maps CRUD calls for entity type T to mapped statements
 * named after T's class, e.g. T named User gives User_Select, User_Update, User_Delete and
 * User_Insert. Every call resolves the SQL mapper from the DAO manager's local session, so a
 * SqlMapDaoSession must be open for this DAO before use. Besides CRUD, it can turn a mapped
 * statement into its prepared SQL text and run that text through an ADO.NET adapter to get a
 * DataTable, optionally skipping and capping rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RaltaVio.DataAccess.Dao.Interfaces;
using IBatisNet.DataAccess;
using IBatisNet.DataAccess.DaoSessionHandlers;
using IBatisNet.DataMapper;
using IBatisNet.DataAccess.Exceptions;
using System.Data.Common;
using IBatisNet.DataMapper.Configuration.Statements;
using IBatisNet.DataMapper.Scope;
using IBatisNet.DataMapper.MappedStatements;

namespace RaltaVio.DataAccess.Dao.Implementations
{
    //companyCMS共用的数据访问接口，完成一些功能代替以前SelfProxy的作用。
    public class BatisDAO<T> : IBatisDao<T>
    {
        #region private functions
        protected DaoSession GetContext()
        {
            IDaoManager daoManager =
                DaoManager.GetInstance(this);
            return daoManager.LocalDaoSession as DaoSession;
        }

        /// <summary>
        /// Returns null when the local session is not a SqlMapDaoSession, so callers then fail with
        /// a NullReferenceException.
        /// </summary>
        protected ISqlMapper SqlMap
        {
            get
            {
                SqlMapDaoSession session =
                    GetContext() as SqlMapDaoSession;
                if (session != null)
                    return session.SqlMap;
                return null;
            }
        }
        #endregion

        #region override  functions
        
        public virtual IList<T> SelectAll()
        {
            return SqlMap.QueryForList<T>(typeof(T).Name + "_Select", null);
            
        }
        public T SelectOne(int Key)
        {
            // Reuses the same _Select statement as SelectAll, passing the key as its parameter.
            return SqlMap.QueryForObject<T>(typeof(T).Name + "_Select", Key);
        }

        public int Update(T paramObject)
        {
            return SqlMap.Update(typeof(T).Name + "_Update",paramObject);
        }

        public int Delete(int Key)
        {
            return SqlMap.Delete(typeof(T).Name + "_Delete", Key);
        }

        public int Insert(T paramObject)
        {
            // The cast needs the insert statement to return a boxed int; null or another numeric
            // type throws.
            return (int)SqlMap.Insert(typeof(T).Name + "_Insert", paramObject);
        }


        #endregion

        #region self-defined
        /// <summary>
        /// 通过配置文件的EntityClassName_tag标记来获得原始Sql语句，
        /// </summary>
        public string GetSql(string tag, object paramObject)
        {
            IMappedStatement mappedStatement = SqlMap.GetMappedStatement(tag);
            IStatement statement = mappedStatement.Statement;
            // Building a request scope resolves the statement's dynamic SQL against paramObject,
            // yielding the text as it would be prepared; nothing is executed.
            RequestScope request = statement.Sql.GetRequestScope(mappedStatement, paramObject,
                   new SqlMapSession(SqlMap));
            return request.PreparedStatement.PreparedSql;

        }

        public DataTable GetDataTable(string sql)
        {
            // The sql string becomes the parameter object of Base_Execute_Execute, and that
            // statement's prepared text is what runs.
            return GetDataTable("Base_Execute_Execute", sql);
        }

        /// <summary>
        /// 只支持"_Execute"+entityClassName"类型的语句,不实现DB2分页
        /// </summary>
        public DataTable GetDataTable(string tag, object paramObject)
        {
            try
            {
                string sql = GetSql(tag, paramObject);

                IDbCommand selectCommand =
                    SqlMap.LocalSession.CreateCommand(CommandType.Text);
                // Only the text is set; no parameter values are attached to the command.
                selectCommand.CommandText = sql;

                IDbDataAdapter adapter =
                    SqlMap.LocalSession.CreateDataAdapter(selectCommand);
                DataSet ds = new DataSet();
                adapter.Fill(ds);

                // Only the first result set is returned; a statement yielding none throws here and
                // is wrapped below.
                return ds.Tables[0];

            }
            catch (Exception e)
            {
                // Any failure, including an unknown tag in GetSql, surfaces as a
                // DataAccessException naming the tag.
                throw new DataAccessException("Can't GetDataTable, tag = " + tag, e);
            }
        }
        /// <summary>
        /// 只支持"_Execute"+entityClassName"类型的语句,暂不实现DB2分页
        /// </summary>
        public DataTable GetDataTable(string tag, object paramObject,int skipResults, int maxResults)
        {
            try
            {
                string sql = GetSql(tag, paramObject);

                IDbCommand selectCommand =
                    SqlMap.LocalSession.CreateCommand(CommandType.Text);
                selectCommand.CommandText = sql;

                // The Fill overload taking a start record and a count exists only on
                // DbDataAdapter, hence the cast.
                DbDataAdapter adapter =
                    SqlMap.LocalSession.CreateDataAdapter(selectCommand)as DbDataAdapter;
                if (adapter == null)
                {
                    // This exception is caught below and rethrown wrapped like any other failure.
                    throw new NotSupportedException("Not support skip GetDataTable");
                }
                
                DataSet ds = new DataSet();
                // The adapter reads and discards the rows before skipResults; with 20 and 10, rows
                // 21 to 30 land in the table named result.
                adapter.Fill(ds, skipResults, maxResults,"result");

                return ds.Tables["result"];

            }
            catch (Exception e)
            {
                throw new DataAccessException("Can't skip GetDataTable, tag = " + tag, e);
            }
        }

        /// <summary>
        /// 带分页跳过的Select,支持DB2,Mssql,MySql
        /// </summary>
        public virtual IList<T> Select(string tag, object paramObject,int skipResults, int maxResults)
        {
            return SqlMap.QueryForList<T>(tag, paramObject, skipResults, maxResults);
        }

        /// <summary>
        /// 完全自定义的Select语句返回一个list,如果dao中实现了相应的
        /// _RowHandler后，tag->T将根据DataReader的字段进行适配
        /// 否则返回的对象如果跟T的property对应不起来将报错
        /// </summary>
        public virtual IList<T> Select(string tag, object paramObject)
        {
            // The tag is used as given, without the T-name prefix.
            return SqlMap.QueryForList<T>(tag, paramObject);
        }

        /// <summary>
        /// 执行语句，对应Base_Execute_Execute定义
        /// </summary>
        public virtual void ExecuteNoQuery(string sql)
        {
            // The query result is discarded.
            SqlMap.QueryForObject("Base_Execute_Execute", sql);
        }
        #endregion

        public BatisDAO()
        {
        }
    }

}
