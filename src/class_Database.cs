using System;
using System.Data;
using System.Data.SQLite;

namespace Protest
{
    /// <summary>
    /// The problem archive: one SQLite file, protest.sqlite next to the exe (or another
    /// installation's, for the import). Each call opens the file, runs one statement and closes it.
    /// Values of new SQL are passed as parameters and bound to its '?' marks in order.
    /// </summary>
    public class class_Database
    {
        // The schema, read off the program's queries. Ids grow with each insert, so MAX([id])
        // is the row just added.
        static readonly string[] Tables =
        {
            "CREATE TABLE IF NOT EXISTS [problems] ([id] INTEGER PRIMARY KEY AUTOINCREMENT, [name] TEXT, [caption] TEXT, [solved] INTEGER DEFAULT 0, [max_score] INTEGER DEFAULT 100, [test_count] INTEGER DEFAULT 0, [memory_limit] INTEGER, [time_limit] INTEGER, [input_file] TEXT, [output_file] TEXT, [checker_extention] TEXT, [difficulty] TEXT DEFAULT '');",
            "CREATE TABLE IF NOT EXISTS [topics] ([id] INTEGER PRIMARY KEY AUTOINCREMENT, [caption] TEXT);",
            "CREATE TABLE IF NOT EXISTS [tags] ([problem_id] INTEGER, [topic_id] INTEGER);",
            "CREATE TABLE IF NOT EXISTS [submissions] ([id] INTEGER PRIMARY KEY AUTOINCREMENT, [problem_id] INTEGER, [score] INTEGER, [extention] TEXT, [date] TEXT, [contest_id] INTEGER DEFAULT 0, [user_id] INTEGER DEFAULT 0);",
            "CREATE TABLE IF NOT EXISTS [users] ([id] INTEGER PRIMARY KEY AUTOINCREMENT, [name] TEXT, [folder] TEXT);",
            "CREATE TABLE IF NOT EXISTS [contests] ([id] INTEGER PRIMARY KEY AUTOINCREMENT, [caption] TEXT);",
            "CREATE TABLE IF NOT EXISTS [compilers] ([id] INTEGER PRIMARY KEY AUTOINCREMENT, [caption] TEXT, [path] TEXT, [parameters] TEXT);",
            "CREATE TABLE IF NOT EXISTS [compilers_extentions] ([compiler_id] INTEGER, [extention] TEXT);"
        };

        string connectionString;

        public class_Database(string path)
        {
            connectionString = "Data Source=" + path;
        }

        SQLiteCommand Command(SQLiteConnection connection, string sql, object[] values)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            foreach (object value in values)
            {
                command.Parameters.Add(new SQLiteParameter { Value = value });
            }
            return command;
        }

        // The rows of a SELECT. A query on a table that does not exist yet (a fresh file before
        // Load_Base) gives no rows.
        public DataRow[] drExecute(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(connectionString))
                {
                    connection.Open();
                    new SQLiteDataAdapter(Command(connection, sql, values)).Fill(table);
                }
            }
            catch (SQLiteException)
            {
                return new DataRow[0];
            }
            return table.Select();
        }

        // INSERT, UPDATE and DELETE; every caller passes 1 as mode. Returns the rows changed.
        public int iExecuteNonQuery(string sql, int mode, params object[] values)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        // Creates the tables that the file does not hold yet.
        public void Load_Base()
        {
            foreach (string sql in Tables)
            {
                iExecuteNonQuery(sql, 1);
            }
        }
    }
}
