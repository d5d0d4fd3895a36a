// Stands in for Mono.Android's Android.Database(.Sqlite) over Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        bool IsAfterLast { get; }
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
        void Close();
    }

    /// <summary>A cursor over rows already read.</summary>
    public class MemoryCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly List<object[]> rows;
        int position = -1;
        public MemoryCursor(string[] columns, List<object[]> rows) { this.columns = columns; this.rows = rows; }
        public int Count => rows.Count;
        public bool IsAfterLast => position >= rows.Count;
        public bool MoveToFirst() { position = 0; return rows.Count > 0; }
        public bool MoveToNext() { if (position < rows.Count) position++; return position < rows.Count; }
        public int GetColumnIndex(string columnName) => Array.IndexOf(columns, columnName);
        public int GetColumnIndexOrThrow(string columnName)
        {
            int i = GetColumnIndex(columnName);
            if (i < 0) throw new ArgumentException("column '" + columnName + "' does not exist");
            return i;
        }
        public string GetString(int columnIndex) => rows[position][columnIndex] is object v && !(v is DBNull) ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : null;
        public int GetInt(int columnIndex) => rows[position][columnIndex] is object v && !(v is DBNull) ? Convert.ToInt32(v) : 0;
        /// <summary>
        /// Close does nothing in this stub, so the rows can still be read afterwards; on Android a
        /// closed cursor can no longer be read.
        /// </summary>
        public void Close() { }
    }
}

namespace Android.Database.Sqlite
{
    [Flags]
    public enum DatabaseOpenFlags { OpenReadwrite = 0, OpenReadonly = 1, CreateIfNecessary = 0x10000000 }

    public class SQLiteException : Java.Lang.Exception
    {
        public SQLiteException(string message) : base(message) { }
    }

    public interface ICursorFactory { }

    public class SQLiteDatabase : Java.Lang.Object
    {
        readonly SqliteConnection connection;
        readonly object gate = new object();

        SQLiteDatabase(string path, DatabaseOpenFlags flags)
        {
            var mode = flags.HasFlag(DatabaseOpenFlags.OpenReadonly) ? SqliteOpenMode.ReadOnly
                : flags.HasFlag(DatabaseOpenFlags.CreateIfNecessary) ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite;
            connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false }.ToString());
            try { connection.Open(); }
            catch (SqliteException e) { throw new SQLiteException(e.Message); }
        }

        public bool IsOpen => connection.State == System.Data.ConnectionState.Open;

        /// <summary>
        /// The cursor factory is ignored here, as it is in OpenOrCreateDatabase; Android uses a
        /// non-null factory to create the query cursors.
        /// </summary>
        public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags) => new SQLiteDatabase(path, flags);

        public static SQLiteDatabase OpenOrCreateDatabase(string path, ICursorFactory factory) => new SQLiteDatabase(path, DatabaseOpenFlags.CreateIfNecessary);

        SqliteCommand Command(string sql, IEnumerable<object> args)
        {
            var cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            int i = 1;
            foreach (var a in args ?? Enumerable.Empty<object>())
                cmd.Parameters.AddWithValue("@p" + i++, a ?? DBNull.Value);
            // Android binds '?' placeholders in order: number them for Microsoft.Data.Sqlite.
            int n = 0;
            cmd.CommandText = System.Text.RegularExpressions.Regex.Replace(sql, @"\?", m => "@p" + (++n));
            return cmd;
        }

        public ICursor RawQuery(string sql, string[] selectionArgs)
        {
            lock (gate)
                try
                {
                    using (var cmd = Command(sql, selectionArgs))
                    using (var r = cmd.ExecuteReader())
                    {
                        var columns = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
                        // The stub reads every row into memory before the cursor is returned, so
                        // Count is known at once; Android's cursor fills its window of rows from
                        // the database as it is read.
                        var rows = new List<object[]>();
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            r.GetValues(row);
                            rows.Add(row);
                        }
                        return new MemoryCursor(columns, rows);
                    }
                }
                catch (SqliteException e) { throw new SQLiteException(e.Message); }
        }

        public void ExecSQL(string sql) => ExecSQL(sql, null);

        public void ExecSQL(string sql, Java.Lang.Object[] bindArgs)
        {
            lock (gate)
                try
                {
                    using (var cmd = Command(sql, bindArgs?.Select(a => a?.Value)))
                        cmd.ExecuteNonQuery();
                }
                catch (SqliteException e) { throw new SQLiteException(e.Message); }
        }

        public void Close() => connection.Close();
    }
}
