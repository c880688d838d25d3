// Stand-in for SQL Server Compact (System.Data.SqlServerCe): a connection, a command and a
// reader with the members Soccer Mates calls. The database file is an SQLite file, read and
// written through Mono.Data.Sqlite; the SQL Server Compact forms the program uses (TOP (n),
// N'...' literals, @@IDENTITY) are turned into SQLite's before they run.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection
    {
        internal SqliteConnection Inner;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// Opens the file named by Data Source, which may be written as a file: address with
        /// backslashes ("file:/folder\SoccerMates.sdf"). A missing file is not created.
        /// </summary>
        public void Open()
        {
            string source = Regex.Match(ConnectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim().Replace('\\', '/');
            if (source.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                source = "/" + source.Substring(5).TrimStart('/');
            Inner = new SqliteConnection("Data Source=" + source + ";FailIfMissing=True");
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
                Inner.Close();
        }
    }

    public class SqlCeParameterCollection
    {
        internal readonly List<SqliteParameter> Items = new List<SqliteParameter>();

        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new SqliteParameter(parameterName, value ?? DBNull.Value));
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly string _commandText;
        private readonly SqlCeConnection _connection;

        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            _commandText = commandText;
            _connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Create())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = Create())
                return command.ExecuteScalar();
        }

        /// <summary>
        /// The rows are read at once and the SQLite statement is finished, so a reader left open,
        /// or several open on one connection, holds no lock on the file.
        /// </summary>
        public SqlCeDataReader ExecuteReader()
        {
            using (SqliteCommand command = Create())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                var names = new List<string>();
                for (int i = 0; i < reader.FieldCount; i++)
                    names.Add(reader.GetName(i));
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                return new SqlCeDataReader(names, rows);
            }
        }

        /// <summary>Each run finishes its SQLite statement, so a command holds nothing to free.</summary>
        public void Dispose()
        {
        }

        private SqliteCommand Create()
        {
            SqliteCommand command = new SqliteCommand(ToSqlite(_commandText), _connection.Inner);
            foreach (SqliteParameter parameter in Parameters.Items)
                command.Parameters.Add(parameter);
            return command;
        }

        /// <summary>
        /// "SELECT TOP (n) ..." becomes "SELECT ... LIMIT n", N'text' becomes 'text' and
        /// @@IDENTITY becomes last_insert_rowid(); quoted text is left as it is.
        /// </summary>
        private static string ToSqlite(string sql)
        {
            StringBuilder result = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && (c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''
                         && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_')))
                    continue;
                result.Append(c);
            }
            sql = result.ToString().Replace("@@IDENTITY", "last_insert_rowid()");
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return sql;
        }
    }

    public class SqlCeDataReader
    {
        private readonly List<string> _names;
        private readonly List<object[]> _rows;
        private int _row = -1;

        internal SqlCeDataReader(List<string> names, List<object[]> rows)
        {
            _names = names;
            _rows = rows;
        }

        public bool Read()
        {
            return ++_row < _rows.Count;
        }

        public void Close()
        {
            _row = _rows.Count;
        }

        public object this[int ordinal]
        {
            get { return _rows[_row][ordinal]; }
        }

        /// <summary>Column names are matched without regard to case, as in SQL.</summary>
        public object this[string name]
        {
            get { return this[_names.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))]; }
        }
    }
}
