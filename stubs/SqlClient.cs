/*
 * Stand-in for SQL Server's client (Microsoft.Data.SqlClient and System.Data.SqlClient), since no
 * SQL Server runs here: each command goes through MySql.Data to the local MariaDB. In the
 * connection string, Server=(local) is the local server's socket, Initial Catalog the database and
 * Integrated Security the OS user (unix_socket auth). Sessions run in sql_mode MSSQL, which takes
 * [bracketed] names, and "dbo.", SQL Server's default schema, names the connection's database.
 * Only the members that the apps call are here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace Microsoft.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString)
        {
            // Only the keys Server and Initial Catalog are read, so synonyms such as Data Source,
            // and keys such as User ID or Password, are ignored, where SqlClient honors them; the
            // login is always the OS user's name.
            DbConnectionStringBuilder given = new() { ConnectionString = connectionString };
            string server = (string)given["Server"];
            MySqlConnectionStringBuilder builder = new()
            {
                Server = server == "(local)" ? "/run/mysqld/mysqld.sock" : server,
                ConnectionProtocol = server == "(local)" ? MySqlConnectionProtocol.UnixSocket : MySqlConnectionProtocol.Tcp,
                Database = (string)given["Initial Catalog"],
                UserID = Environment.UserName
            };
            Inner = new MySqlConnection(builder.ConnectionString);
        }

        public ConnectionState State => Inner.State;

        public void Open()
        {
            Inner.Open();
            new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',MSSQL')", Inner).ExecuteNonQuery();
        }

        public void Close() => Inner.Close();

        public void Dispose() => Inner.Dispose();
    }

    public class SqlCommand : IDisposable
    {
        private readonly MySqlCommand inner = new();

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
            inner.Connection = connection.Inner;
            Parameters = new SqlParameterCollection(inner.Parameters);
        }

        public string CommandText { get; set; }

        public SqlConnection Connection { get; }

        public CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }

        public SqlParameterCollection Parameters { get; }

        internal MySqlCommand Prepared()
        {
            // Every dbo. prefix is removed before each run, even inside string literals, whereas
            // SqlClient sends the text as written.
            inner.CommandText = Regex.Replace(CommandText, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            return inner;
        }

        public int ExecuteNonQuery() => Prepared().ExecuteNonQuery();

        public SqlDataReader ExecuteReader() => new(Prepared().ExecuteReader());

        public void Dispose() => inner.Dispose();
    }

    public class SqlParameterCollection
    {
        private readonly MySqlParameterCollection inner;

        internal SqlParameterCollection(MySqlParameterCollection inner) => this.inner = inner;

        public MySqlParameter this[string parameterName] => inner[parameterName];

        /// <summary>
        /// Only SqlDbType.Int is mapped; any other type throws NotSupportedException, where
        /// SqlClient accepts every SqlDbType. The parameter returned is a MySqlParameter.
        /// </summary>
        public MySqlParameter Add(string parameterName, SqlDbType sqlDbType) => sqlDbType switch
        {
            SqlDbType.Int => inner.Add(parameterName, MySqlDbType.Int32),
            _ => throw new NotSupportedException(sqlDbType.ToString())
        };

        public MySqlParameter AddWithValue(string parameterName, object value) => inner.AddWithValue(parameterName, value);
    }

    public class SqlDataReader : IDisposable
    {
        private readonly MySqlDataReader inner;

        internal SqlDataReader(MySqlDataReader inner) => this.inner = inner;

        public object this[string name] => inner[name];

        public bool Read() => inner.Read();

        public void Close() => inner.Close();

        public void Dispose() => inner.Dispose();
    }

    public class SqlDataAdapter : IDisposable
    {
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
            => SelectCommand = new SqlCommand(selectCommandText, selectConnection);

        public SqlCommand SelectCommand { get; }

        /// <summary>
        /// Opens a closed connection for the fill and closes it again, as a data adapter does.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            bool wasClosed = SelectCommand.Connection.State == ConnectionState.Closed;
            if (wasClosed)
                SelectCommand.Connection.Open();
            try
            {
                return new MySqlDataAdapter(SelectCommand.Prepared()).Fill(dataSet, srcTable);
            }
            finally
            {
                if (wasClosed)
                    SelectCommand.Connection.Close();
            }
        }

        public void Dispose() => SelectCommand.Dispose();
    }
}

namespace System.Data.SqlClient
{
    public class SqlConnection : global::Microsoft.Data.SqlClient.SqlConnection
    {
        public SqlConnection(string connectionString) : base(connectionString) { }
    }

    public class SqlCommand : global::Microsoft.Data.SqlClient.SqlCommand
    {
        public SqlCommand(string commandText, SqlConnection connection) : base(commandText, connection) { }

        public new SqlDataReader ExecuteReader() => new(Prepared().ExecuteReader());
    }

    public class SqlDataReader : global::Microsoft.Data.SqlClient.SqlDataReader
    {
        internal SqlDataReader(MySqlDataReader inner) : base(inner) { }
    }

    public class SqlDataAdapter : global::Microsoft.Data.SqlClient.SqlDataAdapter
    {
        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection) : base(selectCommandText, selectConnection) { }
    }
}
