// Stand-in for SQL Server (TDS over SQLite) for this project's tests and local runs.
// Speaks TDS 7.4 to one client: PRELOGIN (no encryption), LOGIN7, SQL batches, RPC sp_executesql
// and ATTENTION; answers with COLMETADATA / ROW / DONE tokens carrying SQL Server types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStub
{
    sealed class TdsSession
    {
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const ushort MORE = 0x1, ERR = 0x2, COUNT = 0x10, ATTN = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static int nextSpid = 51;

        readonly TcpClient client;
        readonly NetworkStream net;
        readonly Engine engine;
        Session session = new Session();
        readonly int spid = System.Threading.Interlocked.Increment(ref nextSpid);
        int packetSize = 4096;
        string database = "master";

        public TdsSession(TcpClient c, Engine e) { client = c; net = c.GetStream(); engine = e; }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type, status; byte[] msg;
                    if (!ReadMessage(out type, out status, out msg)) break;
                    if ((status & 0x18) != 0) session = new Session();   // RESETCONNECTION: a pooled connection is reused
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(msg); break;
                        case 0x01: Batch(msg); break;
                        case 0x03: Rpc(msg); break;
                        // ATTENTION gets its acknowledging DONE at once and cancels nothing. Run
                        // handles one message at a time, so any earlier request has already been
                        // answered in full, whereas SQL Server stops the running request.
                        case 0x06: { var w = new W(); Done(w, DONE, ATTN, 0, 0); Send(w); break; }
                        default:
                            { var w = new W(); Error(w, 50000, "The SQLite stand-in does not support TDS message type " + type + "."); Done(w, DONE, ERR, 0, 0); Send(w); break; }
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("session " + spid + ": " + e); }
            finally { client.Close(); }
        }

        // ------------------------------------------------------------ packets
        bool ReadMessage(out byte type, out byte status, out byte[] msg)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            type = 0; msg = null; status = 0;
            for (bool first = true; ; first = false)
            {
                if (!Fill(h)) return false;
                type = h[0];
                if (first) status = h[1];
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                if (!Fill(body)) return false;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) break;
            }
            msg = ms.ToArray();
            return true;
        }

        bool Fill(byte[] b)
        {
            int off = 0;
            while (off < b.Length) { int n = net.Read(b, off, b.Length - off); if (n <= 0) return false; off += n; }
            return true;
        }

        void Send(W w, byte type = 0x04)
        {
            var data = w.ToArray();
            int max = packetSize - 8, off = 0;
            byte id = 1;
            var buf = new MemoryStream();
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                int len = n + 8;
                buf.WriteByte(type); buf.WriteByte((byte)(last ? 1 : 0));
                buf.WriteByte((byte)(len >> 8)); buf.WriteByte((byte)len);
                buf.WriteByte((byte)(spid >> 8)); buf.WriteByte((byte)spid);
                buf.WriteByte(id++); buf.WriteByte(0);
                buf.Write(data, off, n);
                off += n;
            } while (off < data.Length);
            var all = buf.ToArray();
            net.Write(all, 0, all.Length);
        }

        // ------------------------------------------------------------ login
        void PreLogin()
        {
            // The client's PRELOGIN options are never read. The reply always offers encryption
            // value 2 (not supported) and MARS off, so no TLS handshake follows, while SQL Server
            // negotiates encryption and can demand it.
            var w = new W();
            // VERSION, ENCRYPTION, INSTOPT, THREADID, MARS, terminator; data starts at 5*5+1 = 26
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = 26;
            for (byte i = 0; i < data.Length; i++)
            {
                w.U8(i); w.U8((byte)(off >> 8)); w.U8((byte)off); w.U8((byte)(data[i].Length >> 8)); w.U8((byte)data[i].Length);
                off += data[i].Length;
            }
            w.U8(0xFF);
            foreach (var d in data) w.Bytes(d);
            Send(w);
        }

        /// <summary>
        /// Only the packet size and database are read from LOGIN7; user name, password and the
        /// other fields are skipped. Every login succeeds and any database name is echoed back,
        /// where SQL Server checks both and refuses with an error.
        /// </summary>
        void Login(byte[] m)
        {
            int requested = BitConverter.ToInt32(m, 8);
            int ib = BitConverter.ToUInt16(m, 68), cch = BitConverter.ToUInt16(m, 70);
            if (cch > 0) database = Encoding.Unicode.GetString(m, ib, cch * 2);
            var w = new W();
            EnvString(w, 1, database, "master");
            w.U8(0xE3); w.U16(1 + 1 + 5 + 1); w.U8(7); w.U8(5); w.Bytes(Collation); w.U8(0);
            // LOGINACK
            string prog = "Microsoft SQL Server";
            w.U8(0xAD); w.U16((ushort)(1 + 4 + 1 + prog.Length * 2 + 4)); w.U8(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(prog);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            int size = requested >= 512 && requested <= 32767 ? requested : 4096;
            EnvString(w, 4, size.ToString(), "4096");
            Done(w, DONE, 0, 0, 0);
            Send(w);
            packetSize = size;
        }

        static void EnvString(W w, byte type, string nv, string ov)
        {
            w.U8(0xE3); w.U16((ushort)(1 + 1 + nv.Length * 2 + 1 + ov.Length * 2)); w.U8(type); w.BVarChar(nv); w.BVarChar(ov);
        }

        // ------------------------------------------------------------ requests
        static int SkipHeaders(byte[] m) { return m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0; }

        void Batch(byte[] m)
        {
            int p = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
            Execute(sql, null, false);
        }

        void Rpc(byte[] m)
        {
            var r = new R(m, SkipHeaders(m));
            ushort nl = r.U16();
            string proc;
            // Only sp_executesql, by name or by ProcID 10, is run; any other procedure gets error
            // 2812 below, whereas SQL Server executes it.
            if (nl == 0xFFFF) { ushort id = r.U16(); proc = id == 10 ? "sp_executesql" : "#" + id; }
            else proc = r.Ucs2(nl);
            // Option flags such as WITH RECOMPILE or no-metadata are ignored.
            r.U16(); // option flags
            var ps = new List<KeyValuePair<string, Param>>();
            while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
            {
                string name = r.Ucs2(r.U8());
                byte status = r.U8();
                var p = r.Value();
                p.Default = (status & 0x02) != 0;
                ps.Add(new KeyValuePair<string, Param>(name, p));
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || ps.Count == 0)
            {
                var w = new W(); Error(w, 2812, "Could not find stored procedure '" + proc + "'."); Done(w, DONEPROC, ERR, 0, 0); Send(w); return;
            }
            string sql = ps[0].Value.Value as string ?? "";
            string defs = ps.Count > 1 ? ps[1].Value.Value as string ?? "" : "";
            var pars = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in ps.Skip(2))
            {
                if (kv.Value.Default)
                {
                    var w = new W();
                    Error(w, 8178, "The parameterized query '(" + defs + ")' expects the parameter '" + kv.Key + "', which was not supplied.");
                    Done(w, DONEPROC, ERR, 0, 0); Send(w); return;
                }
                pars[kv.Key] = kv.Value;
            }
            Execute(sql, pars, true);
        }

        void Execute(string sql, Dictionary<string, Param> pars, bool rpc)
        {
            var w = new W();
            byte done = rpc ? DONEINPROC : DONE;
            int n = 0;
            try
            {
                lock (engine.Lock)
                {
                    engine.Run(sql, pars, session, res =>
                    {
                        if (n++ > 0) w.FlushPendingDone(MORE);
                        if (res.Cols != null) Rows(w, res);
                        ushort curCmd = res.Verb == "SELECT" ? (ushort)0xC1 : res.Verb == "INSERT" ? (ushort)0xC3 : res.Verb == "DELETE" ? (ushort)0xC4 : res.Verb == "UPDATE" ? (ushort)0xC5 : (ushort)0;
                        bool count = res.HasCount && (res.Cols != null || !session.NoCount);
                        w.PendingDone(done, count ? COUNT : (ushort)0, curCmd, count ? res.Count : 0);
                    });
                }
                if (rpc)
                {
                    w.FlushPendingDone(MORE);
                    // The RETURNSTATUS is always 0 and no RETURNVALUE tokens are written, so
                    // OUTPUT parameters never come back to the client as they do from SQL Server.
                    w.U8(0x79); w.I32(0);
                    Done(w, DONEPROC, 0, 0, 0);
                }
                else if (!w.FlushPendingDone(0)) Done(w, DONE, 0, 0, 0);
            }
            catch (SqlError e)
            {
                w.FlushPendingDone(MORE);
                Error(w, e.Number, e.Message);
                Done(w, rpc ? DONEPROC : DONE, ERR, 0, 0);
            }
            Send(w);
        }

        // ------------------------------------------------------------ tokens
        static void Done(W w, byte token, ushort status, ushort curCmd, long count)
        {
            w.U8(token); w.U16(status); w.U16(curCmd); w.I64(count);
        }

        static void Error(W w, int number, string msg)
        {
            if (msg.Length > 4000) msg = msg.Substring(0, 4000);
            string server = "sqlite-stand-in";
            w.U8(0xAA);
            w.U16((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.I32(number); w.U8(1); w.U8(16);
            w.U16((ushort)msg.Length); w.Bytes(Encoding.Unicode.GetBytes(msg));
            w.BVarChar(server); w.BVarChar(""); w.I32(1);
        }

        static void Rows(W w, Result res)
        {
            w.U8(0x81); w.U16((ushort)res.Cols.Count);
            foreach (var c in res.Cols)
            {
                // UserType is 0 and every column is flagged nullable, whatever its declaration.
                w.I32(0); w.U16(0x0001 | 0x0008);   // nullable, updatable unknown
                switch (c.T)
                {
                    case ST.Int: w.U8(0x26); w.U8(4); break;
                    case ST.BigInt: w.U8(0x26); w.U8(8); break;
                    case ST.SmallInt: w.U8(0x26); w.U8(2); break;
                    case ST.TinyInt: w.U8(0x26); w.U8(1); break;
                    case ST.Bit: w.U8(0x68); w.U8(1); break;
                    case ST.Decimal: w.U8(0x6A); w.U8(17); w.U8(c.Prec); w.U8(c.Scale); break;
                    case ST.Money: w.U8(0x6E); w.U8(8); break;
                    case ST.Float: w.U8(0x6D); w.U8(8); break;
                    case ST.Real: w.U8(0x6D); w.U8(4); break;
                    case ST.DateTime: w.U8(0x6F); w.U8(8); break;
                    case ST.Guid: w.U8(0x24); w.U8(16); break;
                    // Non-max text and binary columns always declare 8000 bytes instead of the
                    // column's own declared length.
                    case ST.NVarChar: w.U8(0xE7); w.U16(c.Max ? (ushort)0xFFFF : (ushort)8000); w.Bytes(Collation); break;
                    case ST.Binary: w.U8(0xA5); w.U16(c.Max ? (ushort)0xFFFF : (ushort)8000); break;
                }
                w.BVarChar(c.Name);
            }
            foreach (var row in res.Rows)
            {
                w.U8(0xD1);
                for (int i = 0; i < res.Cols.Count; i++) Value(w, res.Cols[i], Engine.Convert2(row[i], res.Cols[i]));
            }
        }

        static void Value(W w, ColMeta c, object v)
        {
            switch (c.T)
            {
                case ST.Int: case ST.BigInt: case ST.SmallInt: case ST.TinyInt:
                    {
                        if (v == null) { w.U8(0); return; }
                        long l = (long)v;
                        if (c.T == ST.Int) { w.U8(4); w.I32((int)l); }
                        else if (c.T == ST.BigInt) { w.U8(8); w.I64(l); }
                        else if (c.T == ST.SmallInt) { w.U8(2); w.U16((ushort)(short)l); }
                        else { w.U8(1); w.U8((byte)l); }
                        return;
                    }
                case ST.Bit: if (v == null) w.U8(0); else { w.U8(1); w.U8((bool)v ? (byte)1 : (byte)0); } return;
                case ST.Float: if (v == null) w.U8(0); else { w.U8(8); w.Bytes(BitConverter.GetBytes((double)v)); } return;
                case ST.Real: if (v == null) w.U8(0); else { w.U8(4); w.Bytes(BitConverter.GetBytes((float)v)); } return;
                case ST.Money:
                    {
                        if (v == null) { w.U8(0); return; }
                        long l = (long)decimal.Round((decimal)v * 10000m);
                        w.U8(8); w.I32((int)(l >> 32)); w.I32((int)(l & 0xFFFFFFFF));
                        return;
                    }
                case ST.Decimal:
                    {
                        if (v == null) { w.U8(0); return; }
                        decimal d = decimal.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                        var bits = decimal.GetBits(d);
                        int sc = (bits[3] >> 16) & 0xFF;
                        var mag = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                        mag *= BigInteger.Pow(10, c.Scale - sc);
                        var b = mag.ToByteArray();
                        w.U8(17); w.U8(d < 0 ? (byte)0 : (byte)1);
                        for (int i = 0; i < 16; i++) w.U8(i < b.Length ? b[i] : (byte)0);
                        return;
                    }
                case ST.DateTime:
                    {
                        if (v == null) { w.U8(0); return; }
                        var dt = (DateTime)v;
                        int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(dt.TimeOfDay.Ticks / 10000.0 * 0.3);
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        w.U8(8); w.I32(days); w.I32((int)(uint)ticks);
                        return;
                    }
                case ST.Guid: if (v == null) w.U8(0); else { w.U8(16); w.Bytes(((Guid)v).ToByteArray()); } return;
                case ST.NVarChar: case ST.Binary:
                    {
                        byte[] b = v == null ? null : c.T == ST.Binary ? (byte[])v : Encoding.Unicode.GetBytes((string)v);
                        if (!c.Max) { if (b == null) w.U16(0xFFFF); else { w.U16((ushort)b.Length); w.Bytes(b); } return; }
                        if (b == null) { w.I64(-1); return; }
                        w.I64(b.Length);
                        if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
                        w.I32(0);
                        return;
                    }
            }
        }
    }

    /// <summary>Little-endian token writer; holds back the latest DONE so its MORE bit can be set.</summary>
    sealed class W
    {
        readonly MemoryStream ms = new MemoryStream();
        byte pendTok; ushort pendStatus, pendCmd; long pendCount; bool pending;
        public void U8(byte b) { ms.WriteByte(b); }
        public void U16(ushort v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
        public void I32(int v) { for (int i = 0; i < 4; i++) ms.WriteByte((byte)(v >> (8 * i))); }
        public void I64(long v) { for (int i = 0; i < 8; i++) ms.WriteByte((byte)(v >> (8 * i))); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void PendingDone(byte tok, ushort status, ushort cmd, long count) { pendTok = tok; pendStatus = status; pendCmd = cmd; pendCount = count; pending = true; }
        public bool FlushPendingDone(ushort extra)
        {
            if (!pending) return false;
            pending = false;
            U8(pendTok); U16((ushort)(pendStatus | extra)); U16(pendCmd); I64(pendCount);
            return true;
        }
        public byte[] ToArray() { return ms.ToArray(); }
    }

    /// <summary>Reader of RPC parameters.</summary>
    sealed class R
    {
        readonly byte[] b; public int Pos;
        public R(byte[] buf, int pos) { b = buf; Pos = pos; }
        public byte U8() { return b[Pos++]; }
        public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long I64() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        public Param Value()
        {
            byte t = U8();
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    { U8(); int len = U8(); return len == 0 ? new Param() : Fixed(t, len); }
                case 0x30: return Fixed(0x26, 1);
                case 0x32: return Fixed(0x68, 1);
                case 0x34: return Fixed(0x26, 2);
                case 0x38: return Fixed(0x26, 4);
                case 0x7F: return Fixed(0x26, 8);
                case 0x3B: return Fixed(0x6D, 4);
                case 0x3E: return Fixed(0x6D, 8);
                case 0x3C: return Fixed(0x6E, 8);
                case 0x7A: return Fixed(0x6E, 4);
                case 0x3D: return Fixed(0x6F, 8);
                case 0x3A: return Fixed(0x6F, 4);
                case 0x6A: case 0x6C:
                    {
                        U8(); U8(); byte scale = U8();
                        int len = U8(); if (len == 0) return new Param();
                        bool pos = U8() == 1;
                        var mag = new BigInteger(Take(len - 1).Concat(new byte[] { 0 }).ToArray());
                        decimal d = (decimal)mag / (decimal)Math.Pow(10, scale);
                        // Decimal and numeric parameters reach the engine as double, as do money
                        // values below, so digits beyond double precision are lost where SQL
                        // Server keeps the exact value.
                        return new Param { Value = (double)(pos ? d : -d) };
                    }
                case 0x28:
                    { int len = U8(); if (len == 0) return new Param(); var x = Take(3); return new Param { Value = Engine.Fmt(new DateTime(1, 1, 1).AddDays(x[0] | x[1] << 8 | x[2] << 16)) }; }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        byte scale = U8(); int len = U8(); if (len == 0) return new Param();
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        var tb = Take(tl); long units = 0; for (int i = tl - 1; i >= 0; i--) units = units << 8 | tb[i];
                        long ticks = units * (long)Math.Pow(10, 7 - scale);
                        if (t == 0x29) return new Param { Value = new TimeSpan(ticks).ToString(), IsText = true };
                        var x = Take(3); var dt = new DateTime(1, 1, 1).AddDays(x[0] | x[1] << 8 | x[2] << 16).AddTicks(ticks);
                        if (t == 0x2B) { short off = (short)U16(); dt = dt.AddMinutes(off); }
                        return new Param { Value = Engine.Fmt(dt) };
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        ushort max = U16(); var coll = Take(5);
                        byte[] data = max == 0xFFFF ? Plp() : Short();
                        if (data == null) return new Param { IsText = true };
                        string s = t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Enc(coll).GetString(data);
                        return new Param { Value = Translator.NormalizeDate(s) ?? s, IsText = true };
                    }
                case 0xA5: case 0xAD:
                    { ushort max = U16(); var data = max == 0xFFFF ? Plp() : Short(); return new Param { Value = data }; }
                case 0x23: case 0x63:
                    {
                        I32(); var coll = Take(5); int len = I32();
                        if (len == -1) return new Param { IsText = true };
                        var data = Take(len);
                        return new Param { Value = t == 0x63 ? Encoding.Unicode.GetString(data) : Enc(coll).GetString(data), IsText = true };
                    }
                case 0x22: { I32(); int len = I32(); return len == -1 ? new Param() : new Param { Value = Take(len) }; }
                case 0xF1: { if (U8() != 0) throw new IOException("typed xml"); var d = Plp(); return new Param { Value = d == null ? null : Encoding.Unicode.GetString(d), IsText = true }; }
            }
            // Any other parameter type throws IOException, which Run treats as a closed connection
            // and ends the session silently, where SQL Server accepts further types such as
            // table-valued parameters.
            throw new IOException("unsupported parameter type 0x" + t.ToString("X2"));
        }

        byte[] Short() { ushort len = U16(); return len == 0xFFFF ? null : Take(len); }

        byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(b, Pos, n); Pos += n; }
            return ms.ToArray();
        }

        static Encoding Enc(byte[] coll)
        {
            int lcid = (coll[0] | coll[1] << 8 | coll[2] << 16) & 0xFFFFF;
            // Only a handful of LCIDs choose a code page; every other collation decodes as 1252.
            int cp = lcid == 0x0804 || lcid == 0x1004 ? 936 : lcid == 0x0404 || lcid == 0x0C04 ? 950 : lcid == 0x0411 ? 932 : lcid == 0x0412 ? 949 : 1252;
            return Encoding.GetEncoding(cp);
        }

        Param Fixed(byte t, int len)
        {
            var d = Take(len);
            switch (t)
            {
                case 0x26: return new Param { Value = len == 1 ? d[0] : len == 2 ? BitConverter.ToInt16(d, 0) : len == 4 ? BitConverter.ToInt32(d, 0) : BitConverter.ToInt64(d, 0) };
                case 0x68: return new Param { Value = (long)(d[0] != 0 ? 1 : 0) };
                case 0x6D: return new Param { Value = len == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0) };
                case 0x6E:
                    {
                        long v = len == 4 ? BitConverter.ToInt32(d, 0) : ((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4);
                        return new Param { Value = (double)(v / 10000m) };
                    }
                case 0x6F:
                    {
                        DateTime dt = len == 4 ? Epoch1900.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                                               : Epoch1900.AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) * 10 / 3.0));
                        return new Param { Value = Engine.Fmt(dt) };
                    }
                case 0x24: return new Param { Value = new Guid(d).ToString().ToUpperInvariant(), IsText = true };
            }
            throw new IOException("bad type");
        }
    }
}
