// Stand-in for SQL Server (TDS over SQLite) for this project's tests and local runs.
// Runs translated statements on one SQLite connection (serialized by a lock), keeps the
// schema at hand for the translator, and gives result columns SQL Server types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStub
{
    sealed class ColInfo { public string Name, Decl, BaseTable; }

    sealed class TableInfo
    {
        public string Name; public bool IsView; public string IdentityCol;
        public List<ColInfo> Cols = new List<ColInfo>();
        public ColInfo Col(string n) { return Cols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)); }
    }

    sealed class Schema
    {
        public Dictionary<string, TableInfo> Tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
        public TableInfo Get(string n) { TableInfo t; return n != null && Tables.TryGetValue(n, out t) ? t : null; }
        public ColInfo FindColumn(string name, List<string> tables)
        {
            foreach (var tn in tables) { var c = Get(tn)?.Col(name); if (c != null) return c; }
            foreach (var t in Tables.Values) { var c = t.Col(name); if (c != null) return c; }
            return null;
        }
    }

    sealed class Session
    {
        public bool NoCount;
        public object LastIdentity;
        public long RowCount;
        public bool Lenient;   // building the database: explicit identity values need no IDENTITY_INSERT
        public HashSet<string> IdentityInsert = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    sealed class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string msg) : base(msg) { Number = number; }
    }

    enum ST { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Money, Float, Real, DateTime, NVarChar, Guid, Binary }

    sealed class ColMeta { public string Name; public ST T; public byte Prec = 18, Scale; public bool Max; public int Pad; }

    /// <summary>One statement's outcome: a result set (Cols != null) or a row count.</summary>
    sealed class Result { public List<ColMeta> Cols; public List<object[]> Rows; public long Count; public string Verb; public bool HasCount; }

    sealed class Engine
    {
        readonly SqliteConnection conn;
        readonly sqlite3 db;
        public readonly object Lock = new object();
        Schema schema;
        static readonly bool trace = Environment.GetEnvironmentVariable("SQLSTUB_TRACE") == "1";
        readonly Dictionary<string, List<Stmt>> cache = new Dictionary<string, List<Stmt>>();

        public Engine(string file)
        {
            conn = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            conn.Open();
            db = conn.Handle;
            Exec("PRAGMA journal_mode=WAL");
            Exec("PRAGMA synchronous=OFF");
            Register();
        }

        public void Close() { SqliteConnection.ClearAllPools(); conn.Close(); }

        // ------------------------------------------------------------ T-SQL functions SQLite lacks
        static object Arg(object[] a, int i) { return i < a.Length && a[i] != null && !(a[i] is DBNull) ? a[i] : null; }

        void Fn(string name, Func<object[], object> f) { conn.CreateFunction<object>(name, f, false); }

        void Register()
        {
            // Keeps whole milliseconds, where a SQL Server datetime rounds to steps of .000, .003
            // or .007 seconds.
            Fn("getdate", a => Fmt(DateTime.Now));
            Fn("getutcdate", a => Fmt(DateTime.UtcNow));
            Fn("newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
            Fn("tsql_datetime", a => { var d = ToDate(Arg(a, 0)); return d == null ? null : Fmt(d.Value); });
            Fn("year", a => (object)ToDate(Arg(a, 0))?.Year);
            Fn("month", a => (object)ToDate(Arg(a, 0))?.Month);
            Fn("day", a => (object)ToDate(Arg(a, 0))?.Day);
            Fn("len", a => { var v = Arg(a, 0); return v == null ? null : (object)(long)Str(v).TrimEnd(' ').Length; });
            // Every value that is neither text nor binary counts as 8 bytes, and text as 2 bytes
            // per character. SQL Server goes by the column type instead (4 for int, 1 per
            // character for varchar).
            Fn("datalength", a => { var v = Arg(a, 0); return v == null ? null : v is byte[] b ? b.Length : v is string s ? (object)(long)(s.Length * 2) : 8L; });
            Fn("charindex", a =>
            {
                var n = Arg(a, 0); var h = Arg(a, 1); if (n == null || h == null) return null;
                int start = a.Length > 2 && Arg(a, 2) != null ? Math.Max(0, Convert.ToInt32(Arg(a, 2)) - 1) : 0;
                string hs = Str(h); if (start > hs.Length) return 0L;
                // The search always ignores case here, where SQL Server follows the collation of
                // its arguments.
                return (long)(hs.IndexOf(Str(n), start, StringComparison.OrdinalIgnoreCase) + 1);
            });
            // A negative length gives an empty string here, and the same holds in tsql_right. SQL
            // Server raises an error for it.
            Fn("tsql_left", a => { var s = Arg(a, 0); if (s == null || Arg(a, 1) == null) return null; string t = Str(s); int n = Math.Max(0, Convert.ToInt32(Arg(a, 1))); return t.Length <= n ? t : t.Substring(0, n); });
            Fn("tsql_right", a => { var s = Arg(a, 0); if (s == null || Arg(a, 1) == null) return null; string t = Str(s); int n = Math.Max(0, Convert.ToInt32(Arg(a, 1))); return t.Length <= n ? t : t.Substring(t.Length - n); });
            Fn("datediff", a =>
            {
                var x = ToDate(Arg(a, 1)); var y = ToDate(Arg(a, 2)); if (x == null || y == null || Arg(a, 0) == null) return null;
                DateTime p = x.Value, q = y.Value;
                // Units not listed below, dayofyear and weekday among them, count milliseconds
                // here. SQL Server counts days for those two and rejects an unknown unit.
                switch (Unit(Arg(a, 0)))
                {
                    case "year": return (long)(q.Year - p.Year);
                    case "quarter": return (long)((q.Year - p.Year) * 4 + (q.Month - 1) / 3 - (p.Month - 1) / 3);
                    case "month": return (long)((q.Year - p.Year) * 12 + q.Month - p.Month);
                    case "week": return (long)((q.Date.AddDays(-(int)q.DayOfWeek) - p.Date.AddDays(-(int)p.DayOfWeek)).Days / 7);
                    case "day": return (long)(q.Date - p.Date).Days;
                    case "hour": return (long)((Trunc(q, TimeSpan.TicksPerHour) - Trunc(p, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour);
                    case "minute": return (long)((Trunc(q, TimeSpan.TicksPerMinute) - Trunc(p, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute);
                    case "second": return (long)((Trunc(q, TimeSpan.TicksPerSecond) - Trunc(p, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond);
                    default: return (long)((Trunc(q, TimeSpan.TicksPerMillisecond) - Trunc(p, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond);
                }
            });
            Fn("dateadd", a =>
            {
                var d = ToDate(Arg(a, 2)); if (d == null || Arg(a, 1) == null || Arg(a, 0) == null) return null;
                double n = Convert.ToDouble(Arg(a, 1), CultureInfo.InvariantCulture); DateTime v = d.Value;
                // As in datediff, dayofyear and weekday add milliseconds here, where SQL Server
                // adds days.
                switch (Unit(Arg(a, 0)))
                {
                    case "year": v = v.AddYears((int)n); break;
                    case "quarter": v = v.AddMonths(3 * (int)n); break;
                    case "month": v = v.AddMonths((int)n); break;
                    case "week": v = v.AddDays(7 * (int)n); break;
                    case "day": v = v.AddDays((int)n); break;
                    case "hour": v = v.AddHours((int)n); break;
                    case "minute": v = v.AddMinutes((int)n); break;
                    case "second": v = v.AddSeconds((int)n); break;
                    default: v = v.AddMilliseconds((int)n); break;
                }
                return Fmt(v);
            });
            Fn("datepart", a =>
            {
                var d = ToDate(Arg(a, 1)); if (d == null || Arg(a, 0) == null) return null; var v = d.Value;
                switch (Unit(Arg(a, 0)))
                {
                    case "year": return (long)v.Year; case "quarter": return (long)((v.Month - 1) / 3 + 1); case "month": return (long)v.Month;
                    // Week and weekday always take Sunday as the first day of the week, where SQL
                    // Server follows SET DATEFIRST.
                    case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(v, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    case "day": return (long)v.Day; case "hour": return (long)v.Hour; case "minute": return (long)v.Minute; case "second": return (long)v.Second;
                    case "weekday": return (long)v.DayOfWeek + 1; case "dayofyear": return (long)v.DayOfYear;
                    default: return (long)v.Millisecond;
                }
            });
        }

        static long Trunc(DateTime d, long unit) { return d.Ticks / unit * unit; }

        static string Unit(object u)
        {
            switch (Str(u).ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "wk": case "ww": case "week": return "week";
                case "dd": case "d": case "day": return "day";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dw": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                // An unknown unit name falls back to milliseconds instead of raising an error as
                // SQL Server does.
                default: return "millisecond";
            }
        }

        public static string Fmt(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }

        static string Str(object v)
        {
            if (v is double dd) return dd.ToString(CultureInfo.InvariantCulture);
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static DateTime? ToDate(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is DateTime dt) return dt;
            if (v is string s)
            {
                s = s.Trim();
                string n = Translator.NormalizeDate(s) ?? s;
                DateTime r;
                if (DateTime.TryParseExact(n, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out r)) return r;
                if (DateTime.TryParse(n, CultureInfo.InvariantCulture, DateTimeStyles.None, out r)) return r;
                return null;
            }
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
            return null;
        }

        // ------------------------------------------------------------ schema
        Schema GetSchema()
        {
            if (schema != null) return schema;
            var s = new Schema();
            var names = new List<Tuple<string, string, string>>();
            foreach (var r in Query("SELECT name, type, sql FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%'"))
                names.Add(Tuple.Create((string)r[0], (string)r[1], r[2] as string ?? ""));
            foreach (var n in names)
            {
                var t = new TableInfo { Name = n.Item1, IsView = n.Item2 == "view" };
                foreach (var r in Query("PRAGMA table_info(\"" + n.Item1.Replace("\"", "\"\"") + "\")"))
                {
                    var c = new ColInfo { Name = (string)r[1], Decl = r[2] as string, BaseTable = t.IsView ? null : t.Name };
                    t.Cols.Add(c);
                    if (!t.IsView && Convert.ToInt64(r[5]) == 1 && n.Item3.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0) t.IdentityCol = c.Name;
                    if (t.IdentityCol == c.Name && n.Item3.Contains("/*bigint*/")) c.Decl = "bigint";  // a bigint identity is stored as INTEGER (the rowid)
                }
                if (t.IsView)
                {
                    // computed view columns have no declared type: take the one their expression gives
                    int a = n.Item3.IndexOf(" AS ", StringComparison.OrdinalIgnoreCase);
                    var hints = a < 0 ? null : Translator.Translate(Translator.Lex(n.Item3.Substring(a + 4)), s, p => null).Hints;
                    foreach (var c in t.Cols)
                        if (string.IsNullOrEmpty(c.Decl) && hints != null && hints.TryGetValue(c.Name, out var hint)) c.Decl = hint;
                    sqlite3_stmt st;
                    if (raw.sqlite3_prepare_v2(db, "SELECT * FROM \"" + n.Item1.Replace("\"", "\"\"") + "\"", out st) == raw.SQLITE_OK)
                    {
                        for (int i = 0; i < raw.sqlite3_column_count(st) && i < t.Cols.Count; i++)
                            t.Cols[i].BaseTable = raw.sqlite3_column_table_name(st, i).utf8_to_string();
                        raw.sqlite3_finalize(st);
                    }
                }
                s.Tables[t.Name] = t;
            }
            return schema = s;
        }

        List<object[]> Query(string sql)
        {
            var res = new List<object[]>();
            sqlite3_stmt st;
            if (raw.sqlite3_prepare_v2(db, sql, out st) != raw.SQLITE_OK) throw new SqlError(50000, raw.sqlite3_errmsg(db).utf8_to_string());
            try { while (raw.sqlite3_step(st) == raw.SQLITE_ROW) res.Add(Row(st, raw.sqlite3_column_count(st))); }
            finally { raw.sqlite3_finalize(st); }
            return res;
        }

        static object[] Row(sqlite3_stmt st, int n)
        {
            var row = new object[n];
            for (int i = 0; i < n; i++)
            {
                switch (raw.sqlite3_column_type(st, i))
                {
                    case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                    case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                    case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                    case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                    default: row[i] = null; break;
                }
            }
            return row;
        }

        // ------------------------------------------------------------ building the database
        public void Build(string folder)
        {
            var session = new Session { Lenient = true, NoCount = true };
            lock (Lock)
            {
                Exec("BEGIN");
                foreach (var f in Directory.GetFiles(folder, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
                {
                    string text;
                    using (var r = new StreamReader(f, Encoding.UTF8, true)) text = r.ReadToEnd();
                    foreach (var batch in Translator.SplitGo(text))
                    {
                        try { Run(batch, null, session, res => { }); }
                        catch (SqlError e) { Console.Error.WriteLine(Path.GetFileName(f) + ": " + e.Message); }
                    }
                }
                Exec("COMMIT");
            }
        }

        void Exec(string sql)
        {
            if (raw.sqlite3_exec(db, sql) != raw.SQLITE_OK) throw new SqlError(50000, raw.sqlite3_errmsg(db).utf8_to_string() + " in: " + sql);
        }

        // ------------------------------------------------------------ running a batch
        /// <summary>Runs a T-SQL batch; emit gets each statement's result. The caller holds Lock.</summary>
        public void Run(string tsql, Dictionary<string, Param> pars, Session s, Action<Result> emit)
        {
            string key = tsql + "\u0001" + (pars == null ? "" : string.Join(",", pars.Select(p => p.Key + (p.Value.IsText ? "t" : p.Value.Value == null ? "n" : "d"))));
            Func<string, bool?> kind = p => pars != null && pars.TryGetValue(p, out var v) && (v.IsText || v.Value != null) ? v.IsText : (bool?)null;
            List<Stmt> list;
            bool cached = cache.TryGetValue(key, out list);
            var parts = cached ? null : Translator.Split(Translator.Lex(tsql));
            var built = new List<Stmt>();
            bool ddl = false;
            for (int i = 0; i < (cached ? list.Count : parts.Count); i++)
            {
                var st = cached ? list[i] : Translator.Translate(parts[i], GetSchema(), kind);
                built.Add(st);
                switch (st.Kind)
                {
                    case StmtKind.NoCount: s.NoCount = st.Flag; continue;
                    case StmtKind.Noop: continue;
                    case StmtKind.IdentityInsert: if (st.Flag) s.IdentityInsert.Add(st.Target); else s.IdentityInsert.Remove(st.Target); continue;
                    case StmtKind.Error: Log(st, st.Sql); throw new SqlError(102, st.Sql);
                    case StmtKind.AddDefault: AddDefault(st); schema = null; cache.Clear(); ddl = true; continue;
                }
                if (trace) Console.Error.WriteLine("T-SQL:  " + st.Original + "\nSQLite: " + st.Sql);
                if (st.InsertsIdentity && !s.Lenient && !s.IdentityInsert.Contains(st.Target ?? ""))
                    throw new SqlError(544, "Cannot insert explicit value for identity column in table '" + st.Target + "' when IDENTITY_INSERT is set to OFF.");
                if (st.Verb == "CREATE" || st.Verb == "DROP" || st.Verb == "ALTER") { ddl = true; cache.Clear(); }
                try { emit(Step(st, pars, s)); }
                finally { if (ddl) schema = null; }
            }
            if (!cached && !ddl)
            {
                if (cache.Count > 5000) cache.Clear();
                cache[key] = built;
            }
        }

        /// <summary>ALTER TABLE t ADD DEFAULT x FOR c: SQLite cannot alter a column, so the table is rebuilt.</summary>
        void AddDefault(Stmt st)
        {
            string t = GetSchema().Get(st.Target)?.Name ?? throw new SqlError(4902, "Cannot find the object \"" + st.Target + "\".");
            string q = "'" + t.Replace("'", "''") + "'";
            string sql = (string)Query("SELECT sql FROM sqlite_master WHERE type='table' AND name=" + q)[0][0];
            var idx = Query("SELECT sql FROM sqlite_master WHERE type='index' AND sql IS NOT NULL AND tbl_name=" + q).Select(r => (string)r[0]).ToList();
            var ts = Translator.Lex(sql);
            int open = ts.FindIndex(x => x.IsOp("("));
            var items = Translator.SplitTop(ts, open + 1, Translator.Match(ts, open));
            var cols = items.Select(it => Translator.Emit(it) + (it[0].IsName && it[0].T.Equals(st.Column, StringComparison.OrdinalIgnoreCase) ? " " + st.Sql : ""));
            string tmp = "\"__stub_rebuild\"", name = "\"" + t.Replace("\"", "\"\"") + "\"";
            Exec("PRAGMA legacy_alter_table=ON");
            try
            {
                Exec("CREATE TABLE " + tmp + " (" + string.Join(", ", cols) + ")");
                Exec("INSERT INTO " + tmp + " SELECT * FROM " + name);
                Exec("DROP TABLE " + name);
                Exec("ALTER TABLE " + tmp + " RENAME TO " + name);
                foreach (var i in idx) Exec(i);
            }
            finally { Exec("PRAGMA legacy_alter_table=OFF"); }
        }

        static void Log(Stmt st, string msg)
        {
            Console.Error.WriteLine("SQL error: " + msg + "\n  T-SQL:  " + st.Original + "\n  SQLite: " + st.Sql);
        }

        Result Step(Stmt st, Dictionary<string, Param> pars, Session s)
        {
            var res = new Result { Verb = st.Verb };
            string sql = st.Sql;
            while (!string.IsNullOrWhiteSpace(sql))
            {
                sqlite3_stmt h; string tail;
                if (raw.sqlite3_prepare_v2(db, sql, out h, out tail) != raw.SQLITE_OK) { var m = raw.sqlite3_errmsg(db).utf8_to_string(); Log(st, m); throw Error(m); }
                sql = tail;
                if (h == null || h.IsInvalid) continue;
                try
                {
                    int np = raw.sqlite3_bind_parameter_count(h);
                    for (int i = 1; i <= np; i++)
                    {
                        string name = raw.sqlite3_bind_parameter_name(h, i).utf8_to_string();
                        object v;
                        if (name.Equals("@__identity", StringComparison.OrdinalIgnoreCase)) v = s.LastIdentity;
                        else if (name.Equals("@__rowcount", StringComparison.OrdinalIgnoreCase)) v = s.RowCount;
                        else if (pars != null && pars.TryGetValue(name, out var p)) v = p.Value;
                        else throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                        Bind(h, i, v);
                    }
                    int n = raw.sqlite3_column_count(h);
                    var rows = new List<object[]>();
                    int rc;
                    while ((rc = raw.sqlite3_step(h)) == raw.SQLITE_ROW) rows.Add(Row(h, n));
                    if (rc != raw.SQLITE_DONE) { var m = raw.sqlite3_errmsg(db).utf8_to_string(); Log(st, m); throw Error(m); }
                    if (n > 0)
                    {
                        res.Cols = Meta(h, n, rows, st, GetSchema());
                        res.Rows = rows; res.Count = rows.Count; res.HasCount = true;
                    }
                    else if (st.Verb == "INSERT" || st.Verb == "UPDATE" || st.Verb == "DELETE")
                    {
                        res.Count = raw.sqlite3_changes(db); res.HasCount = true;
                        if (st.Verb == "INSERT" && res.Count > 0)
                            s.LastIdentity = st.Target != null && GetSchema().Get(st.Target)?.IdentityCol != null ? (object)raw.sqlite3_last_insert_rowid(db) : null;
                    }
                }
                finally { raw.sqlite3_finalize(h); }
            }
            if (res.HasCount) s.RowCount = res.Count;
            return res;
        }

        static SqlError Error(string m)
        {
            if (m.StartsWith("no such table:")) return new SqlError(208, "Invalid object name '" + m.Substring(14).Trim() + "'.");
            if (m.StartsWith("no such column:")) return new SqlError(207, "Invalid column name '" + m.Substring(15).Trim() + "'.");
            if (m.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of UNIQUE KEY constraint. " + m);
            if (m.StartsWith("NOT NULL constraint failed")) return new SqlError(515, "Cannot insert the value NULL into column '" + m.Substring(m.LastIndexOf('.') + 1) + "'; column does not allow nulls. " + m);
            if (m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax: " + m);
            return new SqlError(50000, m);
        }

        static void Bind(sqlite3_stmt h, int i, object v)
        {
            switch (v)
            {
                case null: raw.sqlite3_bind_null(h, i); break;
                case long l: raw.sqlite3_bind_int64(h, i, l); break;
                case int n: raw.sqlite3_bind_int64(h, i, n); break;
                case double d: raw.sqlite3_bind_double(h, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(h, i, b); break;
                default: raw.sqlite3_bind_text(h, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
            }
        }

        // ------------------------------------------------------------ result column types
        static List<ColMeta> Meta(sqlite3_stmt h, int n, List<object[]> rows, Stmt st, Schema schema)
        {
            var cols = new List<ColMeta>();
            // Columns of derived tables have no declared type in SQLite: take it from the tables the statement names.
            var named = schema.Tables.Keys.Where(k => System.Text.RegularExpressions.Regex.IsMatch(st.Original ?? "", @"\b" + System.Text.RegularExpressions.Regex.Escape(k) + @"\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase)).ToList();
            for (int i = 0; i < n; i++)
            {
                string name = raw.sqlite3_column_name(h, i).utf8_to_string() ?? "";
                string decl = raw.sqlite3_column_decltype(h, i).utf8_to_string();
                string hint;
                if (decl == null && st.Hints.TryGetValue(name, out hint)) decl = hint;
                if (decl == "INTEGER") decl = schema.Get(raw.sqlite3_column_table_name(h, i).utf8_to_string())?.Col(raw.sqlite3_column_origin_name(h, i).utf8_to_string() ?? "")?.Decl ?? decl;
                if (decl == null) decl = schema.FindColumn(name, named)?.Decl;
                if (name.StartsWith("__e")) name = "";
                var m = FromDecl(decl) ?? FromValues(rows, i);
                m.Name = name;
                if (m.T == ST.Int && rows.Any(r => r[i] is long l && (l > int.MaxValue || l < int.MinValue))) m.T = ST.BigInt;
                if (m.T == ST.NVarChar && !m.Max && rows.Any(r => r[i] != null && Str(r[i]).Length > 4000)) m.Max = true;
                if (m.T == ST.Binary && !m.Max && rows.Any(r => r[i] is byte[] b && b.Length > 8000)) m.Max = true;
                cols.Add(m);
            }
            return cols;
        }

        static ColMeta FromDecl(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string d = decl.ToLowerInvariant().Trim();
            int p = d.IndexOf('(');
            string b = (p < 0 ? d : d.Substring(0, p)).Trim();
            string[] args = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            switch (b)
            {
                case "int": case "integer": return new ColMeta { T = ST.Int };
                case "bigint": return new ColMeta { T = ST.BigInt };
                case "smallint": return new ColMeta { T = ST.SmallInt };
                case "tinyint": return new ColMeta { T = ST.TinyInt };
                case "bit": case "boolean": return new ColMeta { T = ST.Bit };
                case "decimal": case "numeric": case "dec":
                    {
                        byte pr = 18, sc = 0;
                        if (args.Length > 0) byte.TryParse(args[0].Trim(), out pr);
                        if (args.Length > 1) byte.TryParse(args[1].Trim(), out sc);
                        return new ColMeta { T = ST.Decimal, Prec = (byte)Math.Min(38, Math.Max(1, (int)pr)), Scale = sc };
                    }
                case "money": case "smallmoney": return new ColMeta { T = ST.Money, Prec = 19, Scale = 4 };
                case "float": case "double": return new ColMeta { T = ST.Float };
                case "real": return new ColMeta { T = ST.Real };
                // datetimeoffset is read as a plain DateTime without its offset, unlike SQL
                // Server.
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": return new ColMeta { T = ST.DateTime };
                case "uniqueidentifier": return new ColMeta { T = ST.Guid };
                case "image": case "varbinary": case "binary": case "timestamp": case "rowversion": case "blob": return new ColMeta { T = ST.Binary, Max = b == "image" || b == "blob" };
            }
            int n;
            if ((b == "char" || b == "nchar") && args.Length == 1 && int.TryParse(args[0].Trim(), out n)) return new ColMeta { T = ST.NVarChar, Pad = n };
            // time columns come back as text here, not as a time of day as SQL Server gives them.
            if (b.Contains("char") || b.Contains("text") || b == "xml" || b == "sysname" || b == "time")
                return new ColMeta { T = ST.NVarChar, Max = b.Contains("text") || b == "xml" };
            return null;
        }

        static ColMeta FromValues(List<object[]> rows, int i)
        {
            bool txt = false, real = false, blob = false;
            foreach (var r in rows)
            {
                if (r[i] is string) txt = true; else if (r[i] is double) real = true; else if (r[i] is byte[]) blob = true;
            }
            if (txt) return new ColMeta { T = ST.NVarChar };
            if (blob) return new ColMeta { T = ST.Binary };
            if (real) return new ColMeta { T = ST.Float };
            return new ColMeta { T = ST.Int };
        }

        /// <summary>A stored SQLite value as the .NET value of the column's SQL Server type (null for NULL).</summary>
        public static object Convert2(object v, ColMeta m)
        {
            if (v == null) return null;
            try
            {
                switch (m.T)
                {
                    case ST.Int: case ST.BigInt: case ST.SmallInt: case ST.TinyInt:
                        if (v is long) return v;
                        if (v is double d) return (long)d;
                        if (v is string s1) { long l; if (long.TryParse(s1.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l; return (long)decimal.Parse(s1, CultureInfo.InvariantCulture); }
                        return null;
                    case ST.Bit:
                        if (v is string s2) return s2.Trim() == "1" || s2.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                        return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
                    case ST.Decimal: case ST.Money:
                        {
                            decimal x = v is string s3 ? decimal.Parse(s3.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                            return Math.Round(x, m.Scale, MidpointRounding.AwayFromZero);
                        }
                    case ST.Float: return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                    case ST.Real: return Convert.ToSingle(v, CultureInfo.InvariantCulture);
                    case ST.DateTime: return ToDate(v);
                    case ST.Guid: return v is byte[] g && g.Length == 16 ? new Guid(g) : Guid.Parse(Str(v));
                    case ST.Binary: return v is byte[] ? v : Encoding.UTF8.GetBytes(Str(v));
                    default: return m.Pad > 0 ? Str(v).PadRight(m.Pad) : Str(v);
                }
            }
            catch (Exception) { return null; }
        }
    }

    /// <summary>A parameter as the client sent it, in the form SQLite binds.</summary>
    sealed class Param { public object Value; public bool IsText; public bool Default; }
}
