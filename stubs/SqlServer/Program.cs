// Stand-in for SQL Server's network side: listens on 127.0.0.1, speaks TDS 7.4 to
// System.Data.SqlClient and hands every statement on to MariaDB. A login opens a MariaDB
// connection with the same user, password and database; a stored procedure call becomes
// CALL name(...) with the parameters matched by name; OUT parameters come back through user
// variables; an OUT parameter named RETURN_VALUE gives the procedure's return status (a date one
// is a scalar function's value, sent as the unnamed return value).
// Usage: SqlServer [port=1433] [mariadb host=127.0.0.1] [mariadb port=3306]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace SqlServerStandIn
{
    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string msg) : base(msg) { Number = number; }
    }

    class Param
    {
        public string Name;
        public byte Status;
        public TType Type;
        public object Value;
        public bool Output => (Status & 1) != 0;
    }

    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string dbHost = args.Length > 1 ? args[1] : "127.0.0.1";
            int dbPort = args.Length > 2 ? int.Parse(args[2]) : 3306;
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, MariaDB at {dbHost}:{dbPort}");
            while (true)
            {
                var c = listener.AcceptTcpClient();
                new Thread(() => new Session(c, dbHost, dbPort).Run()) { IsBackground = true }.Start();
            }
        }
    }

    class Session
    {
        readonly TcpClient client;
        readonly string dbHost;
        readonly int dbPort;
        Stream net;
        int packetSize = 4096;
        string user, pass;
        MySqlConnection db;
        readonly Dictionary<string, List<(string Name, string Mode)>> procs = new(StringComparer.OrdinalIgnoreCase);

        public Session(TcpClient c, string host, int port) { client = c; dbHost = host; dbPort = port; }

        public void Run()
        {
            try
            {
                net = client.GetStream();
                while (true)
                {
                    var msg = Tds.ReadMessage(net, out byte type);
                    if (msg == null) break;
                    var w = new BinaryWriter(new MemoryStream());
                    bool keep = true;
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: keep = Login(msg, w); break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        // Messages are handled one at a time, so an attention is answered only
                        // after the previous request is fully answered; SQL Server would stop the
                        // running request.
                        case 0x06: Tds.Done(w, 0xFD, Tds.ATTN); break;
                        default:
                            // SqlConnection.BeginTransaction and the other transaction calls send
                            // transaction manager requests (type 0x0E), which land here and fail;
                            // SQL Server carries them out.
                            Tds.Error(w, 40000, 16, $"TDS message type 0x{type:X2} is not supported by the stand-in");
                            Tds.Done(w, 0xFD, Tds.ERROR);
                            break;
                    }
                    Tds.WriteMessage(net, 0x04, ((MemoryStream)w.BaseStream).ToArray(), packetSize);
                    if (!keep) break;
                }
            }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { db?.Dispose(); client.Dispose(); }
        }

        // VERSION 11.0, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, THREADID, MARS = off
        void PreLogin(BinaryWriter w)
        {
            // Because encryption is refused, a client whose connection string demands encryption
            // cannot connect; SQL Server would go on to a TLS handshake within the pre-login
            // exchange.
            var data = new byte[][] { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.Write((byte)i); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)data[i].Length);
                off += data[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var d in data) w.Write(d);
        }

        bool Login(byte[] m, BinaryWriter w)
        {
            // The client's TDS version is only logged: the LOGINACK below always claims 7.4,
            // whereas SQL Server answers with the version it agrees on with the client.
            uint version = BitConverter.ToUInt32(m, 4);
            packetSize = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
            string Field(int at, bool password = false)
            {
                int o = BitConverter.ToUInt16(m, at), n = BitConverter.ToUInt16(m, at + 2) * 2;
                var b = m.Skip(o).Take(n).ToArray();
                if (password)
                    for (int i = 0; i < b.Length; i++) { b[i] ^= 0xA5; b[i] = (byte)(b[i] << 4 | b[i] >> 4); }
                return Encoding.Unicode.GetString(b);
            }
            user = Field(40);
            pass = Field(44, true);
            string database = Field(68);
            Console.WriteLine($"login: TDS 0x{version:X8}, user '{user}', database '{database}', application '{Field(48)}'");
            try
            {
                db = new MySqlConnection(new MySqlConnectionStringBuilder
                {
                    Server = dbHost, Port = (uint)dbPort, UserID = user, Password = pass, Database = database,
                    AllowUserVariables = true, NoBackslashEscapes = true, GuidFormat = MySqlGuidFormat.None, ConvertZeroDateTime = true,
                    SslMode = MySqlSslMode.None, Pooling = false, DefaultCommandTimeout = 0
                }.ConnectionString);
                db.Open();
                new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", db).ExecuteNonQuery(); // T-SQL keeps '\' as is
            }
            catch (MySqlException e)
            {
                Tds.Error(w, e.Number == 1049 ? 4060 : 18456, 14, $"Login failed for user '{user}'. {e.Message}");
                Tds.Done(w, 0xFD, Tds.ERROR);
                return false;
            }
            Tds.EnvChange(w, 1, database, "");
            Tds.CollationChange(w);
            Tds.EnvChange(w, 4, packetSize.ToString(), packetSize.ToString());
            Tds.LoginAck(w, 0x74000004);
            Tds.Done(w, 0xFD, 0);
            return true;
        }

        // ALL_HEADERS (TDS 7.2+) come first in a batch and an RPC request.
        static BinaryReader Body(byte[] m)
        {
            var r = new BinaryReader(new MemoryStream(m));
            r.BaseStream.Position = BitConverter.ToUInt32(m, 0);
            return r;
        }

        void Batch(byte[] m, BinaryWriter w)
        {
            int skip = (int)BitConverter.ToUInt32(m, 0);
            string sql = Encoding.Unicode.GetString(m, skip, m.Length - skip);
            try
            {
                long n = Execute(w, sql, new List<Param>(), false);
                Tds.Done(w, 0xFD, n >= 0 ? Tds.COUNT : (ushort)0, 0, Math.Max(n, 0));
            }
            catch (Exception e) { Fail(w, e, 0xFD, 0); }
        }

        void Rpc(byte[] m, BinaryWriter w)
        {
            try { Rpcs(m, w); }
            catch (Exception e) { Fail(w, e, 0xFE, 0); } // a parameter of a type the stand-in can't read
        }

        void Rpcs(byte[] m, BinaryWriter w)
        {
            var r = Body(m);
            while (r.BaseStream.Position < m.Length)
            {
                int len = r.ReadUInt16(), procId = 0;
                string name = "";
                if (len == 0xFFFF) procId = r.ReadUInt16(); else name = Encoding.Unicode.GetString(r.ReadBytes(len * 2));
                // These are the option flags, such as WITH RECOMPILE and no-metadata; they are
                // read and ignored here, while SQL Server acts on them.
                r.ReadUInt16();
                var ps = new List<Param>();
                while (r.BaseStream.Position < m.Length)
                {
                    if (m[r.BaseStream.Position] >= 0xFE) { r.ReadByte(); break; }
                    var p = new Param { Name = Tds.BVarchar(r), Status = r.ReadByte(), Type = Tds.ReadTypeInfo(r) };
                    p.Value = Tds.ReadValue(r, p.Type);
                    ps.Add(p);
                }
                ushort more = r.BaseStream.Position < m.Length ? Tds.MORE : (ushort)0;
                try
                {
                    if (procId == 10 || name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                        ExecuteSql(w, ps, more);
                    else if (procId != 0)
                        throw new SqlError(2812, $"System procedure {procId} is not supported by the stand-in.");
                    else
                        CallProc(w, TSql.ProcName(name), ps, more);
                }
                catch (Exception e) { Fail(w, e, 0xFE, more); }
            }
        }

        void Fail(BinaryWriter w, Exception e, byte done, ushort more)
        {
            // MariaDB's own error numbers reach the client unchanged, so SqlException.Number shows
            // MariaDB codes rather than SQL Server's. Every error goes out at severity 16.
            int number = e is MySqlException me ? me.Number : e is SqlError se ? se.Number : 50000;
            if (!(e is MySqlException || e is SqlError)) Console.Error.WriteLine(e);
            Tds.Error(w, number, 16, e.Message);
            Tds.Done(w, done, (ushort)(Tds.ERROR | more));
        }

        // sp_executesql @stmt, @params, @p1, ...: a text command with parameters.
        void ExecuteSql(BinaryWriter w, List<Param> ps, ushort more)
        {
            // The @params declaration (ps[1]) is skipped, so the values go to MariaDB with the
            // types they arrived in; SQL Server converts them to the declared types.
            var args = ps.Skip(2).ToList();
            long n = Execute(w, Convert.ToString(ps[0].Value), args, true);
            if (n >= 0) Tds.Done(w, 0xFF, Tds.MORE | Tds.COUNT, 0, n);
            Finish(w, ps, 0, new Dictionary<Param, object>(), more);
        }

        // Runs a statement: result sets go out as COLMETADATA, ROW..., DONE; gives the rows affected.
        long Execute(BinaryWriter w, string sql, List<Param> args, bool inProc)
        {
            string file = TSql.BackupTarget(sql);
            if (file != null)
            {
                if (file.StartsWith("@")) file = Convert.ToString(args.First(a => a.Name.Equals(file, StringComparison.OrdinalIgnoreCase)).Value);
                Backup(file);
                return -1;
            }
            var cmd = new MySqlCommand(TSql.Translate(sql), db);
            foreach (var a in args) cmd.Parameters.AddWithValue(a.Name, a.Value);
            return Run(w, cmd, inProc);
        }

        long Run(BinaryWriter w, MySqlCommand cmd, bool inProc)
        {
            using var rd = cmd.ExecuteReader();
            do
            {
                if (rd.FieldCount == 0) continue;
                var schema = rd.GetColumnSchema();
                var types = schema.Select((c, i) => ColumnType(rd.GetFieldType(i), c)).ToArray();
                Tds.ColMetadata(w, schema.Select(c => c.ColumnName).ToArray(), types);
                long rows = 0;
                for (; rd.Read(); rows++)
                {
                    w.Write((byte)0xD1);
                    for (int i = 0; i < types.Length; i++) Tds.WriteValue(w, types[i], rd.IsDBNull(i) ? null : rd.GetValue(i));
                }
                Tds.Done(w, inProc ? (byte)0xFF : (byte)0xFD, Tds.MORE | Tds.COUNT, 0xC1, rows);
            } while (rd.NextResult());
            return rd.RecordsAffected;
        }

        static TType ColumnType(Type t, System.Data.Common.DbColumn c)
        {
            if (t == typeof(bool) || c.DataTypeName == "BIT" && c.ColumnSize == 1) return new TType(Tds.BITN, 1);
            if (t == typeof(byte)) return new TType(Tds.INTN, 1);
            if (t == typeof(sbyte) || t == typeof(short)) return new TType(Tds.INTN, 2);
            if (t == typeof(int) || t == typeof(ushort)) return new TType(Tds.INTN, 4);
            if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) return new TType(Tds.INTN, 8);
            if (t == typeof(float)) return new TType(Tds.FLTN, 4);
            if (t == typeof(double)) return new TType(Tds.FLTN, 8);
            if (t == typeof(decimal))
            {
                byte p = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
                return new TType(Tds.DECIMALN, 17, p, (byte)Math.Min(c.NumericScale ?? 0, p));
            }
            if (t == typeof(DateTime)) return c.DataTypeName == "DATE" ? new TType(Tds.DATEN) : new TType(Tds.DATETIMN, 8);
            if (t == typeof(byte[])) return new TType(Tds.VARBINARY, 0xFFFF);
            return new TType(Tds.NVARCHAR, 0xFFFF);
        }

        // CALL name(...): the procedure's parameters (information_schema.PARAMETERS) are matched by
        // name to the ones passed; those not passed get NULL; OUT/INOUT go through user variables.
        void CallProc(BinaryWriter w, string proc, List<Param> ps, ushort more)
        {
            if (!procs.TryGetValue(proc, out var formal))
            {
                formal = new List<(string, string)>();
                var q = new MySqlCommand("SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
                    "AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db);
                q.Parameters.AddWithValue("@name", proc);
                using (var rd = q.ExecuteReader())
                    while (rd.Read()) formal.Add((rd.GetString(0), rd.GetString(1)));
                if (formal.Count == 0)
                {
                    q.CommandText = "SELECT COUNT(*) FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE'";
                    if (Convert.ToInt32(q.ExecuteScalar()) == 0) throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
                }
                procs[proc] = formal;
            }
            foreach (var p in ps)
                if (!formal.Any(f => f.Name.Equals(p.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, $"{p.Name} is not a parameter for procedure {proc}.");
            var cmd = new MySqlCommand { Connection = db };
            var sets = new List<string>();
            var args = new List<string>();
            var outs = new List<(string Var, string Name, Param P)>();
            for (int i = 0; i < formal.Count; i++)
            {
                var f = formal[i];
                var p = ps.FirstOrDefault(x => x.Name.TrimStart('@').Equals(f.Name, StringComparison.OrdinalIgnoreCase));
                if (p != null) cmd.Parameters.AddWithValue("@p" + i, p.Value);
                // A formal parameter that is not passed becomes NULL here; SQL Server would use
                // its declared default, or raise an error if it has none.
                if (f.Mode == "IN") { args.Add(p == null ? "NULL" : "@p" + i); continue; }
                sets.Add($"SET @__o{i} = " + (p != null && f.Mode == "INOUT" ? "@p" + i : "NULL"));
                args.Add("@__o" + i);
                outs.Add(("@__o" + i, f.Name, p));
            }
            sets.Add($"CALL `{proc}`({string.Join(", ", args)})");
            cmd.CommandText = string.Join("; ", sets);
            long n = Run(w, cmd, true);
            int status = 0;
            object fn = null;
            var values = new Dictionary<Param, object>();
            if (outs.Count > 0)
                using (var rd = new MySqlCommand("SELECT " + string.Join(", ", outs.Select(o => o.Var)), db).ExecuteReader())
                {
                    rd.Read();
                    for (int i = 0; i < outs.Count; i++)
                    {
                        object v = rd.IsDBNull(i) ? null : rd.GetValue(i);
                        if (outs[i].Name.Equals("RETURN_VALUE", StringComparison.OrdinalIgnoreCase) && AsDate(v, out DateTime d)) fn = d;
                        else if (outs[i].Name.Equals("RETURN_VALUE", StringComparison.OrdinalIgnoreCase)) status = v == null ? 0 : Convert.ToInt32(v is byte[] b ? Encoding.UTF8.GetString(b) : v);
                        else if (outs[i].P != null) values[outs[i].P] = v;
                    }
                }
            if (n >= 0) Tds.Done(w, 0xFF, Tds.MORE | Tds.COUNT, 0, n);
            Finish(w, ps, status, values, more, fn);
        }

        // A user variable holding a DATE comes back as its text.
        static bool AsDate(object v, out DateTime d)
        {
            d = v is DateTime t ? t : default;
            string s = v is byte[] b ? Encoding.UTF8.GetString(b) : v as string;
            return v is DateTime || s != null && DateTime.TryParseExact(s, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d);
        }

        // RETURNSTATUS, a RETURNVALUE for each output parameter, DONEPROC.
        static void Finish(BinaryWriter w, List<Param> ps, int status, Dictionary<Param, object> values, ushort more, object fn = null)
        {
            w.Write((byte)0x79); w.Write(status);
            if (fn != null) Tds.ReturnValue(w, 0, "", new TType(Tds.DATEN), fn);
            for (int i = 0; i < ps.Count; i++)
                if (ps[i].Output)
                    Tds.ReturnValue(w, i, ps[i].Name, Tds.OutType(ps[i].Type), values.TryGetValue(ps[i], out var v) ? v : ps[i].Value);
            Tds.Done(w, 0xFE, more);
        }

        // BACKUP DATABASE ... TO DISK = 'file': a mysqldump of the connection's database into that file.
        void Backup(string file)
        {
            // The file is a mysqldump SQL script, not a SQL Server backup that RESTORE DATABASE
            // can read; any mysqldump failure is reported as error 3201.
            var psi = new ProcessStartInfo("mysqldump") { RedirectStandardError = true };
            foreach (var a in new[] { "-h", dbHost, "-P", dbPort.ToString(), "-u", user, "--routines", "--single-transaction", "--no-tablespaces", "--result-file=" + file, db.Database })
                psi.ArgumentList.Add(a);
            psi.Environment["MYSQL_PWD"] = pass;
            using var p = Process.Start(psi);
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error: {err.Trim()}");
        }
    }
}
