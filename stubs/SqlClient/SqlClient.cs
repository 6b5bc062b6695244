// Stands in for SQL Server's client, System.Data.SqlClient (the members that 006 BELVOVEX.DB calls): no SQL
// Server runs here, so each call is handed on to MariaDB through the MySqlConnector package. Compiled into
// BELVOVEX.DB, where these types take the place of the framework's (warning CS0436).
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>SQL Server writes "server=IP,PORT"; MariaDB takes the port apart.</summary>
        public string ConnectionString
        {
            // Reading this back gives the rewritten MySqlConnector string, with a separate port
            // key, not the text that was set as SqlConnection would return.
            get { return Inner.ConnectionString; }
            set
            {
                DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = value };
                object server;
                if (b.TryGetValue("server", out server))
                {
                    string[] hostPort = server.ToString().Split(',');
                    if (hostPort.Length == 2)
                    {
                        b["server"] = hostPort[0].Trim();
                        b["port"] = hostPort[1].Trim();
                    }
                }
                Inner.ConnectionString = b.ConnectionString;
            }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlParameter
    {
        public string ParameterName;
        public SqlDbType SqlDbType;
        public object Value;
    }

    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> Items = new List<SqlParameter>();

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            SqlParameter p = new SqlParameter { ParameterName = parameterName, SqlDbType = sqlDbType };
            Items.Add(p);
            return p;
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        readonly string commandText;
        readonly SqlConnection connection;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        /// <summary>A MariaDB command with the values as they stand now (they are set after Add).</summary>
        internal MySqlCommand ToMySql()
        {
            MySqlCommand cmd = new MySqlCommand(commandText, connection.Inner);
            foreach (SqlParameter p in Parameters.Items)
            {
                // The SqlDbType given to Add is dropped and MySqlConnector infers the type from
                // the value, unlike SqlClient, which sends the declared type. A null Value is sent
                // as DBNull here, whereas SqlClient treats a null Value as a parameter that was
                // not supplied.
                cmd.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
            }
            return cmd;
        }

        public object ExecuteScalar()
        {
            using (MySqlCommand cmd = ToMySql())
            {
                return cmd.ExecuteScalar();
            }
        }

        public int ExecuteNonQuery()
        {
            using (MySqlCommand cmd = ToMySql())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        readonly SqlCommand command;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            command = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            command = new SqlCommand(selectCommandText, selectConnection);
        }

        public int Fill(DataTable dataTable)
        {
            using (MySqlDataAdapter a = new MySqlDataAdapter(command.ToMySql()))
            {
                return a.Fill(dataTable);
            }
        }

        public int Fill(DataSet dataSet)
        {
            using (MySqlDataAdapter a = new MySqlDataAdapter(command.ToMySql()))
            {
                return a.Fill(dataSet);
            }
        }

        public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
        {
            using (MySqlDataAdapter a = new MySqlDataAdapter(command.ToMySql()))
            {
                return a.Fill(dataSet, startRecord, maxRecords, srcTable);
            }
        }

        public void Dispose()
        {
        }
    }
}
