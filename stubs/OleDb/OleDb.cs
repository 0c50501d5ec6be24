// Stand-in for the OLE DB provider of the Access database engine, which Mono's System.Data.OleDb
// does not implement. It holds only the members that the data classes call and hands on to SQLite
// through Mono.Data.Sqlite; the connection string's Data Source is the database file. It does the
// engine's part of the SQL, which stays as written: a bare name that is no column becomes the
// parameter @NAME, and the distinct parameter names, in the order they first appear, take the
// command's parameter values by position, as OLE DB binds them.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbParameter
    {
        internal object Value;

        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand
    {
        private static readonly Regex NoSuchColumn = new Regex(@"no such column: (\w+)");
        private static readonly Regex Placeholder = new Regex(@"@\w+");
        private string commandText;
        private OleDbConnection connection;
        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public object ExecuteScalar()
        {
            return Run(command => command.ExecuteScalar());
        }

        public int ExecuteNonQuery()
        {
            return Run(command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// SQLite reports an unknown name when it prepares the statement, before anything runs,
        /// so the text is mended and the statement tried again.
        /// </summary>
        internal T Run<T>(Func<SqliteCommand, T> execute)
        {
            while (true)
            {
                using (SqliteCommand command = new SqliteCommand(commandText, connection.Sqlite))
                {
                    List<string> names = new List<string>();
                    foreach (Match match in Placeholder.Matches(commandText))
                    {
                        if (!names.Contains(match.Value))
                        {
                            names.Add(match.Value);
                        }
                    }
                    for (int i = 0; i < names.Count && i < parameters.Count; i++)
                    {
                        command.Parameters.Add(new SqliteParameter(names[i], parameters[i].Value));
                    }
                    try
                    {
                        return execute(command);
                    }
                    catch (SqliteException ex)
                    {
                        Match bareName = NoSuchColumn.Match(ex.Message);
                        string mended = bareName.Success ? Regex.Replace(commandText, @"(?<![@\w])" + bareName.Groups[1].Value + @"\b", "@" + bareName.Groups[1].Value) : commandText;
                        if (mended == commandText)
                        {
                            throw;
                        }
                        commandText = mended;
                    }
                }
            }
        }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand selectCommand;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            return selectCommand.Run(command => new SqliteDataAdapter(command).Fill(dataTable));
        }
    }
}
