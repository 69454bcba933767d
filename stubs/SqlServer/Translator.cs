// Stand-in for SQL Server (TDS over SQLite) for this project's tests and local runs.
// Rewrites the T-SQL this project sends (and the T-SQL of its Database/*.sql scripts) into SQLite SQL.
// It is a small tokenizer-based rewriter, not a parser: it knows only the constructs the project uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStub
{
    enum TK { Word, QName, Str, Num, Param, Op }

    sealed class Tok
    {
        public TK K;
        public string T;
        public Tok(TK k, string t) { K = k; T = t; }
        public bool Is(string w) { return K == TK.Word && string.Equals(T, w, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string o) { return K == TK.Op && T == o; }
        public bool IsName { get { return K == TK.Word || K == TK.QName; } }
        public override string ToString() { return T; }
    }

    enum StmtKind { Sql, NoCount, Noop, IdentityInsert, AddDefault, Error }

    /// <summary>One translated statement.</summary>
    sealed class Stmt
    {
        public StmtKind Kind = StmtKind.Sql;
        public string Verb = "";            // SELECT, INSERT, UPDATE, DELETE, CREATE ...
        public string Sql;                  // SQLite text
        public string Original;             // T-SQL text
        public string Target;               // table of INSERT/UPDATE/DELETE
        public string Column;               // ALTER TABLE ... ADD DEFAULT ... FOR column
        public bool Flag;                   // SET NOCOUNT / IDENTITY_INSERT value
        public bool InsertsIdentity;        // INSERT names the identity column
        public Dictionary<string, string> Hints = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    static class Translator
    {
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "select","from","where","and","or","not","on","when","then","else","end","as","like","in","between","is",
            "set","values","order","group","by","having","join","inner","left","right","outer","cross","union","all",
            "distinct","top","case","null","exists","into","insert","update","delete","asc","desc","with","limit","escape" };
        static readonly HashSet<string> SqliteReserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "limit","offset","notnull","glob","regexp","autoincrement","indexed","nothing","returning","window","isnull" };
        static readonly HashSet<string> StringFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "substring","substr","replace","ltrim","rtrim","trim","upper","lower","tsql_left","tsql_right","newid","getdate","dateadd","char","nchar","space","replicate" };

        // ---------------------------------------------------------------- lexer
        public static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Tok(c == '\'' ? TK.Str : TK.QName, sb.ToString()));
                    continue;
                }
                if (c == '@')
                {
                    int st = i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    r.Add(new Tok(TK.Param, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                    else
                    {
                        while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                        if (i + 1 < n && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                        { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    }
                    r.Add(new Tok(TK.Num, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    r.Add(new Tok(TK.Word, s.Substring(st, i - st)));
                    continue;
                }
                if (i + 1 < n)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "!<" || two == "!>")
                    { r.Add(new Tok(TK.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two)); i += 2; continue; }
                }
                r.Add(new Tok(TK.Op, c.ToString()));
                i++;
            }
            return r;
        }

        public static string Emit(List<Tok> ts)
        {
            var sb = new StringBuilder();
            Tok prev = null;
            foreach (var t in ts)
            {
                if (prev != null && !t.IsOp(".") && !prev.IsOp(".")) sb.Append(' ');
                switch (t.K)
                {
                    case TK.Str: sb.Append('\'').Append(t.T.Replace("'", "''")).Append('\''); break;
                    case TK.QName: sb.Append('"').Append(t.T.Replace("\"", "\"\"")).Append('"'); break;
                    default: sb.Append(t.T); break;
                }
                prev = t;
            }
            return sb.ToString();
        }

        public static int Match(List<Tok> ts, int open)
        {
            int d = 0;
            for (int i = open; i < ts.Count; i++)
            {
                if (ts[i].IsOp("(")) d++;
                else if (ts[i].IsOp(")") && --d == 0) return i;
            }
            return ts.Count - 1;
        }

        // ---------------------------------------------------------------- statement splitting
        static readonly HashSet<string> StmtStarts = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "insert","update","delete","create","drop","alter","declare","exec","execute","print","use","truncate",
            "backup","dbcc","dump","if","commit","rollback","begin","select","set","grant" };

        public static List<List<Tok>> Split(List<Tok> ts)
        {
            var res = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            bool sawValues = false;
            foreach (var t in ts)
            {
                if (depth == 0 && t.IsOp(";")) { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); sawValues = false; continue; }
                // Without semicolons, statements are cut at the next statement keyword by these
                // checks, not by a T-SQL grammar, so unusual layouts can be split or joined where
                // SQL Server would not.
                if (depth == 0 && t.K == TK.Word && cur.Count > 0 && StmtStarts.Contains(t.T) && !HasBody(cur))
                {
                    var first = cur[0]; var prev = cur[cur.Count - 1];
                    bool start = true;
                    if (first.Is("set")) start = true;
                    else if (prev.Is("on") || prev.Is("for") || prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.Is("begin")) start = false;
                    else if (t.Is("select") && first.Is("insert") && !sawValues) start = false;
                    else if (t.Is("set") && first.Is("update")) start = false;
                    if (start) { res.Add(cur); cur = new List<Tok>(); sawValues = false; }
                }
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth--;
                if (depth == 0 && t.Is("values")) sawValues = true;
                cur.Add(t);
            }
            if (cur.Count > 0) res.Add(cur);
            return res;
        }

        static bool HasBody(List<Tok> cur)
        {
            return cur[0].Is("create") && cur.Count > 1 && (cur[1].Is("view") || cur[1].Is("proc") || cur[1].Is("procedure") || cur[1].Is("function") || cur[1].Is("trigger"));
        }

        /// <summary>Splits a script on lines that hold only GO.</summary>
        public static List<string> SplitGo(string script)
        {
            var parts = new List<string>();
            var sb = new StringBuilder();
            foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
            {
                // Only a line holding just GO or GO; separates batches; the repeat count of GO n
                // is not recognized, unlike sqlcmd.
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase) || line.Trim().Equals("GO;", StringComparison.OrdinalIgnoreCase))
                { if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString()); sb.Clear(); }
                else sb.Append(line).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString());
            return parts;
        }

        // ---------------------------------------------------------------- entry point
        public static Stmt Translate(List<Tok> ts, Schema schema, Func<string, bool?> paramIsText)
        {
            var st = new Stmt { Original = Emit(ts) };
            try { TranslateOne(ts, st, schema, paramIsText ?? (p => null)); }
            catch (Exception e) { st.Kind = StmtKind.Error; st.Sql = e.Message; }
            return st;
        }

        static void TranslateOne(List<Tok> ts, Stmt st, Schema schema, Func<string, bool?> paramIsText)
        {
            st.Verb = ts[0].T.ToUpperInvariant();
            switch (st.Verb)
            {
                case "SET":
                    if (ts.Count >= 3 && ts[1].Is("nocount")) { st.Kind = StmtKind.NoCount; st.Flag = ts[2].Is("on"); return; }
                    if (ts.Count >= 3 && ts[1].Is("identity_insert"))
                    {
                        StripDbo(ts);
                        st.Kind = StmtKind.IdentityInsert; st.Target = ts[2].T; st.Flag = ts[ts.Count - 1].Is("on"); return;
                    }
                    // Every other SET option, such as XACT_ABORT, DATEFORMAT or the ANSI settings,
                    // is accepted and ignored.
                    st.Kind = StmtKind.Noop; return;
                // USE does not change the database here.
                case "USE": case "PRINT": case "GRANT": st.Kind = StmtKind.Noop; return;
                case "BACKUP":
                    {
                        int to = ts.FindIndex(t => t.Is("disk"));
                        if (to < 0 || to + 2 >= ts.Count) break;
                        var expr = Dml(ts.GetRange(to + 2, ts.Count - to - 2), st, schema, paramIsText);
                        st.Sql = "VACUUM INTO " + Emit(expr); return;
                    }
                case "CREATE":
                    {
                        StripDbo(ts);
                        int k = 1;
                        while (k < ts.Count && (ts[k].Is("unique") || ts[k].Is("clustered") || ts[k].Is("nonclustered"))) k++;
                        if (ts[1].Is("table")) { st.Sql = CreateTable(ts, st, schema); return; }
                        if (ts[1].Is("view"))
                        {
                            int a = ts.FindIndex(t => t.Is("as"));
                            var body = Dml(ts.GetRange(a + 1, ts.Count - a - 1), new Stmt { Verb = "SELECT" }, schema, paramIsText);
                            st.Sql = "CREATE VIEW " + Emit(new List<Tok> { ts[2] }) + " AS " + Emit(body); return;
                        }
                        if (k < ts.Count && ts[k].Is("index")) { st.Sql = CreateIndex(ts); return; }
                        break;
                    }
                case "ALTER":
                    StripDbo(ts);
                    {
                        int df = ts.FindIndex(t => t.Is("default")), fr = ts.FindLastIndex(t => t.Is("for"));
                        if (ts.Count > 4 && ts[1].Is("table") && ts[3].Is("add") && df > 0 && fr > df)
                        {
                            var cd = ColumnDef(new List<Tok> { new Tok(TK.QName, "x"), new Tok(TK.Word, "int") }.Concat(ts.GetRange(df, fr - df)).ToList(), null, out _, out _);
                            st.Kind = StmtKind.AddDefault; st.Target = ts[2].T; st.Column = ts[fr + 1].T;
                            st.Sql = Emit(cd.GetRange(2, cd.Count - 2)); return;
                        }
                    }
                    if (ts.Count > 4 && ts[1].Is("table") && ts[3].Is("add") && !ts[4].Is("constraint") && !ts[4].Is("primary") && !ts[4].Is("foreign"))
                    { var cols = ColumnDef(ts.GetRange(4, ts.Count - 4), null, out _, out _); st.Sql = "ALTER TABLE " + Emit(new List<Tok> { ts[2] }) + " ADD COLUMN " + Emit(cols); return; }
                    break;
                case "DROP":
                    StripDbo(ts); st.Sql = Emit(ts); return;
                case "SELECT": case "INSERT": case "UPDATE": case "DELETE":
                    st.Sql = Emit(Dml(ts, st, schema, paramIsText)); return;
            }
            // Statements not handled above, including DECLARE, EXEC, IF, BEGIN TRAN, COMMIT,
            // ROLLBACK and TRUNCATE, become an error statement instead of running.
            if (st.Sql == null) { st.Kind = StmtKind.Error; st.Sql = "The SQLite stand-in does not support this statement: " + st.Original; }
        }

        static void StripDbo(List<Tok> ts)
        {
            for (int i = ts.Count - 2; i >= 0; i--)
                if (ts[i].IsName && ts[i + 1].IsOp(".") && ts[i].T.Equals("dbo", StringComparison.OrdinalIgnoreCase)) ts.RemoveRange(i, 2);
        }

        // ---------------------------------------------------------------- DDL
        static string CreateTable(List<Tok> ts, Stmt st, Schema schema)
        {
            string table = ts[2].T;
            int open = ts.FindIndex(3, t => t.IsOp("("));
            int close = Match(ts, open);
            var items = SplitTop(ts, open + 1, close);
            var outItems = new List<string>();
            string identity = null; long seed = 1;
            var pending = new List<List<Tok>>();
            foreach (var it in items)
            {
                int k = 0;
                if (it[0].Is("constraint")) k = 2;
                if (it[k].Is("primary") || it[k].Is("unique") || it[k].Is("foreign") || it[k].Is("check") || it[0].Is("constraint"))
                { pending.Add(it.GetRange(k, it.Count - k)); continue; }
                var col = ColumnDef(it, table, out bool isIdentity, out long sd);
                if (isIdentity) { identity = it[0].T; seed = sd; }
                outItems.Add(Emit(col));
            }
            foreach (var p in pending)
            {
                var q = p.Where(t => !t.Is("clustered") && !t.Is("nonclustered")).ToList();
                int w = q.FindIndex(t => t.Is("with") || t.Is("on"));
                if (w > 0 && !q[0].Is("foreign")) q = q.GetRange(0, w);
                // A table with an identity column drops any table-level PRIMARY KEY, because
                // ColumnDef makes the identity column itself the key; a key that SQL Server would
                // place on other columns is lost.
                if (q[0].Is("primary") && identity != null) continue;
                outItems.Add(Emit(Dml(q, new Stmt(), null, null)));
            }
            string sql = "CREATE TABLE " + Emit(new List<Tok> { ts[2] }) + " (" + string.Join(", ", outItems) + ")";
            if (identity != null && seed != 1)
                sql += "; INSERT INTO sqlite_sequence(name, seq) VALUES ('" + table.Replace("'", "''") + "', " + (seed - 1) + ")";
            return sql;
        }

        static List<Tok> ColumnDef(List<Tok> it, string table, out bool isIdentity, out long seed)
        {
            isIdentity = false; seed = 1;
            var o = new List<Tok> { it[0] };
            int i = 1;
            // type name, with (max) turned into a long type
            var typeToks = new List<Tok>();
            if (i < it.Count && it[i].IsName)
            {
                string tn = it[i].T.ToLowerInvariant(); i++;
                if (i < it.Count && it[i].IsOp("("))
                {
                    int m = Match(it, i);
                    bool max = it[i + 1].Is("max");
                    if (max) tn = tn.Contains("bin") ? "image" : "ntext";
                    else tn += "(" + string.Join(",", it.GetRange(i + 1, m - i - 1).Where(t => !t.IsOp(",")).Select(t => t.T)) + ")";
                    i = m + 1;
                }
                typeToks.Add(new Tok(TK.Word, tn));
            }
            bool text = typeToks.Count > 0 && (typeToks[0].T.Contains("char") || typeToks[0].T.Contains("text"));
            var rest = new List<Tok>();
            for (; i < it.Count; i++)
            {
                var t = it[i];
                if (t.Is("identity"))
                {
                    isIdentity = true;
                    if (i + 1 < it.Count && it[i + 1].IsOp("("))
                    {
                        int m = Match(it, i + 1);
                        // Only the seed is read; the increment in IDENTITY(seed, increment) is
                        // ignored, and AUTOINCREMENT always steps by 1.
                        if (m > i + 2) long.TryParse(it[i + 2].T, out seed);
                        i = m;
                    }
                    continue;
                }
                if (t.Is("collate")) { i++; continue; }
                if (t.Is("clustered") || t.Is("nonclustered") || t.Is("rowguidcol") || t.Is("sparse")) continue;
                if (t.Is("constraint")) { i++; continue; }
                if (t.Is("primary") && isIdentity) { i++; continue; }  // re-added below
                rest.Add(t);
            }
            if (isIdentity) { o.Add(new Tok(TK.Word, "INTEGER")); if (typeToks.Count > 0 && typeToks[0].T == "bigint") o.Add(new Tok(TK.Word, "/*bigint*/")); o.Add(new Tok(TK.Word, "PRIMARY")); o.Add(new Tok(TK.Word, "KEY")); o.Add(new Tok(TK.Word, "AUTOINCREMENT")); }
            else o.AddRange(typeToks);
            // defaults: getdate()/newid() become SQLite built-ins
            for (int k = 0; k < rest.Count; k++)
            {
                if (rest[k].Is("default"))
                {
                    int s = k + 1, e = s;
                    if (e < rest.Count && rest[e].IsOp("(")) e = Match(rest, e); else if (e < rest.Count && rest[e].IsOp("-")) e++;
                    var expr = rest.GetRange(s, e - s + 1);
                    string txt = Emit(Dml(expr, new Stmt(), null, null));
                    txt = Regex.Replace(txt, @"getdate\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", RegexOptions.IgnoreCase);
                    txt = Regex.Replace(txt, @"newid\s*\(\s*\)", "upper(hex(randomblob(4))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(2))||'-'||hex(randomblob(6)))", RegexOptions.IgnoreCase);
                    if (!txt.StartsWith("(")) txt = "(" + txt + ")";
                    rest.RemoveRange(s, e - s + 1);
                    rest.Insert(s, new Tok(TK.Op, txt));  // raw text
                }
            }
            o.AddRange(rest);
            // NOCASE folds only ASCII letters, so comparisons of other letters stay
            // case-sensitive, unlike the case-insensitive collation the TDS layer announces.
            if (text) { o.Add(new Tok(TK.Word, "COLLATE")); o.Add(new Tok(TK.Word, "NOCASE")); }
            return o;
        }

        static string CreateIndex(List<Tok> ts)
        {
            var q = ts.Where(t => !t.Is("clustered") && !t.Is("nonclustered")).ToList();
            int on = q.FindIndex(t => t.Is("on"));
            int open = q.FindIndex(on, t => t.IsOp("("));
            int close = Match(q, open);
            return Emit(q.GetRange(0, close + 1));
        }

        public static List<List<Tok>> SplitTop(List<Tok> ts, int from, int to)
        {
            var r = new List<List<Tok>>();
            var cur = new List<Tok>();
            int d = 0;
            for (int i = from; i < to; i++)
            {
                var t = ts[i];
                if (t.IsOp("(")) d++; else if (t.IsOp(")")) d--;
                if (d == 0 && t.IsOp(",")) { r.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(t);
            }
            if (cur.Count > 0) r.Add(cur);
            return r;
        }

        // ---------------------------------------------------------------- DML
        static readonly Regex IsoDate = new Regex(@"^(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?$");
        static readonly Regex UsDate = new Regex(@"^(\d{1,2})/(\d{1,2})/(\d{4})(?: +(\d{1,2}):(\d{2})(?::(\d{2}))? *([AaPp][Mm])?)?$");

        /// <summary>A date-looking string in the form SQLite compares correctly, or null.</summary>
        public static string NormalizeDate(string s)
        {
            if (s == null || s.Length < 8 || s.Length > 30 || !char.IsDigit(s[0])) return null;
            int y, mo, d, h = 0, mi = 0, se = 0, ms = 0;
            var m = IsoDate.Match(s);
            if (m.Success)
            {
                y = int.Parse(m.Groups[1].Value); mo = int.Parse(m.Groups[2].Value); d = int.Parse(m.Groups[3].Value);
                if (m.Groups[4].Success) { h = int.Parse(m.Groups[4].Value); mi = int.Parse(m.Groups[5].Value); }
                if (m.Groups[6].Success) se = int.Parse(m.Groups[6].Value);
                if (m.Groups[7].Success) ms = int.Parse((m.Groups[7].Value + "00").Substring(0, 3));
            }
            else if ((m = UsDate.Match(s)).Success)
            {
                // Slash dates are always read month first, as under us_english, whatever the
                // session's language or DATEFORMAT.
                mo = int.Parse(m.Groups[1].Value); d = int.Parse(m.Groups[2].Value); y = int.Parse(m.Groups[3].Value);
                if (m.Groups[4].Success) { h = int.Parse(m.Groups[4].Value); mi = int.Parse(m.Groups[5].Value); }
                if (m.Groups[6].Success) se = int.Parse(m.Groups[6].Value);
                if (m.Groups[7].Success) { bool pm = char.ToUpperInvariant(m.Groups[7].Value[0]) == 'P'; if (h == 12) h = 0; if (pm) h += 12; }
            }
            else return null;
            // An impossible date such as 2023-02-30 is left as an ordinary string rather than
            // rejected.
            if (y < 1 || mo < 1 || mo > 12 || d < 1 || d > DateTime.DaysInMonth(y, mo) || h > 23 || mi > 59 || se > 59) return null;
            return new DateTime(y, mo, d, h, mi, se, ms).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        static List<Tok> Dml(List<Tok> input, Stmt st, Schema schema, Func<string, bool?> paramIsText)
        {
            var ts = new List<Tok>(input);
            StripDbo(ts);
            // table hints: WITH (NOLOCK) and (NOLOCK)
            for (int i = ts.Count - 1; i >= 0; i--)
            {
                // Lock and isolation hints are removed and have no effect here.
                if (ts[i].IsOp("(") && i + 2 < ts.Count && ts[i + 2].IsOp(")") && (ts[i + 1].Is("nolock") || ts[i + 1].Is("readpast") || ts[i + 1].Is("rowlock") || ts[i + 1].Is("updlock") || ts[i + 1].Is("holdlock") || ts[i + 1].Is("readuncommitted")))
                {
                    int from = i > 0 && ts[i - 1].Is("with") ? i - 1 : i;
                    ts.RemoveRange(from, i + 3 - from);
                    i = from;
                }
            }
            // functions, identities, strings
            for (int i = 0; i < ts.Count; i++)
            {
                var t = ts[i];
                bool call = i + 1 < ts.Count && ts[i + 1].IsOp("(");
                if (t.K == TK.Str) { var nd = NormalizeDate(t.T); if (nd != null) ts[i] = new Tok(TK.Str, nd); continue; }
                if (t.K == TK.Param)
                {
                    if (t.T.Equals("@@identity", StringComparison.OrdinalIgnoreCase)) { ts[i] = new Tok(TK.Param, "@__identity"); st.Hints["@__identity"] = "numeric(38,0)"; }
                    else if (t.T.Equals("@@rowcount", StringComparison.OrdinalIgnoreCase)) ts[i] = new Tok(TK.Param, "@__rowcount");
                    continue;
                }
                if (t.K != TK.Word || !call) continue;
                string u = t.T.ToLowerInvariant();
                // SCOPE_IDENTITY() and @@IDENTITY both become @__identity, so the difference SQL
                // Server makes between them, as with triggers that insert, does not exist here.
                if (u == "scope_identity" && i + 2 < ts.Count) { ts.RemoveRange(i, 3); ts.Insert(i, new Tok(TK.Param, "@__identity")); st.Hints["@__identity"] = "numeric(38,0)"; }
                else if (u == "isnull") ts[i] = new Tok(TK.Word, "ifnull");
                else if (u == "left" || u == "right") ts[i] = new Tok(TK.Word, "tsql_" + u);
                else if (u == "getdate" || u == "getutcdate" || u == "sysdatetime")
                {
                    ts[i] = new Tok(TK.Word, u == "getutcdate" ? "getutcdate" : "getdate");
                    // getdate()-1 / getdate()+n: days
                    if (i + 4 < ts.Count && (ts[i + 3].IsOp("-") || ts[i + 3].IsOp("+")) && ts[i + 4].K == TK.Num)
                    {
                        string sign = ts[i + 3].T == "-" ? "-" : "";
                        var rep = Lex("dateadd('day', " + sign + ts[i + 4].T + ", " + ts[i].T + "())");
                        ts.RemoveRange(i, 5); ts.InsertRange(i, rep); i += rep.Count - 1;
                    }
                }
                else if ((u == "datediff" || u == "dateadd" || u == "datepart" || u == "datename") && i + 2 < ts.Count && ts[i + 2].K == TK.Word)
                    ts[i + 2] = new Tok(TK.Str, ts[i + 2].T.ToLowerInvariant());
                else if (u == "convert")
                {
                    int m = Match(ts, i + 1);
                    var args = SplitTop(ts, i + 2, m);
                    var rep = new List<Tok> { new Tok(TK.Word, "CAST"), new Tok(TK.Op, "(") };
                    rep.AddRange(args[1]); rep.Add(new Tok(TK.Word, "AS")); rep.AddRange(args[0]); rep.Add(new Tok(TK.Op, ")"));
                    // A third CONVERT argument, the style, is dropped, so style-driven date and
                    // number formats are not applied.
                    ts.RemoveRange(i, m - i + 1); ts.InsertRange(i, rep); i--;
                }
                else if (u == "cast")
                {
                    int m = Match(ts, i + 1);
                    int a = -1; int d = 0;
                    for (int k = i + 2; k < m; k++) { if (ts[k].IsOp("(")) d++; else if (ts[k].IsOp(")")) d--; else if (d == 0 && ts[k].Is("as")) a = k; }
                    if (a < 0) continue;
                    string ty = ts[a + 1].T.ToLowerInvariant();
                    if (a + 4 <= m && ts[a + 2].IsOp("(") && ts[a + 3].Is("max")) ts.RemoveRange(a + 2, 3);
                    if ((ty == "datetime" || ty == "smalldatetime") && a == i + 3 && ts[i + 2].K == TK.Num && ts[i + 2].T.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        ulong v = ulong.Parse(ts[i + 2].T.Substring(2), NumberStyles.HexNumber);
                        var dt = ty == "datetime" ? new DateTime(1900, 1, 1).AddDays((int)(v >> 32)).AddMilliseconds(Math.Round((uint)v * 10 / 3.0))
                                                  : new DateTime(1900, 1, 1).AddDays((ushort)(v >> 16)).AddMinutes((ushort)v);
                        ts.RemoveRange(i, Match(ts, i + 1) - i + 1);
                        ts.Insert(i, new Tok(TK.Str, dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)));
                    }
                    else if (ty.Contains("date") || ty == "time")
                    { ts.RemoveRange(a, Match(ts, i + 1) - a); ts[i] = new Tok(TK.Word, "tsql_datetime"); }
                    else if (ty == "bit") ts[a + 1] = new Tok(TK.Word, "integer");
                }
            }
            if (st.Verb == "DELETE" && ts.Count > 1 && !ts[1].Is("from")) ts.Insert(1, new Tok(TK.Word, "FROM"));
            if (st.Verb == "INSERT" && ts.Count > 1 && !ts[1].Is("into")) ts.Insert(1, new Tok(TK.Word, "INTO"));
            if (schema != null && (st.Verb == "INSERT" || st.Verb == "UPDATE" || st.Verb == "DELETE")) Target(ts, st, schema);
            Top(ts);
            var tables = new List<string>();
            for (int i = 0; i + 1 < ts.Count; i++)
                if ((ts[i].Is("from") || ts[i].Is("join") || ts[i].Is("update") || ts[i].Is("into")) && ts[i + 1].IsName) tables.Add(ts[i + 1].T);
            SelectLists(ts, st, schema, tables, paramIsText);
            Concat(ts, 0, ts.Count, schema, tables, paramIsText);
            for (int i = 0; i < ts.Count; i++)
                if (ts[i].K == TK.Word && SqliteReserved.Contains(ts[i].T) && !(i + 1 < ts.Count && ts[i + 1].IsOp("(")) && !ts[i].T.Equals("LIMIT", StringComparison.Ordinal))
                    ts[i] = new Tok(TK.QName, ts[i].T);
            Snapshot(ts, st);
            return ts;
        }

        /// <summary>SQL Server works out an UPDATE from the rows as they were before it, while SQLite's subqueries
        /// see the rows the UPDATE has already changed: subqueries on the updated table read a copy taken first.</summary>
        static void Snapshot(List<Tok> ts, Stmt st)
        {
            if (st.Verb != "UPDATE" || st.Target == null) return;
            bool copy = false;
            for (int i = 0, depth = 0; i + 1 < ts.Count; i++)
            {
                if (ts[i].IsOp("(")) depth++;
                else if (ts[i].IsOp(")")) depth--;
                else if (depth > 0 && ts[i].Is("from") && ts[i + 1].IsName && ts[i + 1].T.Equals(st.Target, StringComparison.OrdinalIgnoreCase))
                { ts[i + 1] = new Tok(TK.QName, "tsql_before"); copy = true; }
            }
            if (copy) ts.InsertRange(0, new List<Tok> { new Tok(TK.Word, "WITH"), new Tok(TK.QName, "tsql_before"), new Tok(TK.Word, "AS"),
                new Tok(TK.Word, "MATERIALIZED"), new Tok(TK.Op, "("), new Tok(TK.Word, "SELECT"), new Tok(TK.Op, "*"), new Tok(TK.Word, "FROM"),
                new Tok(TK.QName, st.Target), new Tok(TK.Op, ")") });
        }

        /// <summary>INSERT/UPDATE/DELETE on a view go to its base table; INSERT with no column list names them.</summary>
        static void Target(List<Tok> ts, Stmt st, Schema schema)
        {
            int ti = st.Verb == "UPDATE" ? 1 : 2;
            if (ti >= ts.Count || !ts[ti].IsName) return;
            var tab = schema.Get(ts[ti].T);
            if (tab == null) return;
            if (tab.IsView)
            {
                string col = null;
                if (st.Verb == "UPDATE") { int s = ts.FindIndex(t => t.Is("set")); if (s > 0 && s + 1 < ts.Count) col = ts[s + 1].T; }
                else if (st.Verb == "INSERT" && ti + 2 < ts.Count && ts[ti + 1].IsOp("(")) col = ts[ti + 2].T;
                var c = col == null ? tab.Cols.FirstOrDefault() : tab.Col(col);
                if (c?.BaseTable != null) { ts[ti] = new Tok(TK.QName, c.BaseTable); tab = schema.Get(c.BaseTable) ?? tab; }
            }
            st.Target = tab.Name;
            if (st.Verb != "INSERT" || tab.IdentityCol == null) return;
            if (ti + 1 < ts.Count && ts[ti + 1].Is("values"))
            {
                var cols = new List<Tok> { new Tok(TK.Op, "(") };
                foreach (var c in tab.Cols.Where(c => !c.Name.Equals(tab.IdentityCol, StringComparison.OrdinalIgnoreCase)))
                { if (cols.Count > 1) cols.Add(new Tok(TK.Op, ",")); cols.Add(new Tok(TK.QName, c.Name)); }
                cols.Add(new Tok(TK.Op, ")"));
                ts.InsertRange(ti + 1, cols);
            }
            else if (ti + 1 < ts.Count && ts[ti + 1].IsOp("("))
            {
                int m = Match(ts, ti + 1);
                for (int k = ti + 2; k < m; k++) if (ts[k].IsName && ts[k].T.Equals(tab.IdentityCol, StringComparison.OrdinalIgnoreCase)) st.InsertsIdentity = true;
            }
        }

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT's scope.</summary>
        static void Top(List<Tok> ts)
        {
            for (int s = ts.Count - 1; s >= 0; s--)
            {
                if (!ts[s].Is("select")) continue;
                int k = s + 1;
                if (k < ts.Count && (ts[k].Is("distinct") || ts[k].Is("all"))) k++;
                if (k >= ts.Count || !ts[k].Is("top")) continue;
                int a = k + 1, e;
                List<Tok> arg;
                if (ts[a].IsOp("(")) { e = Match(ts, a); arg = ts.GetRange(a, e - a + 1); }
                else { e = a; arg = new List<Tok> { ts[a] }; }
                bool percent = e + 1 < ts.Count && ts[e + 1].Is("percent");
                if (percent) e++;
                // WITH TIES is dropped, so the LIMIT returns exactly n rows, where SQL Server also
                // returns the rows tied with the last one.
                if (e + 2 < ts.Count && ts[e + 1].Is("with") && ts[e + 2].Is("ties")) e += 2;
                // end of scope
                int d = 0, end = ts.Count;
                for (int i = e + 1; i < ts.Count; i++)
                {
                    if (ts[i].IsOp("(")) d++;
                    else if (ts[i].IsOp(")")) { if (d == 0) { end = i; break; } d--; }
                    else if (d == 0 && (ts[i].Is("union") || ts[i].Is("except") || ts[i].Is("intersect"))) { end = i; break; }
                }
                if (!percent || arg.Count != 1 || arg[0].T != "100")
                {
                    // Only TOP 100 PERCENT is accepted, and it is removed with no limit; any other
                    // percentage makes the statement an error.
                    if (percent) throw new Exception("TOP n PERCENT is not supported by the SQLite stand-in");
                    var lim = new List<Tok> { new Tok(TK.Word, "LIMIT") };
                    lim.AddRange(arg);
                    ts.InsertRange(end, lim);
                }
                ts.RemoveRange(k, e - k + 1);
            }
        }

        /// <summary>alias = expr in select lists; names and type hints of unnamed result columns.</summary>
        static void SelectLists(List<Tok> ts, Stmt st, Schema schema, List<string> tables, Func<string, bool?> paramIsText)
        {
            bool outer = true;
            int eN = 0;
            for (int s = 0; s < ts.Count; s++)
            {
                if (!ts[s].Is("select")) continue;
                int k = s + 1;
                if (k < ts.Count && (ts[k].Is("distinct") || ts[k].Is("all"))) k++;
                int d = 0, end = ts.Count;
                for (int i = k; i < ts.Count; i++)
                {
                    if (ts[i].IsOp("(")) d++;
                    else if (ts[i].IsOp(")")) { if (d == 0) { end = i; break; } d--; }
                    else if (d == 0 && (ts[i].Is("from") || ts[i].Is("into") || ts[i].Is("where") || ts[i].Is("union") || ts[i].Is("order") || ts[i].Is("group") || ts[i].Is("limit"))) { end = i; break; }
                }
                bool top = outer && (s == 0 || ts[0].Is("insert") == false) && DepthAt(ts, s) == 0;
                outer = false;
                var items = SplitTop(ts, k, end);
                var rebuilt = new List<Tok>();
                foreach (var item0 in items)
                {
                    var item = item0;
                    string alias = null;
                    List<Tok> expr = item;
                    if (item.Count > 2 && item[0].IsName && item[1].IsOp("="))
                    { alias = item[0].T; expr = item.GetRange(2, item.Count - 2); }
                    else if (item.Count > 2 && item[item.Count - 2].Is("as")) { alias = item[item.Count - 1].T; expr = item.GetRange(0, item.Count - 2); }
                    else if (item.Count >= 2 && (item[item.Count - 1].K == TK.QName || (item[item.Count - 1].K == TK.Word && !Keywords.Contains(item[item.Count - 1].T)))
                             && !item[item.Count - 2].IsOp(".") && (item[item.Count - 2].K != TK.Op || item[item.Count - 2].IsOp(")")))
                    { alias = item[item.Count - 1].T; expr = item.GetRange(0, item.Count - 1); }
                    bool plain = alias == null && (expr.Count == 1 && (expr[0].IsName || expr[0].IsOp("*")) ||
                                 expr.Count == 3 && expr[1].IsOp(".") && (expr[2].IsName || expr[2].IsOp("*")));
                    if (!plain && (top || alias != null))
                    {
                        string hint = Infer(expr, schema, tables, st);
                        if (alias == null) alias = "__e" + eN;
                        if (hint != null && !st.Hints.ContainsKey(alias)) st.Hints[alias] = hint;
                    }
                    eN++;
                    if (rebuilt.Count > 0) rebuilt.Add(new Tok(TK.Op, ","));
                    rebuilt.AddRange(expr);
                    if (alias != null) { rebuilt.Add(new Tok(TK.Word, "AS")); rebuilt.Add(new Tok(TK.QName, alias)); }
                }
                ts.RemoveRange(k, end - k);
                ts.InsertRange(k, rebuilt);
            }
        }

        static int DepthAt(List<Tok> ts, int pos)
        {
            int d = 0;
            for (int i = 0; i < pos; i++) { if (ts[i].IsOp("(")) d++; else if (ts[i].IsOp(")")) d--; }
            return d;
        }

        static string Infer(List<Tok> e, Schema schema, List<string> tables, Stmt st)
        {
            if (e.Count == 0) return null;
            if (e.Count == 1 && e[0].K == TK.Param && st.Hints.TryGetValue(e[0].T, out var h)) return h;
            // CASE: the type of its first THEN branch
            if (e[0].Is("case"))
            {
                int th = e.FindIndex(t => t.Is("then")), en = th + 1;
                while (th > 0 && en < e.Count && !e[en].Is("when") && !e[en].Is("else") && !e[en].Is("end")) en++;
                return th > 0 ? Infer(e.GetRange(th + 1, en - th - 1), schema, tables, st) : null;
            }
            // a scalar sub-query: the type of its one selected expression
            if (e.Count > 3 && e[0].IsOp("(") && e[1].Is("select") && Match(e, 0) == e.Count - 1)
            {
                int fr = 2; while (fr < e.Count - 1 && !(e[fr].Is("from") && DepthAt(e, fr) == 1)) fr++;
                return Infer(e.GetRange(2, fr - 2), schema, tables, st);
            }
            if (e[0].K != TK.Word || e.Count < 3 || !e[1].IsOp("(")) return null;
            string f = e[0].T.ToLowerInvariant();
            if (f == "count") return "int";
            if (f == "row_number" || f == "rank" || f == "dense_rank" || f == "count_big") return "bigint";
            if (f == "len" || f == "charindex" || f == "datediff" || f == "datepart" || f == "year" || f == "month" || f == "day") return "int";
            if (f == "getdate" || f == "dateadd" || f == "tsql_datetime") return "datetime";
            if (f == "cast")
            {
                // the type with its precision and scale: decimal(18,2)
                int a = e.FindIndex(t => t.Is("as"));
                if (a <= 0 || a + 1 >= e.Count) return null;
                int end = a + 2 < e.Count && e[a + 2].IsOp("(") ? Match(e, a + 2) : a + 1;
                return Emit(e.GetRange(a + 1, end - a)).ToLowerInvariant();
            }
            if (f == "sum" || f == "min" || f == "max" || f == "avg" || f == "ifnull" || f == "abs" || f == "round")
            {
                var inner = e.GetRange(2, e.Count - 3);
                if (f == "ifnull" || f == "round") { int c = inner.FindIndex(t => t.IsOp(",")); if (c > 0) inner = inner.GetRange(0, c); }
                if (inner.Count > 0 && inner[0].Is("distinct")) inner = inner.GetRange(1, inner.Count - 1);
                string col = inner.Count == 1 && inner[0].IsName ? inner[0].T : inner.Count == 3 && inner[1].IsOp(".") ? inner[2].T : null;
                if (col != null && schema != null) return schema.FindColumn(col, tables)?.Decl;
                return Infer(inner, schema, tables, st);
            }
            return null;
        }

        /// <summary>T-SQL + on strings becomes ||, where one operand of the additive chain is a string.</summary>
        static void Concat(List<Tok> ts, int from, int to, Schema schema, List<string> tables, Func<string, bool?> paramIsText)
        {
            // process innermost groups first
            for (int i = from; i < to; i++)
                if (ts[i].IsOp("(")) { int m = Match(ts, i); Concat(ts, i + 1, m, schema, tables, paramIsText); i = m; }
            // split [from,to) into chains at this depth
            int start = from;
            for (int i = from; i <= to; i++)
            {
                if (i < to && ts[i].IsOp("(")) { i = Match(ts, i); continue; }
                bool delim = i == to || ts[i].IsOp(",") || ts[i].IsOp("=") || ts[i].IsOp("<") || ts[i].IsOp(">") || ts[i].IsOp("<=") || ts[i].IsOp(">=") || ts[i].IsOp("<>") || ts[i].IsOp("!=")
                             || (ts[i].K == TK.Word && Keywords.Contains(ts[i].T) && !ts[i].Is("case") && !ts[i].Is("end") && !ts[i].Is("null"));
                if (!delim) continue;
                Chain(ts, start, i, schema, tables, paramIsText);
                start = i + 1;
            }
        }

        static void Chain(List<Tok> ts, int from, int to, Schema schema, List<string> tables, Func<string, bool?> paramIsText)
        {
            var plus = new List<int>();
            for (int i = from; i < to; i++)
            {
                if (ts[i].IsOp("(")) { i = Match(ts, i); continue; }
                if (ts[i].Is("case")) { int d = 1; while (++i < to && d > 0) { if (ts[i].Is("case")) d++; else if (ts[i].Is("end")) d--; } i--; continue; }
                if (ts[i].IsOp("+") && i > from) plus.Add(i);
            }
            if (plus.Count == 0) return;
            // SQL Server: a number anywhere makes + arithmetic; else a string makes it concatenation
            bool str = false, num = false;
            int s = from;
            foreach (int p in plus.Concat(new[] { to }))
            {
                bool? k = Kind(ts, s, p, schema, tables, paramIsText);
                if (k == true) str = true; else if (k == false) num = true;
                s = p + 1;
            }
            // When no operand's kind is known, + is left as SQLite's numeric addition even if the
            // operands hold strings at run time.
            if (str && !num) foreach (int p in plus) ts[p] = new Tok(TK.Op, "||");
        }

        static readonly HashSet<string> NumFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "count","sum","avg","len","charindex","datediff","datepart","year","month","day","abs","round","floor","ceiling","row_number","datalength" };

        /// <summary>true: a string operand, false: a number, null: not known.</summary>
        static bool? Kind(List<Tok> ts, int from, int to, Schema schema, List<string> tables, Func<string, bool?> paramIsText)
        {
            if (from >= to) return null;
            var t = ts[from];
            if (to - from == 1)
            {
                if (t.K == TK.Str) return true;
                if (t.K == TK.Num) return false;
                if (t.K == TK.Param) return paramIsText(t.T);
                if (t.IsName) return ColKind(t.T, schema, tables);
                return null;
            }
            if (to - from == 2 && t.IsOp("-") && ts[from + 1].K == TK.Num) return false;
            if (to - from == 3 && ts[from + 1].IsOp(".") && ts[from + 2].IsName) return ColKind(ts[from + 2].T, schema, tables);
            if (t.K == TK.Word && from + 1 < to && ts[from + 1].IsOp("(") && Match(ts, from + 1) == to - 1)
            {
                string f = t.T.ToLowerInvariant();
                if (StringFuncs.Contains(f)) return true;
                if (NumFuncs.Contains(f)) return false;
                if (f == "ifnull" || f == "coalesce" || f == "min" || f == "max") return Kind(ts, from + 2, ArgEnd(ts, from + 2), schema, tables, paramIsText);
                if (f == "cast")
                {
                    for (int k = from + 2; k < to - 1; k++)
                        if (ts[k].Is("as")) { string ty = ts[k + 1].T.ToLowerInvariant(); return ty.Contains("char") || ty.Contains("text") ? true : ty.Contains("date") ? (bool?)null : false; }
                }
                return null;
            }
            if (t.IsOp("(") && Match(ts, from) == to - 1)
            {
                for (int k = from; k < to; k++)
                    if ((ts[k].Is("then") || ts[k].Is("else")) && k + 1 < to && ts[k + 1].K == TK.Str) return true;
                if (ContainsConcat(ts, from, to)) return true;
                return Kind(ts, from + 1, to - 1, schema, tables, paramIsText);
            }
            if (t.Is("case"))
                for (int k = from; k < to; k++)
                    if ((ts[k].Is("then") || ts[k].Is("else")) && k + 1 < to && ts[k + 1].K == TK.Str) return true;
            return null;
        }

        static bool ContainsConcat(List<Tok> ts, int from, int to) { for (int k = from; k < to; k++) if (ts[k].IsOp("||")) return true; return false; }

        static int ArgEnd(List<Tok> ts, int from)
        {
            int d = 0;
            for (int k = from; k < ts.Count; k++)
            {
                if (ts[k].IsOp("(")) d++;
                else if (ts[k].IsOp(")")) { if (d == 0) return k; d--; }
                else if (d == 0 && ts[k].IsOp(",")) return k;
            }
            return ts.Count;
        }

        static bool? ColKind(string name, Schema schema, List<string> tables)
        {
            var c = schema?.FindColumn(name, tables);
            if (c == null || c.Decl == null) return null;
            string d = c.Decl.ToLowerInvariant();
            if (d.Contains("char") || d.Contains("text")) return true;
            if (d.Contains("date") || d.Contains("uniqueidentifier")) return null;
            return false;
        }
    }
}
