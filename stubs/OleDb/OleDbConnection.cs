// Stand-in for the Microsoft Access (Jet) OleDb provider over SQLite (Mono.Data.Sqlite):
// an Access connection string's Data Source names the SQLite file.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Connection to the SQLite file named by the Access connection string's Data Source (other keys are ignored).
    /// A relative path is taken from AppDomain.CurrentDomain.BaseDirectory; backslashes work. A missing file is created.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        string connectionString = "";
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                var access = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object source;
                string path = access.TryGetValue("Data Source", out source) ? source.ToString() : "";
                path = path.Replace('\\', '/');
                if (path != "" && !Path.IsPathRooted(path))
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                Inner.ConnectionString = new SqliteConnectionStringBuilder { DataSource = path }.ToString();
            }
        }

        /// <summary>
        /// Database, DataSource and ServerVersion report SQLite's values, not Jet's.
        /// </summary>
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            Inner.Open();
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The isolation level is ignored and SQLite's default transaction is begun, while the
            // OleDb provider passes the requested level on.
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A transaction on the SQLite connection.</summary>
    public sealed class OleDbTransaction : DbTransaction
    {
        readonly OleDbConnection connection;
        internal readonly SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
