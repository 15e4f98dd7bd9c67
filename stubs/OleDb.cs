/*
 * Stand-in for System.Data.OleDb with the ACE provider (Microsoft.ACE.OLEDB.12.0), which is
 * Windows-only; Mono's OleDb throws NotImplementedException. Only the members that SQLWorker calls.
 * Open reads each sheet of the workbook named by "Data Source=" (ExcelDataReader) into an in-memory
 * SQLite database (Mono.Data.Sqlite), one table a sheet named as ACE names it ("Sheet1$"), with the
 * first row as column names (HDR=YES). A command runs its SQL there as it is written.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string dataSource;
        internal SqliteConnection database;

        public OleDbConnection(string connectionString)
        {
            dataSource = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value;
        }

        public void Open()
        {
            using (FileStream file = File.Open(dataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader workbook = ExcelReaderFactory.CreateReader(file))
            {
                database = new SqliteConnection("Data Source=:memory:");
                database.Open();
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (workbook.Read())
                    {
                        object[] row = new object[workbook.FieldCount];
                        workbook.GetValues(row);
                        rows.Add(row);
                    }
                    if (rows.Count > 0) AddTable(workbook.Name + "$", rows);
                } while (workbook.NextResult());
            }
        }

        /// <summary>Makes a table of the sheet: the first row names the columns, as ACE's F1, F2, ... where it is empty.</summary>
        private void AddTable(string name, List<object[]> rows)
        {
            int count = rows[0].Length;
            string[] columns = new string[count];
            for (int c = 0; c < count; c++)
            {
                object[] values = rows.Skip(1).Select(r => r[c]).Where(v => v != null).ToArray();
                string type = values.Length > 0 && values.All(v => v is double) ? "DOUBLE" : values.Length > 0 && values.All(v => v is DateTime) ? "DATETIME" : "TEXT";
                string column = rows[0][c]?.ToString() ?? "";
                columns[c] = "[" + (column.Length == 0 ? "F" + (c + 1) : column) + "] " + type;
            }
            Execute("CREATE TABLE [" + name + "] (" + string.Join(", ", columns) + ")");
            string insert = "INSERT INTO [" + name + "] VALUES (" + string.Join(", ", Enumerable.Range(0, count).Select(c => "@p" + c)) + ")";
            foreach (object[] row in rows.Skip(1))
                Execute(insert, row);
        }

        private void Execute(string sql, object[] values = null)
        {
            using (SqliteCommand command = new SqliteCommand(sql, database))
            {
                for (int c = 0; values != null && c < values.Length; c++)
                    command.Parameters.AddWithValue("@p" + c, values[c] ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
        }

        public void Close() => database?.Close();
    }

    public class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public OleDbDataReader ExecuteReader()
        {
            if (connection?.database == null) throw new InvalidOperationException("The connection is not open.");
            return new OleDbDataReader(new SqliteCommand(commandText, connection.database).ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;
        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

        public int FieldCount => reader.FieldCount;
        public bool Read() => reader.Read();
        public object this[int i] => reader.GetValue(i);

        /// <summary>One row a result column, in select order, with its ColumnName.</summary>
        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable();
            schema.Columns.Add("ColumnName", typeof(string));
            for (int i = 0; i < reader.FieldCount; i++) schema.Rows.Add(reader.GetName(i));
            return schema;
        }
    }

    /// <summary>SQLWorker declares a field of this type and never uses it.</summary>
    public class OleDbDataAdapter { }
}
