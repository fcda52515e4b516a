// Stand-in for the OLE DB provider (System.Data.OleDb) and the Access database engine behind it,
// which run on Windows only. It holds just the members that Wellanex.Dal calls and hands the SQL on
// to Microsoft.Data.Sqlite, behaving as the DAL's comments say OLE DB does:
// - parameters bind by position: the n-th @name in the SQL takes the n-th parameter, whatever its name;
// - Fill types each column as Access does, from the column's declared type;
// - a database file that does not exist yet is made from the schema file beside it (JalvaFen.db from
//   JalvaFen.sql), standing in for the database file that the program ships with.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private readonly string dataSource;
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            dataSource = (string)builder["Data Source"];
            // No pooling: like an Access file, the database is let go once the connection closes.
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dataSource, Pooling = false }.ToString());
        }

        public void Open()
        {
            string schema = File.Exists(dataSource) ? null : File.ReadAllText(Path.ChangeExtension(dataSource, ".sql"));
            Sqlite.Open();
            if (schema != null)
            {
                using (SqliteCommand command = Sqlite.CreateCommand())
                {
                    command.CommandText = schema;
                    command.ExecuteNonQuery();
                }
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbConnection connection;

        internal OleDbCommand(OleDbConnection connection)
        {
            this.connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Numbers the placeholders in their order in the SQL (text in quotes is left alone) and binds
        /// the parameter at the same position to each; a null value goes in as DBNull.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = connection.Sqlite.CreateCommand();
            int position = 0;
            command.CommandText = Regex.Replace(CommandText, @"'[^']*'|@\w+", match =>
            {
                if (match.Value[0] == '\'')
                {
                    return match.Value;
                }
                string name = "@p" + position;
                command.Parameters.AddWithValue(name, Parameters.Items[position].Value ?? DBNull.Value);
                position++;
                return name;
            });
            return command;
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public void AddRange(OleDbParameter[] values)
        {
            Items.AddRange(values);
        }
    }

    public sealed class OleDbParameter
    {
        internal readonly object Value;

        /// <summary>
        /// The name is not kept: OLE DB binds by position, so it plays no part.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        /// <summary>
        /// Adds one table of the result to the data set, each column typed as Access types it:
        /// integer Int32, currency Decimal, double Double, date/time DateTime, text String; NULL is DBNull.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            using (SqliteCommand command = selectCommand.ToSqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                DataTable table = dataSet.Tables.Add("Table");
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), AccessType(reader.GetDataTypeName(i)));
                }
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[i] = reader.IsDBNull(i)
                            ? DBNull.Value
                            : Convert.ChangeType(reader.GetValue(i), table.Columns[i].DataType, CultureInfo.InvariantCulture);
                    }
                    table.Rows.Add(row);
                }
                return table.Rows.Count;
            }
        }

        private static Type AccessType(string declaredType)
        {
            string type = declaredType.ToUpperInvariant();
            if (type.Contains("INT"))
            {
                return typeof(int);
            }
            if (type.Contains("CURRENCY") || type.Contains("DECIMAL"))
            {
                return typeof(decimal);
            }
            if (type.Contains("DOUBLE") || type.Contains("REAL"))
            {
                return typeof(double);
            }
            if (type.Contains("DATE") || type.Contains("TIME"))
            {
                return typeof(DateTime);
            }
            return typeof(string);
        }
    }
}
