// Stand-in for the framework's System.Data.OracleClient (the Oracle client can't be had here):
// the members Conciliacion calls, handing the work on to PostgreSQL through Npgsql.
// "Data Source" names the database and "User" the role (both in lower case), the password is
// passed on, and host and port come from CONSOLIDADO_PG ("host:port", default 127.0.0.1:5432).
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;

namespace System.Data.OracleClient
{
    /// <summary>
    /// Holds only DateTime, whereas the framework's OracleType has many members.
    /// </summary>
    public enum OracleType
    {
        DateTime
    }

    public sealed class OracleConnection : IDbConnection
    {
        internal readonly NpgsqlConnection Npgsql = new NpgsqlConnection();
        private string connectionString;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder oracle = new DbConnectionStringBuilder { ConnectionString = value };
                string[] servidor = (Environment.GetEnvironmentVariable("CONSOLIDADO_PG") ?? "127.0.0.1:5432").Split(':');
                Npgsql.ConnectionString = new NpgsqlConnectionStringBuilder
                {
                    Host = servidor[0],
                    Port = int.Parse(servidor[1]),
                    Database = Valor(oracle, "Data Source").ToLowerInvariant(),
                    Username = Valor(oracle, "User").ToLowerInvariant(),
                    Password = Valor(oracle, "Password")
                }.ConnectionString;
            }
        }

        private static string Valor(DbConnectionStringBuilder cadena, string clave)
        {
            object valor;
            return cadena.TryGetValue(clave, out valor) ? valor.ToString() : "";
        }

        public ConnectionState State { get { return Npgsql.State; } }
        public int ConnectionTimeout { get { return Npgsql.ConnectionTimeout; } }
        public string Database { get { return Npgsql.Database; } }
        public void Open() { Npgsql.Open(); }
        public void Close() { Npgsql.Close(); }
        public void Dispose() { Npgsql.Dispose(); }
        public void ChangeDatabase(string databaseName) { Npgsql.ChangeDatabase(databaseName); }
        public OracleTransaction BeginTransaction() { return new OracleTransaction(this); }
        IDbTransaction IDbConnection.BeginTransaction() { return BeginTransaction(); }
        /// <summary>
        /// The isolation level is ignored in this stub; the framework's OracleConnection opens the
        /// transaction at the level requested.
        /// </summary>
        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) { return BeginTransaction(); }
        IDbCommand IDbConnection.CreateCommand() { return new OracleCommand(null, this); }
    }

    public sealed class OracleTransaction : IDbTransaction
    {
        internal readonly NpgsqlTransaction Npgsql;

        internal OracleTransaction(OracleConnection connection)
        {
            Connection = connection;
            Npgsql = connection.Npgsql.BeginTransaction();
        }

        public OracleConnection Connection { get; private set; }
        IDbConnection IDbTransaction.Connection { get { return Connection; } }
        public IsolationLevel IsolationLevel { get { return Npgsql.IsolationLevel; } }
        public void Commit() { Npgsql.Commit(); }
        public void Rollback() { Npgsql.Rollback(); }
        public void Dispose() { Npgsql.Dispose(); }
    }

    public sealed class OracleCommand : IDbCommand
    {
        private readonly NpgsqlCommand npgsql = new NpgsqlCommand();

        public OracleCommand()
        {
            Parameters = new OracleParameterCollection(npgsql.Parameters);
        }

        public OracleCommand(string commandText, OracleConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get { return npgsql.CommandText; } set { npgsql.CommandText = value; } }
        public int CommandTimeout { get { return npgsql.CommandTimeout; } set { npgsql.CommandTimeout = value; } }
        public CommandType CommandType { get { return npgsql.CommandType; } set { npgsql.CommandType = value; } }
        public UpdateRowSource UpdatedRowSource { get { return npgsql.UpdatedRowSource; } set { npgsql.UpdatedRowSource = value; } }
        public OracleConnection Connection { get; set; }
        public OracleTransaction Transaction { get; set; }
        public OracleParameterCollection Parameters { get; private set; }

        IDbConnection IDbCommand.Connection { get { return Connection; } set { Connection = (OracleConnection)value; } }
        IDbTransaction IDbCommand.Transaction { get { return Transaction; } set { Transaction = (OracleTransaction)value; } }
        IDataParameterCollection IDbCommand.Parameters { get { return npgsql.Parameters; } }

        private NpgsqlCommand Enlazado()
        {
            npgsql.Connection = Connection == null ? null : Connection.Npgsql;
            npgsql.Transaction = Transaction == null ? null : Transaction.Npgsql;
            return npgsql;
        }

        public int ExecuteNonQuery() { return Enlazado().ExecuteNonQuery(); }
        public object ExecuteScalar() { return Enlazado().ExecuteScalar(); }
        public IDataReader ExecuteReader() { return Enlazado().ExecuteReader(); }
        public IDataReader ExecuteReader(CommandBehavior behavior) { return Enlazado().ExecuteReader(behavior); }
        /// <summary>
        /// Returns an NpgsqlParameter, not an OracleParameter as the framework's command does.
        /// </summary>
        public IDbDataParameter CreateParameter() { return npgsql.CreateParameter(); }
        public void Prepare() { Enlazado().Prepare(); }
        public void Cancel() { npgsql.Cancel(); }
        public void Dispose() { npgsql.Dispose(); }
    }

    public sealed class OracleParameterCollection
    {
        private readonly NpgsqlParameterCollection npgsql;

        internal OracleParameterCollection(NpgsqlParameterCollection npgsql)
        {
            this.npgsql = npgsql;
        }

        /// <summary>OracleType.DateTime, the one type the program names, binds as timestamp.</summary>
        public NpgsqlParameter Add(string parameterName, OracleType oracleType)
        {
            return npgsql.Add(parameterName, NpgsqlDbType.Timestamp);
        }

        /// <summary>
        /// Returns an NpgsqlParameter, and DateTime values bind as timestamp, whereas the
        /// framework's collection returns an OracleParameter.
        /// </summary>
        public NpgsqlParameter AddWithValue(string parameterName, object value)
        {
            return value is DateTime ? npgsql.AddWithValue(parameterName, NpgsqlDbType.Timestamp, value) : npgsql.AddWithValue(parameterName, value);
        }
    }

    /// <summary>
    /// Derives from DataAdapter, not from DbDataAdapter as the framework's OracleDataAdapter does,
    /// and offers only Fill(DataSet) of its own.
    /// </summary>
    public sealed class OracleDataAdapter : DataAdapter
    {
        public OracleDataAdapter()
        {
        }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
            : this(new OracleCommand(selectCommandText, selectConnection))
        {
        }

        public OracleCommand SelectCommand { get; set; }

        /// <summary>Opens the connection when it is closed, and closes it again, as Oracle's does.</summary>
        public override int Fill(DataSet dataSet)
        {
            OracleConnection connection = SelectCommand.Connection;
            bool abrir = connection.State == ConnectionState.Closed;
            if (abrir)
                connection.Open();
            try
            {
                int filas;
                using (IDataReader reader = SelectCommand.ExecuteReader())
                    filas = Fill(dataSet, "Table", reader, 0, 0);
                // Oracle names unquoted columns in upper case, PostgreSQL in lower case.
                foreach (DataColumn columna in dataSet.Tables["Table"].Columns)
                    columna.ColumnName = columna.ColumnName.ToUpperInvariant();
                return filas;
            }
            finally
            {
                if (abrir)
                    connection.Close();
            }
        }
    }
}
