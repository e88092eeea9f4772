// Small stand-in for iBATIS.NET, written from this project's callers.
using System;
using IBatisNet.Common;
using IBatisNet.DataAccess.Interfaces;

namespace IBatisNet.DataAccess
{
    public interface IDaoManager
    {
        /// <summary>The DAO registered for the interface (or for its open generic definition).</summary>
        IDao GetDao(Type daoInterface);

        /// <summary>The current thread's session (a SqlMapDaoSession), opened when none is open.</summary>
        IDalSession LocalDaoSession { get; }

        /// <summary>Begins a transaction on the current thread's session and returns that session.</summary>
        IDalSession BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();
    }
}
