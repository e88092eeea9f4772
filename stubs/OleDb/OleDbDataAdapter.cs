// Stand-in for the Microsoft Access (Jet) OleDb provider over SQLite (Mono.Data.Sqlite):
// the data adapter; DbDataAdapter does the filling through OleDbCommand.
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>Fills DataSets from an OleDbCommand (its SelectCommand).</summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }
    }
}
