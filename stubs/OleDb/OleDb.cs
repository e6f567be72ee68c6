// Stand-in for System.Data.OleDb and the Jet engine, which Mono and Linux lack.
// The classes sit in the global namespace, so the program's files bind to them before the
// System.Data.OleDb ones they import. Each call is handed to SQLite (Mono.Data.Sqlite), after
// the Jet SQL the program writes is turned into SQLite's: TOP n, ? parameters and Access DDL.
// A database that does not exist yet is made from the .sql script of the same name beside it
// (Base.mdb from Base.sql). A connection whose Extended Properties name Excel
// opens a workbook instead, read with ExcelDataReader: sheet X shows as table X$.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ExcelDataReader;
using Mono.Data.Sqlite;

public enum OleDbType
{
    Date = 7
}

public sealed class OleDbParameter
{
    public OleDbParameter() { }

    public OleDbParameter(string name, object value)
    {
        ParameterName = name;
        Value = value;
    }

    public string ParameterName { get; set; }
    public object Value { get; set; }
    /// <summary>
    /// Build never reads OleDbType when it binds values, so the type set here has no effect; unlike
    /// OleDb, a DateTime value is sent as yyyy-MM-dd HH:mm:ss text.
    /// </summary>
    public OleDbType OleDbType { get; set; }
}

public static class OleDbSchemaGuid
{
    public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
}

public sealed class OleDbConnection : IDisposable
{
    private static readonly object CreateLock = new object();
    internal SqliteConnection Sqlite;
    private readonly string _file;
    private readonly string _excel;
    /// <summary>
    /// An open workbook: each sheet's rows, by sheet name.
    /// </summary>
    internal Dictionary<string, List<object[]>> Sheets;
    internal bool Header;

    public OleDbConnection(string connectionString)
    {
        DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
        builder.ConnectionString = connectionString;
        _file = (string)builder["Data Source"];
        object properties;
        builder.TryGetValue("Extended Properties", out properties);
        _excel = Convert.ToString(properties);
        Header = !Regex.IsMatch(_excel, @"HDR\s*=\s*No", RegexOptions.IgnoreCase);
    }

    public void Open()
    {
        if (_excel.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            Sheets = new Dictionary<string, List<object[]>>(StringComparer.OrdinalIgnoreCase);
            using (FileStream stream = File.Open(_file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            row[i] = reader.GetValue(i);
                        }
                        if (Array.Exists(row, v => v != null))
                        {
                            rows.Add(row);
                        }
                    }
                    Sheets[reader.Name] = rows;
                } while (reader.NextResult());
            }
            return;
        }
        lock (CreateLock)
        {
            bool isNew = !File.Exists(_file);
            string script = Path.ChangeExtension(_file, ".sql");
            if (isNew && !File.Exists(script))
            {
                throw new FileNotFoundException("Could not find file '" + _file + "'.", _file);
            }
            Sqlite = new SqliteConnection("Data Source=" + _file + ";Version=3;Default Timeout=30");
            Sqlite.Open();
            if (isNew)
            {
                foreach (string statement in File.ReadAllText(script).Split(';'))
                {
                    if (statement.Trim().Length > 0)
                    {
                        using (SqliteCommand cmd = new SqliteCommand(Jet.ToSqlite(statement), Sqlite))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The workbook's sheets, as TABLE_NAME rows.
    /// </summary>
    public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
    {
        // This stub ignores the schema Guid and the restrictions and returns only a TABLE_NAME
        // column listing the workbook sheets; OleDb returns the schema that was asked for, with
        // its full set of columns such as TABLE_TYPE.
        DataTable table = new DataTable();
        table.Columns.Add("TABLE_NAME");
        foreach (string sheet in Sheets.Keys)
        {
            table.Rows.Add(sheet + "$");
        }
        return table;
    }

    public OleDbTransaction BeginTransaction()
    {
        return new OleDbTransaction(Sqlite.BeginTransaction());
    }

    public void Close()
    {
        if (Sqlite != null)
        {
            Sqlite.Dispose();
            Sqlite = null;
        }
    }

    public void Dispose()
    {
        Close();
    }
}

public sealed class OleDbTransaction : IDisposable
{
    internal readonly SqliteTransaction Sqlite;

    internal OleDbTransaction(SqliteTransaction transaction)
    {
        Sqlite = transaction;
    }

    public void Commit() { Sqlite.Commit(); }
    public void Rollback() { Sqlite.Rollback(); }
    public void Dispose() { Sqlite.Dispose(); }
}

public sealed class OleDbCommand : IDisposable
{
    public OleDbCommand(string cmdText, OleDbConnection connection)
    {
        CommandText = cmdText;
        Connection = connection;
        Parameters = new List<OleDbParameter>();
    }

    public string CommandText { get; set; }
    public OleDbConnection Connection { get; set; }
    public OleDbTransaction Transaction { get; set; }
    public List<OleDbParameter> Parameters { get; private set; }

    private SqliteCommand Build()
    {
        int markers;
        SqliteCommand cmd = new SqliteCommand(Jet.ToSqlite(CommandText, out markers), Connection.Sqlite);
        if (Transaction != null)
        {
            cmd.Transaction = Transaction.Sqlite;
        }
        if (markers > Parameters.Count)
        {
            throw new InvalidOperationException("No value given for one or more required parameters.");
        }
        for (int i = 0; i < markers; i++)
        {
            object value = Parameters[i].Value;
            if (value is DateTime)
            {
                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            cmd.Parameters.Add(new SqliteParameter("@p" + i, value ?? DBNull.Value));
        }
        return cmd;
    }

    public int ExecuteNonQuery()
    {
        using (SqliteCommand cmd = Build())
        {
            return cmd.ExecuteNonQuery();
        }
    }

    public object ExecuteScalar()
    {
        using (SqliteCommand cmd = Build())
        {
            return cmd.ExecuteScalar();
        }
    }

    public OleDbDataReader ExecuteReader(CommandBehavior behavior)
    {
        SqliteCommand cmd = Build();
        return new OleDbDataReader(cmd.ExecuteReader(), (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
    }

    /// <summary>
    /// Dispose does nothing in this stub, unlike OleDb, which frees the command; each execute call
    /// builds its own SqliteCommand instead.
    /// </summary>
    public void Dispose() { }
}

/// <summary>
/// Fills a DataSet from a workbook sheet: Select * From [X$]. With HDR=Yes the first row names the
/// columns; else they are F1, F2, ...
/// </summary>
public sealed class OleDbDataAdapter
{
    private readonly string _select;
    private readonly OleDbConnection _connection;

    public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
    {
        _select = selectCommandText;
        _connection = selectConnection;
    }

    public int Fill(DataSet dataSet)
    {
        // Only the name after From is taken from the query text, so a column list in the select is
        // not applied, unlike OleDb, which runs the whole statement.
        string sheet = Regex.Match(_select, @"from\s*\[?([^\]]*?)\$?\]?\s*$", RegexOptions.IgnoreCase).Groups[1].Value;
        List<object[]> rows;
        if (!_connection.Sheets.TryGetValue(sheet, out rows))
        {
            throw new InvalidOperationException("'" + sheet + "$' is not a valid name.");
        }
        DataTable table = dataSet.Tables.Add(sheet + "$");
        int width = 0;
        rows.ForEach(r => width = Math.Max(width, r.Length));
        for (int i = 0; i < width; i++)
        {
            object name = _connection.Header && rows.Count > 0 && i < rows[0].Length ? rows[0][i] : null;
            // Every column is typed object and keeps the workbook reader's values as they are,
            // whereas OleDb gives each column a single type.
            table.Columns.Add(name == null || table.Columns.Contains(name.ToString()) ? "F" + (i + 1) : name.ToString(), typeof(object));
        }
        for (int r = _connection.Header ? 1 : 0; r < rows.Count; r++)
        {
            object[] values = new object[width];
            for (int i = 0; i < width; i++)
            {
                values[i] = i < rows[r].Length && rows[r][i] != null ? rows[r][i] : DBNull.Value;
            }
            table.Rows.Add(values);
        }
        return table.Rows.Count;
    }
}

public sealed class OleDbDataReader : IDisposable
{
    private readonly DbDataReader _reader;
    private readonly OleDbConnection _connection;

    internal OleDbDataReader(DbDataReader reader, OleDbConnection connection)
    {
        _reader = reader;
        _connection = connection;
    }

    public bool Read() { return _reader.Read(); }
    public bool IsDBNull(int i) { return _reader.IsDBNull(i); }
    public object GetValue(int i) { return _reader.GetValue(i); }
    /// <summary>
    /// GetInt32 and GetString convert whatever the column holds, so a long reads as an int and a
    /// number reads as text; OleDb throws InvalidCastException unless the column already has that
    /// type.
    /// </summary>
    public int GetInt32(int i) { return Convert.ToInt32(NotNull(i), CultureInfo.InvariantCulture); }
    public string GetString(int i) { return Convert.ToString(NotNull(i), CultureInfo.InvariantCulture); }

    /// <summary>
    /// Dates are stored as text: parameters as yyyy-MM-dd HH:mm:ss, literals in the culture's form.
    /// </summary>
    public DateTime GetDateTime(int i)
    {
        object value = NotNull(i);
        return value is DateTime ? (DateTime)value : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
    }

    private object NotNull(int i)
    {
        object value = _reader.GetValue(i);
        if (value is DBNull)
        {
            throw new InvalidCastException("The column " + i + " holds no value.");
        }
        return value;
    }

    public void Close()
    {
        _reader.Dispose();
        if (_connection != null)
        {
            _connection.Close();
        }
    }

    public void Dispose()
    {
        Close();
    }
}

/// <summary>
/// Turns the Jet SQL that the program writes into SQLite's.
/// </summary>
internal static class Jet
{
    private static readonly Regex Top = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);

    internal static string ToSqlite(string sql)
    {
        int markers;
        return ToSqlite(sql, out markers);
    }

    internal static string ToSqlite(string sql, out int markers)
    {
        if (Regex.IsMatch(sql, @"^\s*create\s", RegexOptions.IgnoreCase))
        {
            sql = Regex.Replace(sql, @"\bCOUNTER(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(?<!\[)\b(TEXT\s*\(\s*\d+\s*\)|MEMO\b)", "TEXT COLLATE NOCASE", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(?<!\[)\b(LONG|DATETIME)\b", m => m.Value.ToUpperInvariant() == "LONG" ? "INTEGER" : "TEXT", RegexOptions.IgnoreCase);
        }
        // The last TOP first, so that an outer one finds its scope end after the inner ones moved.
        for (Match m = LastTop(sql); m != null; m = LastTop(sql))
        {
            sql = sql.Substring(0, m.Index) + "Select " + sql.Substring(m.Index + m.Length);
            int end = ScopeEnd(sql, m.Index + 7);
            sql = sql.Substring(0, end) + " LIMIT " + m.Groups[1].Value + " " + sql.Substring(end);
        }
        StringBuilder sb = new StringBuilder();
        bool quoted = false;
        markers = 0;
        foreach (char c in sql)
        {
            if (c == '\'')
            {
                quoted = !quoted;
            }
            if (c == '?' && !quoted)
            {
                sb.Append("@p").Append(markers++);
            }
            else
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }

    private static Match LastTop(string sql)
    {
        Match last = null;
        for (Match m = Top.Match(sql); m.Success; m = m.NextMatch())
        {
            last = m;
        }
        return last;
    }

    /// <summary>
    /// The position of the parenthesis that closes the select starting at start, or the end.
    /// </summary>
    private static int ScopeEnd(string sql, int start)
    {
        int depth = 0;
        bool quoted = false;
        for (int i = start; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (c == '(') depth++;
            else if (c == ')' && depth-- == 0) return i;
        }
        return sql.Length;
    }
}
