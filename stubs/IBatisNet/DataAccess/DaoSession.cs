// Small stand-in for iBATIS.NET, written from this project's callers: one connection, opened by the
// DaoManager with the configured provider, and the transaction on it.
using System;
using System.Data;
using IBatisNet.Common;

namespace IBatisNet.DataAccess
{
    public abstract class DaoSession : IDalSession
    {
        private readonly DaoManager m_manager;
        private IDbConnection m_connection;
        private IDbTransaction m_transaction;

        protected DaoSession(DaoManager manager)
        {
            m_manager = manager;
        }

        public DaoManager DaoManager
        {
            get { return m_manager; }
        }

        internal void Open()
        {
            m_connection = (IDbConnection)Activator.CreateInstance(m_manager.ConnectionType);
            m_connection.ConnectionString = m_manager.ConnectionString;
            m_connection.Open();
        }

        public void BeginTransaction()
        {
            if (m_transaction != null)
            {
                throw new InvalidOperationException("A transaction is already open on this session.");
            }
            m_transaction = m_connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (m_transaction == null)
            {
                throw new InvalidOperationException("No transaction is open on this session.");
            }
            IDbTransaction transaction = m_transaction;
            m_transaction = null;
            try
            {
                transaction.Commit();
            }
            finally
            {
                transaction.Dispose();
            }
        }

        /// <summary>Rolls back the open transaction; does nothing when none is open.</summary>
        public void RollBackTransaction()
        {
            if (m_transaction == null)
            {
                return;
            }
            IDbTransaction transaction = m_transaction;
            m_transaction = null;
            try
            {
                transaction.Rollback();
            }
            finally
            {
                transaction.Dispose();
            }
        }

        public IDbCommand CreateCommand(CommandType commandType)
        {
            IDbCommand command = m_connection.CreateCommand();
            command.CommandType = commandType;
            command.Transaction = m_transaction;
            return command;
        }

        public IDbDataAdapter CreateDataAdapter(IDbCommand command)
        {
            IDbDataAdapter adapter = (IDbDataAdapter)Activator.CreateInstance(m_manager.DataAdapterType);
            adapter.SelectCommand = command;
            return adapter;
        }
    }
}
