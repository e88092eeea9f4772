// Stand-in for the Microsoft Access (Jet) OleDb provider over SQLite (Mono.Data.Sqlite):
// runs the Access SQL, translated by AccessSql, with its positional ? parameters.
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A command whose text is Access SQL; it is translated when it runs, and the parameters bind to the
    /// ? placeholders in the order they were added (their names do not matter). DateTime values are stored
    /// as text yyyy-MM-dd HH:mm:ss. Readers are Mono.Data.Sqlite's.
    /// </summary>
    public sealed class OleDbCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        OleDbConnection connection;
        OleDbTransaction transaction;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>The SQLite command for this command's current text, parameters, connection and transaction.</summary>
        SqliteCommand Prepared()
        {
            inner.Connection = connection == null ? null : connection.Inner;
            inner.Transaction = transaction == null ? null : transaction.Inner;
            inner.CommandText = AccessSql.Translate(CommandText ?? "");
            inner.Parameters.Clear();
            for (int i = 0; i < parameters.Count; i++)
            {
                object value = parameters[i].Value ?? DBNull.Value;
                if (value is DateTime)
                    value = ((DateTime)value).ToString(AccessSql.DateFormat, CultureInfo.InvariantCulture);
                inner.Parameters.Add(new SqliteParameter("@p" + i, value));
            }
            return inner;
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Prepared().ExecuteReader(behavior);
        }

        public override void Prepare()
        {
        }

        public override void Cancel()
        {
            inner.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
