// Stand-in for the ADODB library (ADO: Connection, Recordset, Fields over the Access/Jet provider), which
// cannot be had here. Only the members the callers use; the SQL they give runs unchanged on an SQLite file
// through Mono's Mono.Data.Sqlite, and every failure reaches them as a COMException, as from ADO.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;

namespace ADODB
{
    public enum ConnectModeEnum { adModeUnknown = 0, adModeRead = 1, adModeWrite = 2, adModeReadWrite = 3 }
    public enum CursorTypeEnum { adOpenUnspecified = -1, adOpenForwardOnly = 0, adOpenKeyset = 1, adOpenDynamic = 2, adOpenStatic = 3 }
    public enum LockTypeEnum { adLockUnspecified = -1, adLockReadOnly = 1, adLockPessimistic = 2, adLockOptimistic = 3, adLockBatchOptimistic = 4 }
    public enum CommandTypeEnum { adCmdUnspecified = -1, adCmdText = 1, adCmdTable = 2, adCmdStoredProc = 4, adCmdUnknown = 8 }
    public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }

    /// <summary>An open connection to the database file named by "Data Source=" in ConnectionString.</summary>
    public class ConnectionClass
    {
        public string Provider { get; set; }
        public int ConnectionTimeout { get; set; }
        public string ConnectionString { get; set; }
        public ConnectModeEnum Mode { get; set; }
        internal SqliteConnection Db;

        public int State { get { return Db != null ? (int)ObjectStateEnum.adStateOpen : (int)ObjectStateEnum.adStateClosed; } }

        /// <summary>
        /// This stub ignores userID, password and options and reads only Data Source, whereas ADO
        /// hands the user name and password to the provider that Provider names.
        /// </summary>
        public void Open(string connectionString, string userID, string password, int options)
        {
            if (!string.IsNullOrEmpty(connectionString)) ConnectionString = connectionString;
            string file = null;
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                throw new COMException("Could not find file '" + file + "'.", unchecked((int)0x80004005));
            var db = new SqliteConnection("Data Source=" + file + (Mode == ConnectModeEnum.adModeRead ? ";Read Only=True" : ""));
            Run(() => db.Open());
            Db = db;
        }

        public void Close()
        {
            if (Db == null) throw new COMException("Operation is not allowed when the object is closed.", unchecked((int)0x800A0E78));
            Db.Close();
            Db = null;
        }

        /// <summary>Runs the SQL; a query returns its rows as a Recordset, other statements return an empty closed one.</summary>
        public object Execute(string commandText, out object recordsAffected, int options)
        {
            // The options argument is dropped here, so the text always runs as SQL; ADO reads it
            // to treat the text as a table name or a stored procedure as well.
            return Execute(commandText, out recordsAffected);
        }

        public object Execute(string commandText, out object recordsAffected)
        {
            var rs = new RecordsetClass();
            recordsAffected = rs.Load(this, commandText);
            return rs;
        }

        internal static T Run<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException e) { throw new COMException(e.Message, unchecked((int)0x80004005)); }
        }

        internal static void Run(Action f) { Run(() => { f(); return 0; }); }
    }

    public class RecordsetClass : Recordset { }

    /// <summary>The rows of a query, read at once; the cursor starts on the first row.</summary>
    public class Recordset
    {
        private readonly List<object[]> rows = new List<object[]>();
        private string[] names = new string[0];
        private int pos;

        /// <summary>
        /// cursorType and lockType are ignored: every row is read at once and none can be changed,
        /// while ADO opens the cursor and locking that were asked for.
        /// </summary>
        public void Open(object source, object activeConnection, CursorTypeEnum cursorType, LockTypeEnum lockType, int options)
        {
            var conn = activeConnection as ConnectionClass;
            if (conn == null || conn.Db == null) throw new COMException("Operation is not allowed when the object is closed.", unchecked((int)0x800A0E78));
            string sql = (options & (int)CommandTypeEnum.adCmdTable) != 0 ? "SELECT * FROM " + source : Convert.ToString(source);
            Load(conn, sql);
        }

        internal int Load(ConnectionClass conn, string sql)
        {
            if (conn.Db == null) throw new COMException("Operation is not allowed when the object is closed.", unchecked((int)0x800A0E78));
            rows.Clear();
            pos = 0;
            return ConnectionClass.Run(() =>
            {
                using (var cmd = conn.Db.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (var r = cmd.ExecuteReader())
                    {
                        names = new string[r.FieldCount];
                        for (int i = 0; i < names.Length; i++) names[i] = r.GetName(i);
                        while (r.Read())
                        {
                            var row = new object[names.Length];
                            r.GetValues(row);
                            // Null columns become null here, where ADO through COM interop gives
                            // DBNull.Value.
                            for (int i = 0; i < row.Length; i++) if (row[i] is DBNull) row[i] = null;
                            rows.Add(row);
                        }
                        return r.FieldCount > 0 ? -1 : r.RecordsAffected;
                    }
                }
            });
        }

        public bool EOF { get { return pos >= rows.Count; } }
        public bool BOF { get { return pos < 0 || rows.Count == 0; } }
        /// <summary>
        /// This stub always gives the row count, whereas ADO gives -1 on a forward-only cursor.
        /// </summary>
        public int RecordCount { get { return rows.Count; } }

        public void MoveNext()
        {
            if (EOF) throw new COMException("Either BOF or EOF is True, or the current record has been deleted.", unchecked((int)0x800A0BCD));
            pos++;
        }

        public void Close() { rows.Clear(); names = new string[0]; pos = 0; }

        public Fields Fields { get { return new Fields(this); } }

        internal int Count { get { return names.Length; } }

        internal int IndexOf(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.", unchecked((int)0x800A0CC1));
        }

        internal object ValueAt(int i)
        {
            if (EOF || BOF) throw new COMException("Either BOF or EOF is True, or the current record has been deleted.", unchecked((int)0x800A0BCD));
            return rows[pos][i];
        }
    }

    /// <summary>The columns of the current row.</summary>
    public class Fields
    {
        private readonly Recordset rs;
        internal Fields(Recordset rs) { this.rs = rs; }

        public int Count { get { return rs.Count; } }

        public Field this[object index]
        {
            get
            {
                int i = index is string ? rs.IndexOf((string)index) : Convert.ToInt32(index);
                if (i < 0 || i >= rs.Count) throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.", unchecked((int)0x800A0CC1));
                return new Field(rs, i);
            }
        }
    }

    public class Field
    {
        private readonly Recordset rs;
        private readonly int i;
        internal Field(Recordset rs, int i) { this.rs = rs; this.i = i; }

        /// <summary>
        /// Value is read-only in this stub; in ADO it can also be set to change the current row.
        /// </summary>
        public object Value { get { return rs.ValueAt(i); } }
    }
}
