// Small stand-in for iBATIS.NET, written from this project's callers: a session on one open connection.
using System.Data;

namespace IBatisNet.Common
{
    public interface IDalSession
    {
        void BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();

        /// <summary>A command on the connection, enlisted in the open transaction.</summary>
        IDbCommand CreateCommand(CommandType commandType);

        /// <summary>A data adapter of the configured provider whose SelectCommand is the given command.</summary>
        IDbDataAdapter CreateDataAdapter(IDbCommand command);
    }
}
