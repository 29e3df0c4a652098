// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0) behind System.Data.OleDb: the
// members the program calls, doing their work in SQLite through Mono.Data.Sqlite. Only the
// Data Source of a connection string is used (with \ turned into /); the Jet password and
// encryption are not honoured.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only Binary is defined here, with the same value 128 as in System.Data.OleDb, whose
    /// OleDbType lists many more types; the stub never reads it when binding.
    /// </summary>
    public enum OleDbType { Binary = 128 }

    /// <summary>
    /// Derives straight from Exception, unlike System.Data.OleDb, where OleDbException derives from
    /// DbException and also carries an Errors collection.
    /// </summary>
    public class OleDbException : Exception
    {
        internal const int Constraint = -2147467259, Other = -2147217900;
        readonly int code;

        internal OleDbException(string message, int code) : base(message) { this.code = code; }

        /// <summary>
        /// -2147467259 (E_FAIL) for a violated key, unique index, foreign key or NOT NULL, as Jet
        /// reports it; -2147217900 for every other error.
        /// </summary>
        public int ErrorCode { get { return code; } }

        internal static OleDbException From(SqliteException e)
        {
            return new OleDbException(e.Message, e.ErrorCode == SQLiteErrorCode.Constraint ? Constraint : Other);
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        SqliteConnection con;
        readonly List<OleDbDataReader> readers = new List<OleDbDataReader>();
        readonly Dictionary<string, HashSet<string>> dateColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The transaction begun and not yet ended; as in ADO.NET, each command must carry it.
        /// </summary>
        internal OleDbTransaction Pending;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        /// <summary>
        /// The file named by Data Source in a Jet connection string.
        /// </summary>
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';')) {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase)) {
                    return part.Substring(eq + 1).Trim().Replace('\\', '/');
                }
            }
            throw new OleDbException("No Data Source given.", OleDbException.Other);
        }

        /// <summary>
        /// Foreign keys are enforced per SQLite connection, so each Open turns them on.
        /// </summary>
        public void Open()
        {
            try {
                // A second Open on an open connection silently replaces the SQLite connection
                // here, where System.Data.OleDb throws InvalidOperationException.
                con = new SqliteConnection("Data Source=" + DataSource(ConnectionString) + ";FailIfMissing=True");
                con.Open();
                Scalar("PRAGMA foreign_keys = ON");
            } catch (SqliteException e) {
                throw OleDbException.From(e);
            }
        }

        /// <summary>
        /// Ends the readers still open, so that the file is free to be copied or deleted.
        /// </summary>
        public void Close()
        {
            EndReaders();
            Pending = null;
            if (con != null) {
                con.Dispose();
                con = null;
            }
        }

        public void Dispose() { Close(); }

        public OleDbTransaction BeginTransaction()
        {
            Scalar("BEGIN");
            return Pending = new OleDbTransaction(this);
        }

        /// <summary>
        /// "Indexes" only: one row per indexed column; TABLE_NAME at 2, INDEX_NAME at 5 and
        /// PRIMARY_KEY at 6, as Jet gives them.
        /// </summary>
        public DataTable GetSchema(string collectionName)
        {
            // The collection name only names the returned table: every name gives the index rows,
            // where System.Data.OleDb throws ArgumentException for a collection it does not
            // define.
            DataTable table = new DataTable(collectionName);
            foreach (string name in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "INDEX_CATALOG", "INDEX_SCHEMA", "INDEX_NAME" }) {
                table.Columns.Add(name, typeof(string));
            }
            table.Columns.Add("PRIMARY_KEY", typeof(bool));
            table.Columns.Add("UNIQUE", typeof(bool));
            table.Columns.Add("ORDINAL_POSITION", typeof(long));
            table.Columns.Add("COLUMN_NAME", typeof(string));
            List<object[]> indexes = new List<object[]>();
            using (SqliteCommand command = new SqliteCommand("SELECT tbl_name, name, sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL ORDER BY tbl_name, name", con))
            using (SqliteDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    indexes.Add(new object[] { reader.GetString(0), reader.GetString(1), reader.GetString(2).Contains(JetSql.PrimaryMark) });
                }
            }
            foreach (object[] index in indexes) {
                using (SqliteCommand command = new SqliteCommand("PRAGMA index_info(" + index[1] + ")", con))
                using (SqliteDataReader reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        // UNIQUE is always true here, even for an index made by a plain CREATE
                        // INDEX, which System.Data.OleDb reports as not unique.
                        table.Rows.Add(null, null, index[0], null, null, index[1], index[2], true, reader.GetInt64(0) + 1, reader.GetString(2));
                    }
                }
            }
            return table;
        }

        internal SqliteConnection Sqlite { get { return con; } }

        internal void Add(OleDbDataReader reader) { readers.Add(reader); }
        internal void Remove(OleDbDataReader reader) { readers.Remove(reader); }

        /// <summary>
        /// SQLite refuses to change the schema while a read is pending, and the program leaves
        /// some readers open, so schema statements end them first.
        /// </summary>
        internal void EndReaders()
        {
            foreach (OleDbDataReader reader in readers.ToArray()) {
                reader.Close();
            }
        }

        internal void SchemaChanged() { dateColumns.Clear(); }

        internal HashSet<string> DateColumns(string table)
        {
            HashSet<string> columns;
            if (!dateColumns.TryGetValue(table, out columns)) {
                columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteCommand command = new SqliteCommand("PRAGMA table_info(" + table + ")", con))
                using (SqliteDataReader reader = command.ExecuteReader()) {
                    while (reader.Read()) {
                        if (string.Equals(reader.GetString(2), "DATETIME", StringComparison.OrdinalIgnoreCase)) {
                            columns.Add(reader.GetString(1));
                        }
                    }
                }
                dateColumns[table] = columns;
            }
            return columns;
        }

        internal object Scalar(string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, con)) {
                return command.ExecuteScalar();
            }
        }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal OleDbTransaction(OleDbConnection connection) { Connection = connection; }

        /// <summary>
        /// Null once the transaction is committed or rolled back.
        /// </summary>
        public OleDbConnection Connection { get; private set; }

        public void Commit() { End("COMMIT"); }

        public void Rollback() { End("ROLLBACK"); }

        /// <summary>
        /// Does nothing here, so an uncommitted transaction stays pending on the connection; in
        /// System.Data.OleDb, disposing it rolls it back.
        /// </summary>
        public void Dispose() { }

        void End(string sql)
        {
            if (Connection == null) {
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            }
            try {
                Connection.Scalar(sql);
            } catch (SqliteException e) {
                throw OleDbException.From(e);
            }
            Connection.Pending = null;
            Connection = null;
        }
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, OleDbType dbType) { ParameterName = name; OleDbType = dbType; }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter parameter) { list.Add(parameter); return parameter; }
        public OleDbParameter Add(string name, OleDbType dbType) { return Add(new OleDbParameter(name, dbType)); }
        public int Count { get { return list.Count; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { CommandType = CommandType.Text; Parameters = new OleDbParameterCollection(); }
        public OleDbCommand(string commandText) : this() { CommandText = commandText; }
        public OleDbCommand(string commandText, OleDbConnection connection) : this(commandText) { Connection = connection; }

        public string CommandText { get; set; }
        /// <summary>
        /// Never read in this stub, so text given as StoredProcedure or TableDirect runs as plain
        /// SQL.
        /// </summary>
        public CommandType CommandType { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public void Dispose() { }

        public int ExecuteNonQuery()
        {
            int rows = 0;
            foreach (SqliteCommand command in Prepare()) {
                using (command) {
                    rows = Run(() => command.ExecuteNonQuery());
                }
            }
            return rows;
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader()) {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        /// <summary>
        /// The reader keeps its own SQLite command, so it does not depend on this object.
        /// </summary>
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            // The behavior argument is ignored, so CloseConnection does not close the connection
            // when the reader closes, unlike System.Data.OleDb.
            List<SqliteCommand> commands = Prepare();
            SqliteCommand command = commands[commands.Count - 1];
            return new OleDbDataReader(Connection, command, Run(() => command.ExecuteReader()));
        }

        List<SqliteCommand> Prepare()
        {
            if (Connection == null || Connection.Sqlite == null) {
                throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized or is not open.");
            }
            if (Connection.Pending != null && Transaction != Connection.Pending) {
                throw new InvalidOperationException("Execute requires the command to have a transaction object when the connection assigned to the command is in a pending local transaction.");
            }
            bool schema = System.Text.RegularExpressions.Regex.IsMatch(CommandText, @"^\s*(CREATE|ALTER|DROP)\s", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (schema) {
                Connection.EndReaders();
                Connection.SchemaChanged();
            }
            List<SqliteCommand> commands = new List<SqliteCommand>();
            foreach (string sql in Run(() => JetSql.Translate(CommandText, Connection))) {
                SqliteCommand command = new SqliteCommand(sql, Connection.Sqlite);
                foreach (OleDbParameter parameter in Parameters) {
                    // Parameters bind by name here and OleDbType is ignored; System.Data.OleDb
                    // binds them by position to ? placeholders and ignores the names.
                    command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
                }
                commands.Add(command);
            }
            return commands;
        }

        static T Run<T>(Func<T> work)
        {
            try {
                return work();
            } catch (SqliteException e) {
                throw OleDbException.From(e);
            }
        }
    }

    public sealed class OleDbDataReader : IDataReader
    {
        readonly OleDbConnection connection;
        SqliteCommand command;
        SqliteDataReader reader;

        internal OleDbDataReader(OleDbConnection connection, SqliteCommand command, SqliteDataReader reader)
        {
            this.connection = connection;
            this.command = command;
            this.reader = reader;
            connection.Add(this);
        }

        internal SqliteDataReader Inner { get { return Open(); } }

        SqliteDataReader Open()
        {
            if (reader == null) {
                throw new InvalidOperationException("Invalid attempt to read when the reader is closed.");
            }
            return reader;
        }

        /// <summary>
        /// Also ends the SQLite statement, so a later Close of the connection releases the file.
        /// </summary>
        public void Close()
        {
            if (reader != null) {
                reader.Dispose();
                command.Dispose();
                reader = null;
                command = null;
                connection.Remove(this);
            }
        }

        public void Dispose() { Close(); }
        public bool IsClosed { get { return reader == null; } }
        public bool HasRows { get { return Open().HasRows; } }
        public int FieldCount { get { return Open().FieldCount; } }
        public int Depth { get { return 0; } }
        /// <summary>
        /// Always -1 here, where System.Data.OleDb gives the rows changed by an INSERT, UPDATE or
        /// DELETE.
        /// </summary>
        public int RecordsAffected { get { return -1; } }
        public bool NextResult() { return false; }
        public DataTable GetSchemaTable() { return Open().GetSchemaTable(); }

        public bool Read()
        {
            try {
                return Open().Read();
            } catch (SqliteException e) {
                throw OleDbException.From(e);
            }
        }

        public bool IsDBNull(int i) { return Open().IsDBNull(i); }
        public object GetValue(int i) { return Open().GetValue(i); }
        /// <summary>
        /// Convert turns a value of another numeric or text type into the asked type, where
        /// System.Data.OleDb throws InvalidCastException unless the column already holds that type.
        /// </summary>
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public string GetString(int i) { return (string)GetValue(i); }
        public bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }

        /// <summary>
        /// Dates are stored as yyyy-MM-dd HH:mm:ss; text in the current culture is read too.
        /// </summary>
        public DateTime GetDateTime(int i)
        {
            string text = Open().GetString(i);
            DateTime date;
            if (DateTime.TryParseExact(text, JetSql.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) {
                return date;
            }
            return DateTime.Parse(text, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Copies up to length bytes from offset; 0 once the value is exhausted.
        /// </summary>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            byte[] value = (byte[])GetValue(i);
            if (buffer == null) {
                return value.Length;
            }
            int count = (int)Math.Max(0, Math.Min(length, value.Length - fieldOffset));
            Array.Copy(value, fieldOffset, buffer, bufferoffset, count);
            return count;
        }

        public byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public char GetChar(int i) { return GetString(i)[0]; }
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { return Open().GetChars(i, fieldoffset, buffer, bufferoffset, length); }
        public IDataReader GetData(int i) { throw new NotSupportedException(); }
        public string GetDataTypeName(int i) { return Open().GetDataTypeName(i); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public Type GetFieldType(int i) { return Open().GetFieldType(i); }
        public float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public Guid GetGuid(int i) { return Open().GetGuid(i); }
        public short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public string GetName(int i) { return Open().GetName(i); }
        public int GetOrdinal(string name) { return Open().GetOrdinal(name); }
        public int GetValues(object[] values) { return Open().GetValues(values); }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }
    }

    public sealed class OleDbDataAdapter
    {
        readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand selectCommand) { command = selectCommand; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            // The connection must already be open here; the adapter in System.Data.OleDb opens a
            // closed connection for the fill and closes it again.
            using (OleDbDataReader reader = command.ExecuteReader()) {
                table.Load(reader.Inner);
            }
            return table.Rows.Count;
        }
    }
}
