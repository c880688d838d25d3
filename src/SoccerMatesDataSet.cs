/*
 * Holds the Players and Leagues tables in memory and moves them to and from SoccerMates.sdf in the
 * program's folder. Each adapter builds its SQL from a table, a key and the other columns, so a
 * DataTable given to it must list the key first and the rest in that order. Fill reads rows and
 * marks them unchanged; Update then writes back only the rows added, changed or deleted since.
 * Each call opens its own connection and closes it before returning.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;

namespace SoccerMates
{
    /// <summary>
    /// The typed DataSet of SoccerMates.sdf's Players and Leagues tables, filled and written back
    /// by the table adapters in SoccerMatesDataSetTableAdapters.
    /// </summary>
    public class SoccerMatesDataSet : DataSet
    {
        public PlayersDataTable Players { get; } = new PlayersDataTable();
        public LeaguesDataTable Leagues { get; } = new LeaguesDataTable();

        public SoccerMatesDataSet()
        {
            Tables.Add(Players);
            Tables.Add(Leagues);
        }

        public class PlayersDataTable : DataTable, IEnumerable
        {
            public PlayersDataTable() : base("Players")
            {
                Columns.Add("PlayerId", typeof(int));
                // Setting a longer name on a row throws, because MaxLength is enforced on string
                // columns.
                Columns.Add("PlayerName", typeof(string)).MaxLength = 50;
            }

            public PlayersRow AddPlayersRow(string PlayerName)
            {
                // PlayerId stays DBNull until Update inserts the row and copies back the
                // database's id; the cast holds because NewRowFromBuilder builds PlayersRow
                // objects.
                return (PlayersRow)Rows.Add(null, PlayerName);
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(PlayersRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PlayersRow(builder);
            }
        }

        public class PlayersRow : DataRow
        {
            internal PlayersRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class LeaguesDataTable : DataTable
        {
            public LeaguesDataTable() : base("Leagues")
            {
                Columns.Add("LeagueId", typeof(int));
                Columns.Add("LeagueDate", typeof(DateTime));
                Columns.Add("WinnerId", typeof(int));
            }

            public DataRow AddLeaguesRow(DateTime LeagueDate)
            {
                // LeagueId and WinnerId start as DBNull; Update fills in the id.
                return Rows.Add(null, LeagueDate, null);
            }
        }
    }
}

namespace SoccerMates.SoccerMatesDataSetTableAdapters
{
    /// <summary>
    /// Reads a whole table of SoccerMates.sdf into a DataTable whose columns are the key and then
    /// the other columns, and writes the DataTable's changes back.
    /// </summary>
    public abstract class SoccerMatesTableAdapter
    {
        private readonly string _table;
        private readonly string _key;
        private readonly string[] _columns;

        /// <summary>
        /// Left false, Fill appends, so filling the same table twice holds each row twice.
        /// </summary>
        public bool ClearBeforeFill { get; set; }

        protected SoccerMatesTableAdapter(string table, string key, params string[] columns)
        {
            _table = table;
            _key = key;
            _columns = columns;
        }

        private SqlCeConnection Open()
        {
            SqlCeConnection connection = new SqlCeConnection();
            // CodeBase is a file: address, so the Data Source written here can keep that file:
            // prefix instead of a plain path.
            connection.ConnectionString = "Data Source =" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\SoccerMates.sdf;";
            connection.Open();
            return connection;
        }

        public int Fill(DataTable dataTable)
        {
            if (ClearBeforeFill)
                dataTable.Clear();
            SqlCeConnection connection = Open();
            try
            {
                // Values are read by position: the key at 0, then _columns in order, matching the
                // DataTable's columns one for one.
                SqlCeDataReader reader = new SqlCeCommand("SELECT " + _key + ", " + string.Join(", ", _columns) + " FROM " + _table, connection).ExecuteReader();
                int count = 0;
                while (reader.Read())
                {
                    object[] values = new object[_columns.Length + 1];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader[i];
                    dataTable.Rows.Add(values);
                    count++;
                }
                reader.Close();
                // Marks the loaded rows Unchanged so a later Update does not send them back as
                // inserts.
                dataTable.AcceptChanges();
                return count;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Inserts the added rows, taking back the ids that the database gives them, updates the
        /// changed rows and deletes the deleted ones, by their key.
        /// </summary>
        public int Update(DataTable dataTable)
        {
            SqlCeConnection connection = Open();
            try
            {
                // Unchanged rows are skipped; with one added and one deleted row, two statements
                // run and 2 is returned.
                DataRow[] rows = dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted);
                foreach (DataRow row in rows)
                {
                    SqlCeCommand command;
                    if (row.RowState == DataRowState.Added)
                        command = new SqlCeCommand("INSERT INTO " + _table + " (" + string.Join(", ", _columns) + ") VALUES (@" + string.Join(", @", _columns) + ")", connection);
                    else if (row.RowState == DataRowState.Modified)
                        command = new SqlCeCommand("UPDATE " + _table + " SET " + string.Join(", ", Array.ConvertAll(_columns, c => c + " = @" + c)) + " WHERE " + _key + " = @key", connection);
                    else
                        command = new SqlCeCommand("DELETE FROM " + _table + " WHERE " + _key + " = @key", connection);

                    // The original key is used because deleted rows have no current values and a
                    // modified row may have changed its key.
                    if (row.RowState != DataRowState.Added)
                        command.Parameters.AddWithValue("@key", row[_key, DataRowVersion.Original]);
                    // A deleted row's current values throw when read, so a DELETE gets only @key.
                    if (row.RowState != DataRowState.Deleted)
                        foreach (string column in _columns)
                            command.Parameters.AddWithValue("@" + column, row[column]);
                    command.ExecuteNonQuery();

                    if (row.RowState == DataRowState.Added)
                        row[_key] = new SqlCeCommand("SELECT @@IDENTITY", connection).ExecuteScalar();
                    // Added and modified rows become Unchanged and deleted ones leave the table,
                    // so a second Update sends nothing.
                    row.AcceptChanges();
                }
                return rows.Length;
            }
            finally
            {
                connection.Close();
            }
        }
    }

    public class PlayersTableAdapter : SoccerMatesTableAdapter
    {
        public PlayersTableAdapter() : base("Players", "PlayerId", "PlayerName")
        {
        }
    }

    public class LeaguesTableAdapter : SoccerMatesTableAdapter
    {
        public LeaguesTableAdapter() : base("Leagues", "LeagueId", "LeagueDate", "WinnerId")
        {
        }
    }
}
