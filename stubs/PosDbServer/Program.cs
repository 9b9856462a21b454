// Stands in for the shop's SQL Server: `PosDbServer <port> <sqlite file>` answers SqlClient on 127.0.0.1:<port>
// from a SQLite file. SQL text runs after a few rewrites; a stored procedure answers from the table of its
// name (and <proc>_2), filtered by the parameters that name its columns. Every call is logged on stdout.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PosDbServer
{
    public static class Program
    {
        static int lastSpid = 50;

        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Log("PosDbServer listening on 127.0.0.1:" + args[0] + ", data in " + args[1]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Session session = new Session(client, Interlocked.Increment(ref lastSpid), args[1]);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        public static void Log(string line)
        {
            lock (typeof(Program)) Console.WriteLine(line);
        }
    }

    /// <summary>A result set: column names, their TDS types and the rows.</summary>
    public class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<TdsType> Types = new List<TdsType>();
        public List<object[]> Rows = new List<object[]>();
    }

    public class Param
    {
        public string Name;
        public byte Status;
        public TdsType Type;
        public object Value;
        public bool Out { get { return (Status & 1) != 0; } }
    }

    /// <summary>One client connection: its own SQLite connection, its transaction, its answers.</summary>
    public class Session
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex IfExists = new Regex(@"^\s*if\s+exists\s*\((?<q>.*?)\)\s*begin\b(?<a>.*?)\bend\s*(else\s*begin\b(?<b>.*)\bend)?\s*;?\s*$", I);
        readonly TcpClient client;
        readonly int spid;
        readonly TdsWire wire;
        readonly SQLiteConnection db;
        readonly MemoryStream o = new MemoryStream();
        readonly BinaryWriter w;
        long tran, lastTran;
        int lastDone, nextPacketSize = 4096;

        public Session(TcpClient client, int spid, string file)
        {
            this.client = client;
            this.spid = spid;
            wire = new TdsWire(client.GetStream(), spid);
            w = new BinaryWriter(o, Encoding.Unicode);
            db = new SQLiteConnection("Data Source=" + file + ";Default Timeout=10");
        }

        public void Run()
        {
            try
            {
                db.Open();
                byte type, status;
                for (byte[] m; (m = wire.Read(out type, out status)) != null;)
                {
                    o.SetLength(0);
                    lastDone = -1;
                    // On a reset-connection request, this stub only rolls back an open transaction
                    // and acknowledges the reset. SQL Server also resets the rest of the session
                    // state, such as SET options and temporary tables.
                    if ((status & 0x08) != 0)
                    {
                        if (tran != 0) try { Sql("ROLLBACK"); } catch (SQLiteException) { }
                        tran = 0;
                        EnvBin(18, new byte[0], new byte[0]);
                    }
                    if (type == 0x12) PreLogin();
                    else if (type == 0x10) Login(m);
                    else if (type == 0x01) Batch(m);
                    else if (type == 0x03) Rpc(m);
                    else if (type == 0x0E) TransactionRequest(m);
                    else Done(0xFD, 0x20, 0, 0);
                    w.Flush();
                    if (lastDone >= 0) o.GetBuffer()[lastDone + 1] &= 0xFE;
                    wire.Send(0x04, o.ToArray());
                    wire.PacketSize = nextPacketSize;
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException)) Program.Log(spid + " connection ended: " + e.Message);
            }
            finally
            {
                db.Dispose();
                client.Close();
            }
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT, MARS = off.
            w.Write(new byte[] { 0, 0, 0x15, 0, 6, 1, 0, 0x1B, 0, 1, 2, 0, 0x1C, 0, 1, 4, 0, 0x1D, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 2, 0, 0 });
        }

        /// <summary>
        /// Any login name and password is accepted without a check, unlike SQL Server. The database
        /// named in the login is only echoed back in the ENVCHANGE, and every session works on the
        /// same SQLite file.
        /// </summary>
        void Login(byte[] m)
        {
            int size = BitConverter.ToInt32(m, 8);
            string dbName = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
            EnvStr(1, dbName, "master");
            EnvBin(7, TdsType.Collation, new byte[0]);
            EnvStr(2, "us_english", "");
            int packet = size >= 512 && size <= 32767 ? size : 4096;
            EnvStr(4, packet.ToString(), "4096");
            string prog = "PosDbServer";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + prog.Length * 2));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 });
            BVar(prog);
            w.Write(new byte[] { 11, 0, 0, 0 });
            Done(0xFD, 0, 0, 0);
            nextPacketSize = packet;
            Program.Log(spid + " login " + dbName);
        }

        void Batch(byte[] m)
        {
            int h = BitConverter.ToInt32(m, 0);
            string text = Encoding.Unicode.GetString(m, h, m.Length - h);
            Program.Log(spid + " batch " + Regex.Replace(text.Trim(), @"\s+", " "));
            long mark = o.Position;
            try { RunBatch(Rewrite(text), new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), 0xFD); }
            catch (Exception e) { Fail(mark, e, 0xFD); }
            if (lastDone < 0) Done(0xFD, 0, 0, 0);
        }

        /// <summary>Transaction-manager requests: begin (5), commit (7), rollback (8) on this connection's SQLite transaction.</summary>
        void TransactionRequest(byte[] m)
        {
            int request = BitConverter.ToUInt16(m, BitConverter.ToInt32(m, 0));
            byte[] none = new byte[0];
            try
            {
                if (request != 5 && request != 7 && request != 8) throw new NotSupportedException("transaction request " + request + " is not served");
                Program.Log(spid + (request == 5 ? " begin tran" : request == 7 ? " commit" : " rollback"));
                Sql(request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK");
                if (request == 5)
                {
                    tran = ((long)spid << 32) | (uint)++lastTran;
                    EnvBin(8, BitConverter.GetBytes(tran), none);
                }
                else
                {
                    EnvBin((byte)(request == 7 ? 9 : 10), none, BitConverter.GetBytes(tran));
                    tran = 0;
                }
                Done(0xFD, 0, 0, 0);
            }
            catch (Exception e) { Error(e); Done(0xFD, 0x02, 0, 0); }
        }

        void Rpc(byte[] m)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(m), Encoding.Unicode);
            r.ReadBytes(r.ReadInt32() - 4);
            while (r.BaseStream.Position < m.Length)
            {
                int nameLen = r.ReadUInt16();
                // Of the numbered system procedures, only id 10 (sp_executesql) is recognised
                // here. SQL Server also serves others, such as sp_prepare and sp_execute. In this
                // stub any other id becomes the name sp_?, which is looked up as a table.
                string name = nameLen == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "sp_?") : Encoding.Unicode.GetString(r.ReadBytes(nameLen * 2));
                r.ReadUInt16();
                List<Param> ps = new List<Param>();
                try
                {
                    while (r.BaseStream.Position < m.Length && m[r.BaseStream.Position] != 0xFF && m[r.BaseStream.Position] != 0x80)
                    {
                        Param p = new Param { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)), Status = r.ReadByte() };
                        p.Type = TdsType.Read(r);
                        p.Value = p.Type.ReadValue(r);
                        ps.Add(p);
                    }
                }
                catch (NotSupportedException e) { Error(e); Done(0xFE, 0x03, 0, 0); return; }
                if (r.BaseStream.Position < m.Length) r.ReadByte();
                Call(Regex.Replace(name.Trim(), @"^\[?dbo\]?\.", "", I).Trim('[', ']'), ps);
            }
        }

        void Call(string proc, List<Param> ps)
        {
            long mark = o.Position;
            Program.Log(spid + " exec " + proc + " " + string.Join(", ", ps.Select(p => p.Name + "=" + (p.Value == null ? "NULL" : "'" + TdsType.Str(p.Value) + "'"))));
            try
            {
                ResultSet first = null;
                // A procedure with no table of its name gets a DONE that counts one row and
                // carries no error. SQL Server raises error 2812 for a stored procedure that does
                // not exist.
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    Dictionary<string, object> pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (Param p in ps.Skip(2)) pars[p.Name] = p.Value;
                    RunBatch(Rewrite((string)ps[0].Value), pars, 0xFF);
                }
                else if ((first = Table(proc, ps)) == null) Done(0xFF, 0x11, 0xC5, 1);
                else
                {
                    Send(first, 0xFF);
                    ResultSet second = Table(proc + "_2", ps);
                    if (second != null) Send(second, 0xFF);
                }
                // The return status is always 0. Each output parameter takes the first row's value
                // of the same-named column in the first result set, or NULL. SQL Server returns
                // whatever the procedure itself sets. For sp_executesql no result set is kept
                // here, so its outputs always come back NULL.
                w.Write((byte)0x79);
                w.Write(0);
                for (int i = 0; i < ps.Count; i++)
                {
                    if (!ps[i].Out) continue;
                    int col = first == null ? -1 : first.Names.FindIndex(n => n.Equals(ps[i].Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                    w.Write((byte)0xAC);
                    w.Write((ushort)i);
                    BVar(ps[i].Name);
                    w.Write((byte)1);
                    w.Write(0);
                    w.Write((ushort)1);
                    ps[i].Type.Write(w);
                    ps[i].Type.WriteValue(w, col < 0 || first.Rows.Count == 0 ? null : first.Rows[0][col]);
                }
                Done(0xFE, 0x01, 0, 0);
            }
            catch (Exception e) { Fail(mark, e, 0xFE); }
        }

        /// <summary>select * from the table named like the procedure, where each column named like an input parameter equals its value.</summary>
        ResultSet Table(string name, List<Param> ps)
        {
            SQLiteCommand cmd = new SQLiteCommand("select name from sqlite_master where type in ('table','view') and name = @n collate nocase", db);
            cmd.Parameters.AddWithValue("@n", name);
            string table = (string)cmd.ExecuteScalar();
            if (table == null) return null;
            List<string> cols = Query(new SQLiteCommand("select * from \"" + table + "\" limit 0", db)).Names, where = new List<string>();
            cmd = new SQLiteCommand(db);
            foreach (Param p in ps)
            {
                string col = cols.FirstOrDefault(c => c.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                if (p.Out || p.Value == null || col == null) continue;
                where.Add("\"" + col + "\" = @p" + where.Count);
                cmd.Parameters.AddWithValue("@p" + (where.Count - 1), p.Value);
            }
            cmd.CommandText = "select * from \"" + table + "\"" + (where.Count > 0 ? " where " + string.Join(" and ", where) : "");
            return Query(cmd);
        }

        /// <summary>The rewrites of SQL Server text into SQLite text.</summary>
        string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\[?\bdbo\]?\.", "", I);
            // SQLite's datetime('now','localtime') gives text to the second, whereas getdate()
            // gives a datetime with fractions of a second.
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", I);
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", I);
            sql = Regex.Replace(sql, @"@@spid\b", spid.ToString(), I);
            sql = Regex.Replace(sql, @"\bobject_id\s*\(\s*'([^']*)'\s*\)", "(select id from sysobjects where name = '$1')", I);
            sql = Regex.Replace(sql, @"\b(fn_\w+)\s*\(\s*\)", m => Function(m.Groups[1].Value) ?? m.Value, I);
            return Left(sql);
        }

        /// <summary>A database function with no arguments: the first column of the first row of the table of its name.</summary>
        string Function(string name)
        {
            ResultSet table = Table(name, new List<Param>());
            return table == null ? null : "(select \"" + table.Names[0] + "\" from \"" + name + "\" limit 1)";
        }

        static string Left(string s)
        {
            Match m = Regex.Match(s, @"\bleft\s*\(", I);
            if (!m.Success) return s;
            int start = m.Index + m.Length, depth = 1, comma = -1, i = start;
            for (; i < s.Length && depth > 0; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 1) comma = i;
            }
            if (comma < 0 || depth > 0) return s;
            return s.Substring(0, m.Index) + "substr(" + Left(s.Substring(start, comma - start)) + ",1," + s.Substring(comma + 1, i - comma - 2) + ")" + Left(s.Substring(i));
        }

        /// <summary>Runs the statements of a batch; false when a `return` ended it.</summary>
        bool RunBatch(string sql, Dictionary<string, object> pars, byte doneToken)
        {
            Match m = IfExists.Match(sql);
            if (m.Success) return RunBatch(Query(Command(m.Groups["q"].Value, pars)).Rows.Count > 0 ? m.Groups["a"].Value : m.Groups["b"].Value, pars, doneToken);
            foreach (string statement in Split(sql))
            {
                if (statement.Equals("return", StringComparison.OrdinalIgnoreCase)) return false;
                int count;
                ResultSet set = Query(Command(statement, pars), out count);
                if (set != null) Send(set, doneToken);
                else Done(doneToken, 0x11, 0xC5, count);
            }
            return true;
        }

        static IEnumerable<string> Split(string sql)
        {
            bool quoted = false;
            int start = 0;
            for (int i = 0; i <= sql.Length; i++)
            {
                if (i < sql.Length && sql[i] == '\'') quoted = !quoted;
                if (i < sql.Length && (sql[i] != ';' || quoted)) continue;
                string s = sql.Substring(start, i - start).Trim();
                if (s.Length > 0) yield return s;
                start = i + 1;
            }
        }

        SQLiteCommand Command(string sql, Dictionary<string, object> pars)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, db);
            foreach (KeyValuePair<string, object> p in pars)
                if (Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase)) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        void Sql(string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        ResultSet Query(SQLiteCommand cmd)
        {
            int count;
            return Query(cmd, out count) ?? new ResultSet();
        }

        /// <summary>Runs one statement: its rows typed by the declared column types, or null and the rows it changed.</summary>
        static ResultSet Query(SQLiteCommand cmd, out int count)
        {
            using (cmd)
            using (SQLiteDataReader rd = cmd.ExecuteReader())
            {
                count = rd.RecordsAffected;
                if (rd.FieldCount == 0) return null;
                ResultSet set = new ResultSet();
                string[] declared = new string[rd.FieldCount];
                for (int i = 0; i < rd.FieldCount; i++)
                {
                    set.Names.Add(rd.GetName(i));
                    declared[i] = rd.GetDataTypeName(i);
                }
                while (rd.Read())
                {
                    object[] row = new object[rd.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                    set.Rows.Add(row);
                }
                for (int i = 0; i < declared.Length; i++) set.Types.Add(TypeOf(declared[i], set.Rows.Select(r => r[i]).Where(v => v != null).ToList()));
                count = set.Rows.Count;
                return set;
            }
        }

        /// <summary>integer -> int, real/float -> float, decimal/numeric/money -> decimal, datetime -> datetime, else nvarchar.</summary>
        static TdsType TypeOf(string declared, List<object> values)
        {
            // Types come from the SQLite declaration and the values, not from SQL Server's column
            // types. An integer column is int or bigint depending on whether the returned values
            // fit in 32 bits, so one column can change width between queries. A column declared
            // bit falls through to nvarchar. A decimal's scale is the largest among the returned
            // values, capped at 8.
            string d = (declared ?? "").ToLowerInvariant();
            if (d == "" && values.Count > 0)
            {
                object v = values[0];
                d = v is long || v is int ? "int" : v is double ? "float" : v is decimal ? "decimal" : v is DateTime ? "datetime" : "text";
            }
            if (d.Contains("int")) return TdsType.Int(values.All(v => { long l; return !long.TryParse(TdsType.Str(v), out l) || (l >= int.MinValue && l <= int.MaxValue); }) ? 4 : 8);
            if (d.Contains("real") || d.Contains("floa") || d.Contains("doub")) return TdsType.Float();
            if (d.Contains("dec") || d.Contains("numeric") || d.Contains("money"))
                return TdsType.Decimal((byte)values.Select(v => Math.Min(8, (decimal.GetBits(Convert.ToDecimal(v, System.Globalization.CultureInfo.InvariantCulture))[3] >> 16) & 0xFF)).DefaultIfEmpty(0).Max());
            if (d.Contains("date") || d.Contains("time")) return TdsType.DateTime();
            return TdsType.NVarChar(values.Any(v => TdsType.Str(v).Length > 4000));
        }

        void Send(ResultSet set, byte doneToken)
        {
            w.Write((byte)0x81);
            w.Write((ushort)set.Names.Count);
            for (int i = 0; i < set.Names.Count; i++)
            {
                w.Write(0);
                w.Write((ushort)1);
                set.Types[i].Write(w);
                BVar(set.Names[i]);
            }
            foreach (object[] row in set.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++) set.Types[i].WriteValue(w, row[i]);
            }
            Done(doneToken, 0x11, 0xC1, set.Rows.Count);
        }

        void Done(byte token, int status, int cmd, long count)
        {
            w.Flush();
            lastDone = (int)o.Position;
            w.Write(token);
            w.Write((ushort)status);
            w.Write((ushort)cmd);
            w.Write(count);
        }

        /// <summary>Drops what the failed request had written, then answers the error.</summary>
        void Fail(long mark, Exception e, byte doneToken)
        {
            w.Flush();
            // Results of statements that already ran in the batch are dropped from the answer, yet
            // their changes stay in the database. SQL Server would have sent those results ahead
            // of the error.
            o.SetLength(mark);
            Error(e);
            Done(doneToken, 0x03, 0, 0);
        }

        /// <summary>An ERROR token with SQLite's text; a unique-constraint failure names the unique index, as SQL Server does.</summary>
        void Error(Exception e)
        {
            string msg = e.Message;
            int number = 50000;
            // SQL Server gives 2627 for a violated PRIMARY KEY or UNIQUE constraint and 2601 only
            // for a unique index. Here every matched unique index gives 2601, with SQLite's text
            // in place of the duplicate key value. Every other failure gives 50000 with severity
            // 16.
            Match u = Regex.Match(msg, @"UNIQUE constraint failed: ([\w.,\s]+)");
            if (u.Success)
            {
                string[] cols = u.Groups[1].Value.Split(',').Select(c => c.Trim()).ToArray();
                string table = cols[0].Split('.')[0];
                string key = string.Join(",", cols.Select(c => c.Split('.').Last()).OrderBy(c => c));
                foreach (object[] index in Query(new SQLiteCommand("pragma index_list(\"" + table + "\")", db)).Rows)
                {
                    if (Convert.ToInt32(index[2]) == 0) continue;
                    ResultSet info = Query(new SQLiteCommand("pragma index_info(\"" + index[1] + "\")", db));
                    if (string.Join(",", info.Rows.Select(r => (string)r[2]).OrderBy(c => c)) != key) continue;
                    msg = "Cannot insert duplicate key row in object 'dbo." + table + "' with unique index '" + index[1] + "'. " + msg;
                    number = 2601;
                    break;
                }
            }
            Program.Log(spid + " error " + Regex.Replace(msg, @"\s+", " "));
            if (msg.Length > 4000) msg = msg.Substring(0, 4000);
            string server = "PosDbServer";
            w.Write((byte)0xAA);
            w.Write((ushort)(14 + msg.Length * 2 + server.Length * 2));
            w.Write(number);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)msg.Length);
            w.Write(Encoding.Unicode.GetBytes(msg));
            BVar(server);
            BVar("");
            w.Write(1);
        }

        void EnvStr(byte type, string value, string old)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + (value.Length + old.Length) * 2));
            w.Write(type);
            BVar(value);
            BVar(old);
        }

        void EnvBin(byte type, byte[] value, byte[] old)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + value.Length + old.Length));
            w.Write(type);
            w.Write((byte)value.Length);
            w.Write(value);
            w.Write((byte)old.Length);
            w.Write(old);
        }

        void BVar(string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
