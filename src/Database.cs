/*
 * Runs SQL against a SQL Server Compact file named SoccerMates.sdf, located in the executing
 * assembly's directory, through one static connection shared by all methods. Each query method
 * opens that connection lazily if it is null or closed, runs the given SQL text, and leaves the
 * connection open for later calls. CloseConnection closes the connection and clears it, and
 * TestConnection replaces it with a fresh one. Readers returned by ExecuteReader depend on that
 * shared connection staying open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;

namespace SoccerMates
{
    public static class Database
    {
        /// <summary>
        /// Null means no connection exists yet; the query methods rebuild it whenever it is null or
        /// closed.
        /// </summary>
        private static SqlCeConnection _connection = null;

        public static string LookUpValue(string field, string table, string query)
        {
            string result = "";
            try
            {
                if (_connection == null || _connection.State == ConnectionState.Closed) 
                {
                    _connection = new SqlCeConnection();
                    // GetDirectoryName strips the assembly file name from its CodeBase, so the
                    // database is expected to sit beside the assembly.
                    _connection.ConnectionString = "Data Source =" + System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\SoccerMates.sdf;";
                    _connection.Open();
                }
                // An empty condition adds no WHERE clause; for example, field "Name", table
                // "Players" and condition "Id = 3" yield SELECT Name FROM Players WHERE Id = 3. A
                // null condition throws here.
                if (query.Length > 0)
                {
                    query = " WHERE " + query;
                }
                SqlCeCommand command = new SqlCeCommand("SELECT " + field + " FROM " + table + query, _connection);
                // ExecuteScalar returns the first column of the first row, or null when there are
                // no rows, which becomes an empty string below.
                object Value = command.ExecuteScalar();
                command.Dispose();

                if (Value != null)
                {
                    result = Value.ToString();
                }
                else
                {
                    result = "";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public static bool TestConnection()
        {
            try
            {
                // Unlike the other methods, this always builds a fresh connection, closing any open
                // one first, and any failure to open is reported as false rather than thrown.
                CloseConnection();
                _connection = new SqlCeConnection();
                _connection.ConnectionString = "Data Source =" + System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\SoccerMates.sdf;";
                _connection.Open();
                return true;
            }
            catch 
            {
                return false;
            }
        }
        
        public static SqlCeDataReader ExecuteReader(string query)
        {
            SqlCeDataReader dr = null;
            try
            {
                if (_connection == null || _connection.State == ConnectionState.Closed)
                {
                    _connection = new SqlCeConnection();
                    _connection.ConnectionString = "Data Source =" + System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\SoccerMates.sdf;";
                    _connection.Open();
                }
                SqlCeCommand command = new SqlCeCommand(query, _connection);
                // The reader is returned still open, so the caller must close it; the command is
                // not disposed here.
                dr = command.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dr;
        }

        public static void ExecuteNonQuery(string query)
        {
            try
            {
                if (_connection == null || _connection.State == ConnectionState.Closed)
                {
                    _connection = new SqlCeConnection();
                    _connection.ConnectionString = "Data Source =" + System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\SoccerMates.sdf;";
                    _connection.Open();
                }
                SqlCeCommand command = new SqlCeCommand(query, _connection);
                // The affected row count is discarded.
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static void CloseConnection()
        {
            try
            {
                if (_connection != null)
                {
                    if (_connection.State != ConnectionState.Closed)
                    {
                        _connection.Close();
                    }
                    // Clearing the field makes the next query build a new connection, and the
                    // empty catch below means closing never throws.
                    _connection = null;
                }
            }
            catch { }
        }
    }
}
