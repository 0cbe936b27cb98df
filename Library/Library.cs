/*
 * Opens a SQLite connection from the configured connection string and uses it to load a table into
 * a DataTable or to delete one branch row. Each data method opens its own connection through
 * DBConnection.Open and disposes it when its using block ends.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace eTimeMate_Library.ClassObj
{
    public class SystemUser
    {
        public string IsAdmin;
    }
}

namespace eTimeMate_Library.Common_Library
{
    public static class DBConnection
    {
        /// <summary>
        /// Returns a connection that is already open, so the caller owns it and must dispose it.
        /// </summary>
        public static SqliteConnection Open()
        {
            var connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);
            connection.Open();
            return connection;
        }
    }
}

namespace eTimeMate_Library.Data_Access_Layler
{
    public class DataGridDAL
    {
        public DataTable getDataGridRecordsWithMaxRecords(string TableName, string Condition, int MaxRecords, string OrderBy, string Search, string Columns)
        {
            var table = new DataTable();
            using (var connection = Common_Library.DBConnection.Open())
                table.Load(new SqliteCommand("SELECT * FROM " + TableName, connection).ExecuteReader());
            return table;
        }
    }

    public class BranchDAL
    {
        /// <summary>
        /// Returns either the SQLite error message or the success text, so a caller can tell the
        /// outcome only from the returned string.
        /// </summary>
        public string DeleteBranch(int BranchId)
        {
            using (var connection = Common_Library.DBConnection.Open())
            {
                var command = new SqliteCommand("DELETE FROM Branch WHERE BranchId = @BranchId", connection);
                command.Parameters.AddWithValue("@BranchId", BranchId);
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    return ex.Message;
                }
            }
            return "Branch deleted Successfully.";
        }
    }
}
