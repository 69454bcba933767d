// Stand-in for the NVelocity template engine: the parser and renderer of the part of the Velocity
// template language the shop's templates use ($refs, method calls, #if/#elseif/#else/#end,
// #foreach, #set, ## and #* *# comments). Written for this project from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using NVelocity.Context;
using NVelocity.Exception;

namespace NVelocity
{
    internal abstract class Node
    {
        public abstract void Render(IContext c, TextWriter w);
    }

    internal abstract class Expr
    {
        public abstract object Eval(IContext c);
    }

    internal sealed class Block : Node
    {
        public readonly List<Node> Nodes = new List<Node>();
        public override void Render(IContext c, TextWriter w) { foreach (Node n in Nodes) n.Render(c, w); }
    }

    internal sealed class TextNode : Node
    {
        private readonly string text;
        public TextNode(string text) { this.text = text; }
        public override void Render(IContext c, TextWriter w) { w.Write(text); }
    }

    /// <summary>A reference in the text: its value, or "" for $!ref, or the reference as written.</summary>
    internal sealed class RefNode : Node
    {
        private readonly RefExpr r;
        public RefNode(RefExpr r) { this.r = r; }
        public override void Render(IContext c, TextWriter w)
        {
            object v = r.Eval(c);
            w.Write(v != null ? v.ToString() : r.Silent ? "" : r.Source);
        }
    }

    internal sealed class IfNode : Node
    {
        public readonly List<Expr> Conds = new List<Expr>();
        public readonly List<Block> Bodies = new List<Block>();
        public Block Else;
        public override void Render(IContext c, TextWriter w)
        {
            for (int i = 0; i < Conds.Count; i++)
                if (Ops.Truth(Conds[i].Eval(c))) { Bodies[i].Render(c, w); return; }
            if (Else != null) Else.Render(c, w);
        }
    }

    /// <summary>#foreach over any IEnumerable (a dictionary's values), with $velocityCount from 1.</summary>
    internal sealed class ForeachNode : Node
    {
        public string Var; public Expr List; public Block Body;
        public override void Render(IContext c, TextWriter w)
        {
            object v = List.Eval(c);
            IEnumerable items = v is IDictionary ? ((IDictionary)v).Values : v as IEnumerable;
            if (items == null) return;
            object oldVar = c.Get(Var), oldCount = c.Get("velocityCount");
            int count = 0;
            foreach (object item in items)
            {
                c.Put(Var, item);
                c.Put("velocityCount", ++count);
                Body.Render(c, w);
            }
            c.Put(Var, oldVar);
            c.Put("velocityCount", oldCount);
        }
    }

    /// <summary>#set; a null value leaves the variable as it was.</summary>
    internal sealed class SetNode : Node
    {
        public string Var; public Expr Value;
        public override void Render(IContext c, TextWriter w)
        {
            object v = Value.Eval(c);
            if (v != null) c.Put(Var, v);
        }
    }

    internal sealed class Literal : Expr
    {
        private readonly object v;
        public Literal(object v) { this.v = v; }
        public override object Eval(IContext c) { return v; }
    }

    /// <summary>A double-quoted string holding references, rendered each time it is read.</summary>
    internal sealed class Interp : Expr
    {
        private readonly Block b;
        public Interp(Block b) { this.b = b; }
        public override object Eval(IContext c) { StringWriter sw = new StringWriter(); b.Render(c, sw); return sw.ToString(); }
    }

    internal sealed class Unary : Expr
    {
        private readonly char op; private readonly Expr e;
        public Unary(char op, Expr e) { this.op = op; this.e = e; }
        public override object Eval(IContext c) { return op == '!' ? (object)!Ops.Truth(e.Eval(c)) : Ops.Arith("-", 0, e.Eval(c)); }
    }

    internal sealed class Binary : Expr
    {
        private readonly string op; private readonly Expr l, r;
        public Binary(string op, Expr l, Expr r) { this.op = op; this.l = l; this.r = r; }
        public override object Eval(IContext c)
        {
            if (op == "&&") return Ops.Truth(l.Eval(c)) && Ops.Truth(r.Eval(c));
            if (op == "||") return Ops.Truth(l.Eval(c)) || Ops.Truth(r.Eval(c));
            object a = l.Eval(c), b = r.Eval(c);
            int? k = op == "==" || op == "!=" ? null : Ops.Compare(a, b);
            switch (op)
            {
                case "==": return Ops.Equal(a, b);
                case "!=": return !Ops.Equal(a, b);
                case "<": return k < 0;
                case ">": return k > 0;
                case "<=": return k <= 0;
                case ">=": return k >= 0;
                default: return Ops.Arith(op, a, b);
            }
        }
    }

    internal sealed class Seg
    {
        public string Name; public List<Expr> Args;
    }

    /// <summary>$root.Prop.Method(args)...; null as soon as a step gives null.</summary>
    internal sealed class RefExpr : Expr
    {
        public string Root, Source; public bool Silent;
        public readonly List<Seg> Segs = new List<Seg>();
        public override object Eval(IContext c)
        {
            object v = c.Get(Root);
            foreach (Seg seg in Segs)
            {
                if (v == null) return null;
                v = seg.Args == null ? Ops.Member(v, seg.Name) : Ops.Call(v, seg.Name, seg.Args.Select(a => a.Eval(c)).ToArray());
            }
            return v;
        }
    }

    internal static class Ops
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static bool Truth(object v) { return v is bool ? (bool)v : v != null; }

        private static bool IsNumber(object v)
        {
            return v is int || v is long || v is short || v is byte || v is sbyte || v is ushort || v is uint || v is ulong
                || v is decimal || v is double || v is float;
        }

        private static bool IsFraction(object v) { return v is decimal || v is double || v is float; }

        private static bool Num(object v, bool parse, out decimal d)
        {
            d = 0;
            if (IsNumber(v))
            {
                try { d = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return true; }
                catch (OverflowException) { return false; }
            }
            return parse && v is string && decimal.TryParse((string)v, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>Both as numbers: both are numbers, or one is and the other is a string that reads as one.</summary>
        private static bool Nums(object a, object b, out decimal x, out decimal y)
        {
            y = 0;
            return Num(a, IsNumber(b), out x) && Num(b, IsNumber(a), out y) && (IsNumber(a) || IsNumber(b));
        }

        public static bool Equal(object a, object b)
        {
            decimal x, y;
            if (a == null || b == null) return a == b;
            if (Nums(a, b, out x, out y)) return x == y;
            if (a.Equals(b)) return true;
            return a.GetType() != b.GetType() && a.ToString() == b.ToString();
        }

        public static int? Compare(object a, object b)
        {
            decimal x, y;
            if (a == null || b == null) return null;
            if (Nums(a, b, out x, out y)) return x.CompareTo(y);
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.CompareOrdinal(a.ToString(), b.ToString());
        }

        /// <summary>+ - * / % on numbers (whole numbers stay whole); + with a non-number joins the text.</summary>
        public static object Arith(string op, object a, object b)
        {
            decimal x, y, r;
            if (a == null || b == null) return null;
            if (!Nums(a, b, out x, out y)) return op == "+" ? a.ToString() + b.ToString() : null;
            bool whole = !IsFraction(a) && !IsFraction(b) && x == decimal.Truncate(x) && y == decimal.Truncate(y);
            if ((op == "/" || op == "%") && y == 0) return null;
            switch (op)
            {
                case "+": r = x + y; break;
                case "-": r = x - y; break;
                case "*": r = x * y; break;
                case "/": r = whole ? decimal.Truncate(x / y) : x / y; break;
                default: r = x % y; break;
            }
            if (!whole) return r;
            return r >= int.MinValue && r <= int.MaxValue ? (object)(int)r : (long)r;
        }

        /// <summary>Property, then field (exact name, then any case, most derived type first), then the string indexer.</summary>
        public static object Member(object obj, string name)
        {
            Type t = obj.GetType();
            foreach (StringComparison cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                for (Type x = t; x != null; x = x.BaseType)
                {
                    foreach (PropertyInfo p in x.GetProperties(Members | BindingFlags.DeclaredOnly))
                        if (p.CanRead && p.GetIndexParameters().Length == 0 && string.Equals(p.Name, name, cmp))
                            return Invoke(p.GetGetMethod(), obj, new object[0]);
                    foreach (FieldInfo f in x.GetFields(Members | BindingFlags.DeclaredOnly))
                        if (string.Equals(f.Name, name, cmp))
                            return f.GetValue(obj);
                }
            IDictionary d = obj as IDictionary;
            if (d != null) return d.Contains(name) ? d[name] : null;
            MethodInfo get = t.GetMethod("get_Item", new[] { typeof(string) });
            if (get == null) return null;
            try { return get.Invoke(obj, new object[] { name }); }
            catch (TargetInvocationException) { return null; }
        }

        /// <summary>Calls the overload with as many parameters as arguments that takes them best.</summary>
        public static object Call(object obj, string name, object[] args)
        {
            foreach (StringComparison cmp in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                MethodInfo best = null; object[] bestArgs = null; int bestScore = -1;
                foreach (MethodInfo m in obj.GetType().GetMethods(Members))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (!string.Equals(m.Name, name, cmp) || m.IsGenericMethodDefinition || ps.Length != args.Length) continue;
                    object[] conv = new object[args.Length];
                    int score = 0, s = 0;
                    bool ok = true;
                    for (int i = 0; i < args.Length && ok; i++) { ok = ConvertArg(args[i], ps[i].ParameterType, out conv[i], out s); score += s; }
                    if (ok && score > bestScore) { best = m; bestArgs = conv; bestScore = score; }
                }
                if (best != null)
                {
                    object r = Invoke(best, best.IsStatic ? null : obj, bestArgs);
                    return best.ReturnType == typeof(void) ? "" : r;
                }
            }
            return null;
        }

        private static bool ConvertArg(object v, Type t, out object r, out int score)
        {
            r = v; score = 3;
            if (v == null) return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            if (t.IsInstanceOfType(v)) { score = v.GetType() == t ? 3 : 2; return true; }
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            score = 1;
            try
            {
                if (u.IsEnum) r = v is string ? Enum.Parse(u, (string)v, true) : Enum.ToObject(u, v);
                else if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(u)) r = Convert.ChangeType(v, u, CultureInfo.InvariantCulture);
                else return false;
                return true;
            }
            catch (SystemException) { return false; }
        }

        private static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(m.IsStatic ? null : target, args); }
            catch (TargetInvocationException e)
            {
                throw new MethodInvocationException("Invocation of '" + m.Name + "' on " + m.DeclaringType + " threw: " + e.InnerException.Message, e.InnerException);
            }
        }
    }

    /// <summary>Turns template text into nodes. Text that is not a valid reference or directive stays text.</summary>
    internal sealed class Parser
    {
        /// <summary>
        /// Velocity also takes eq, ne, gt, lt, ge, le, and, or and not. This stub knows only the
        /// symbols, so such words end in a parse error.
        /// </summary>
        private static readonly string[] CmpOps = { "==", "!=", ">=", "<=", ">", "<" };
        private readonly string s, name;
        private int p;

        public Parser(string s, string name) { this.s = s; this.name = name; }

        public Block ParseTop()
        {
            string term; Expr tc;
            Block b = ParseBlock(out term, out tc);
            if (term != null) throw Error("#" + term + " without #if or #foreach", p);
            return b;
        }

        /// <summary>Reads nodes up to #end, #else, #elseif (returned in term) or the end of the text.</summary>
        private Block ParseBlock(out string term, out Expr termCond)
        {
            Block b = new Block();
            StringBuilder sb = new StringBuilder();
            term = null; termCond = null;
            while (p < s.Length)
            {
                char ch = s[p];
                int ds = p;
                // In this stub a backslash before $ is not an escape: it is written out and the
                // reference still renders. Velocity uses it to print the reference as written.
                if (ch == '$')
                {
                    RefExpr r = null;
                    try { r = ParseRef(); } catch (ParseErrorException) { }
                    if (r == null) { p = ds + 1; sb.Append('$'); continue; }
                    Flush(b, sb);
                    b.Nodes.Add(new RefNode(r));
                    continue;
                }
                if (ch != '#' || p + 1 >= s.Length) { sb.Append(ch); p++; continue; }
                if (s[p + 1] == '#')
                {
                    while (p < s.Length && s[p] != '\n') p++;
                    Gobble(sb, ds);
                    continue;
                }
                if (s[p + 1] == '*')
                {
                    int e = s.IndexOf("*#", p + 2, StringComparison.Ordinal);
                    if (e < 0) throw Error("#* without *#", ds);
                    p = e + 2;
                    Gobble(sb, ds);
                    continue;
                }
                string dir = ReadDirective();
                if (dir == null) { sb.Append('#'); p = ds + 1; continue; }
                string t; Expr tc;
                switch (dir)
                {
                    case "end":
                    case "else":
                    case "elseif":
                        if (dir == "elseif") { termCond = ParseOr(); Expect(")"); }
                        Gobble(sb, ds);
                        Flush(b, sb);
                        term = dir;
                        return b;
                    case "if":
                        IfNode ifNode = new IfNode();
                        ifNode.Conds.Add(ParseOr());
                        Expect(")");
                        Gobble(sb, ds);
                        Flush(b, sb);
                        ifNode.Bodies.Add(ParseBlock(out t, out tc));
                        while (t == "elseif") { ifNode.Conds.Add(tc); ifNode.Bodies.Add(ParseBlock(out t, out tc)); }
                        if (t == "else") ifNode.Else = ParseBlock(out t, out tc);
                        if (t != "end") throw Error("#if without #end", ds);
                        b.Nodes.Add(ifNode);
                        break;
                    case "foreach":
                        ForeachNode each = new ForeachNode { Var = ParseVarName() };
                        Ws();
                        if (string.CompareOrdinal(s, p, "in", 0, 2) != 0 || p + 2 >= s.Length || IsIdChar(s[p + 2])) throw Error("expected 'in'", p);
                        p += 2;
                        each.List = ParseOr();
                        Expect(")");
                        Gobble(sb, ds);
                        Flush(b, sb);
                        each.Body = ParseBlock(out t, out tc);
                        if (t != "end") throw Error("#foreach without #end", ds);
                        b.Nodes.Add(each);
                        break;
                    default:
                        SetNode set = new SetNode { Var = ParseVarName() };
                        Expect("=");
                        set.Value = ParseOr();
                        Expect(")");
                        Gobble(sb, ds);
                        Flush(b, sb);
                        b.Nodes.Add(set);
                        break;
                }
            }
            Flush(b, sb);
            return b;
        }

        /// <summary>
        /// At '#': the directive name (#name or #{name}) and p past it, and past the '(' for those
        /// that take one; null when this is not a directive.
        /// </summary>
        private string ReadDirective()
        {
            int q = p + 1;
            bool brace = s[q] == '{';
            if (brace) q++;
            int st = q;
            while (q < s.Length && char.IsLetter(s[q]) && s[q] < 128) q++;
            string w = s.Substring(st, q - st);
            if (brace) { if (q < s.Length && s[q] == '}') q++; else return null; }
            else if (q < s.Length && IsIdChar(s[q])) return null;
            // Only if, elseif, else, end, foreach and set are directives here. #parse, #include
            // and #macro stay as plain text in this stub, while NVelocity carries them out.
            if (w == "if" || w == "elseif" || w == "foreach" || w == "set")
            {
                while (q < s.Length && (s[q] == ' ' || s[q] == '\t')) q++;
                if (q >= s.Length || s[q] != '(') return null;
                q++;
            }
            else if (w != "else" && w != "end") return null;
            p = q;
            return w;
        }

        /// <summary>A directive alone on its line takes the line's indentation and line break with it.</summary>
        private void Gobble(StringBuilder sb, int ds)
        {
            int a = ds;
            while (a > 0 && (s[a - 1] == ' ' || s[a - 1] == '\t')) a--;
            if (a > 0 && s[a - 1] != '\n') return;
            int e = p;
            while (e < s.Length && (s[e] == ' ' || s[e] == '\t' || s[e] == '\r')) e++;
            if (e < s.Length && s[e] != '\n') return;
            sb.Length -= Math.Min(sb.Length, ds - a);
            p = e < s.Length ? e + 1 : e;
        }

        private static void Flush(Block b, StringBuilder sb)
        {
            if (sb.Length == 0) return;
            b.Nodes.Add(new TextNode(sb.ToString()));
            sb.Length = 0;
        }

        /// <summary>At '$': $name, $!name, ${name}, $!{name} with .Prop and .Method(args) steps; null if none.</summary>
        private RefExpr ParseRef()
        {
            int start = p, q = p + 1;
            RefExpr r = new RefExpr();
            if (q < s.Length && s[q] == '!') { r.Silent = true; q++; }
            bool brace = q < s.Length && s[q] == '{';
            if (brace) q++;
            if (q >= s.Length || !IsIdStart(s[q])) return null;
            r.Root = ReadId(ref q);
            while (q + 1 < s.Length && s[q] == '.' && IsIdStart(s[q + 1]))
            {
                q++;
                Seg seg = new Seg { Name = ReadId(ref q) };
                if (q < s.Length && s[q] == '(')
                {
                    p = q + 1;
                    seg.Args = new List<Expr>();
                    if (!Eat(")"))
                    {
                        do seg.Args.Add(ParseOr()); while (Eat(","));
                        Expect(")");
                    }
                    q = p;
                }
                r.Segs.Add(seg);
            }
            if (brace) { if (q < s.Length && s[q] == '}') q++; else return null; }
            p = q;
            r.Source = s.Substring(start, q - start);
            return r;
        }

        private string ParseVarName()
        {
            Ws();
            RefExpr r = p < s.Length && s[p] == '$' ? ParseRef() : null;
            if (r == null || r.Segs.Count > 0) throw Error("expected a $variable", p);
            return r.Root;
        }

        private Expr ParseOr()
        {
            Expr e = ParseAnd();
            while (Eat("||")) e = new Binary("||", e, ParseAnd());
            return e;
        }

        private Expr ParseAnd()
        {
            Expr e = ParseCmp();
            while (Eat("&&")) e = new Binary("&&", e, ParseCmp());
            return e;
        }

        private Expr ParseCmp()
        {
            Expr e = ParseAdd();
            foreach (string op in CmpOps)
                if (Eat(op)) return new Binary(op, e, ParseAdd());
            return e;
        }

        private Expr ParseAdd()
        {
            Expr e = ParseMul();
            while (true)
            {
                if (Eat("+")) e = new Binary("+", e, ParseMul());
                else if (Eat("-")) e = new Binary("-", e, ParseMul());
                else return e;
            }
        }

        private Expr ParseMul()
        {
            Expr e = ParseUnary();
            while (true)
            {
                if (Eat("*")) e = new Binary("*", e, ParseUnary());
                else if (Eat("/")) e = new Binary("/", e, ParseUnary());
                else if (Eat("%")) e = new Binary("%", e, ParseUnary());
                else return e;
            }
        }

        private Expr ParseUnary()
        {
            if (Eat("!")) return new Unary('!', ParseUnary());
            if (Eat("-")) return new Unary('-', ParseUnary());
            return ParsePrimary();
        }

        /// <summary>( expr ), "text" (with references), 'text', 12, 1.5, true, false, null, or a reference.</summary>
        private Expr ParsePrimary()
        {
            Ws();
            if (p >= s.Length) throw Error("unexpected end of template", p);
            char c = s[p];
            if (c == '(') { p++; Expr e = ParseOr(); Expect(")"); return e; }
            if (c == '"' || c == '\'')
            {
                int end = s.IndexOf(c, p + 1);
                if (end < 0) throw Error("unclosed string", p);
                string text = s.Substring(p + 1, end - p - 1);
                p = end + 1;
                if (c == '"' && (text.IndexOf('$') >= 0 || text.IndexOf('#') >= 0))
                    return new Interp(new Parser(text, name).ParseTop());
                return new Literal(text);
            }
            if (char.IsDigit(c))
            {
                int st = p;
                while (p < s.Length && char.IsDigit(s[p])) p++;
                if (p + 1 < s.Length && s[p] == '.' && char.IsDigit(s[p + 1]))
                {
                    p++;
                    while (p < s.Length && char.IsDigit(s[p])) p++;
                    return new Literal(decimal.Parse(s.Substring(st, p - st), CultureInfo.InvariantCulture));
                }
                int i;
                string digits = s.Substring(st, p - st);
                return new Literal(int.TryParse(digits, out i) ? (object)i : long.Parse(digits));
            }
            if (c == '$')
            {
                int at = p;
                RefExpr r = ParseRef();
                if (r == null) throw Error("bad reference", at);
                return r;
            }
            if (IsIdStart(c))
            {
                int at = p;
                string w = ReadId(ref p);
                if (w == "true") return new Literal(true);
                if (w == "false") return new Literal(false);
                if (w == "null") return new Literal(null);
                throw Error("unexpected '" + w + "'", at);
            }
            // A [1..3] range or a [a, b] list fails here in this stub. Velocity accepts both in
            // #foreach and #set.
            throw Error("unexpected '" + c + "'", p);
        }

        private void Ws()
        {
            while (p < s.Length && char.IsWhiteSpace(s[p])) p++;
        }

        private bool Eat(string tok)
        {
            Ws();
            if (string.CompareOrdinal(s, p, tok, 0, tok.Length) != 0) return false;
            p += tok.Length;
            return true;
        }

        private void Expect(string tok)
        {
            if (!Eat(tok)) throw Error("expected '" + tok + "'", p);
        }

        private static bool IsIdStart(char c) { return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_'; }

        private static bool IsIdChar(char c) { return IsIdStart(c) || (c >= '0' && c <= '9'); }

        private string ReadId(ref int q)
        {
            int st = q;
            while (q < s.Length && IsIdChar(s[q])) q++;
            return s.Substring(st, q - st);
        }

        private ParseErrorException Error(string message, int at)
        {
            at = Math.Min(at, s.Length);
            int line = 1, col = 1;
            for (int i = 0; i < at; i++) { if (s[i] == '\n') { line++; col = 1; } else col++; }
            return new ParseErrorException(message + " at line " + line + ", column " + col + " of " + name);
        }
    }
}
