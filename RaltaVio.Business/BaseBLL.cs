/*
 * Generic base for the business singletons. Each derived class names its model type T, and its
 * data calls go through a DAO fetched from the IBatisNet DaoManager. Raw-SQL helpers and
 * transaction pass-throughs use that same manager.
 */
using System;
using System.Data;

using RaltaVio.DataAccess.Dao.Interfaces;
using IBatisNet.Common;
using IBatisNet.DataAccess;

namespace RaltaVio.Business
{
    public abstract class BaseBLL<T>
    {
        protected BaseBLL()
        {
        }

        /// <summary>
        /// The DAO is looked up on every get rather than cached, so each call uses whatever the
        /// default DaoManager instance returns at that moment.
        /// </summary>
        protected virtual IBatisDao<T> ISqlDao
        {
            get
            {
                IDaoManager daoManager = DaoManager.GetInstance();
                return (IBatisDao<T>)daoManager.GetDao(typeof(IBatisDao<T>));
            }
        }

        public void Execute(string sql)
        {
            ISqlDao.ExecuteNoQuery(sql);
        }

        public DataTable GetDataTable(string sql)
        {
            return ISqlDao.GetDataTable(sql);
        }

        internal IDalSession BeginTransaction()
        {
            return DaoManager.GetInstance().BeginTransaction();
        }

        internal void RollBackTransaction()
        {
            DaoManager.GetInstance().RollBackTransaction();
        }

        internal void CommitTransaction()
        {
            DaoManager.GetInstance().CommitTransaction();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; for example O'Neil
        /// becomes O''Neil. Null passes through as null.
        /// </summary>
        protected static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
