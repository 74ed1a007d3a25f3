// STAND-IN FOR SQL SERVER (not SQL Server). A small TDS 7.4 server that the real
// System.Data.SqlClient connects to and that hands the SQL to SQLite (Microsoft.Data.Sqlite).
// It serves only what Průzkumník sends: PRELOGIN without encryption, LOGIN7 (any SQL login is
// accepted; sign-in is not rebuilt), SQL batches, RPC sp_executesql, transaction begin / commit /
// rollback, and result sets typed from their values. The few T-SQL spellings the program uses
// and SQLite writes otherwise are translated in Translate(); there is no general T-SQL parser.
//
// Start:  dotnet run --project stubs/SqlServer -- --db DbPruzkumnik.db [--port 1433] [--init script.sql]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static string dbPath;

    static int Main(string[] args)
    {
        int port = 1433;
        string init = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--db") dbPath = Path.GetFullPath(args[i + 1]);
            else if (args[i] == "--init") init = args[i + 1];
        }
        if (dbPath == null)
        {
            Console.Error.WriteLine("usage: --db FILE [--port 1433] [--init SCRIPT.sql]");
            return 2;
        }
        if (init != null)
        {
            if (File.Exists(dbPath)) File.Delete(dbPath);
            using (SqliteConnection con = Open())
            {
                foreach (string statement in Split(File.ReadAllText(init)))
                {
                    using (SqliteCommand cmd = new SqliteCommand(Translate(statement), con)) cmd.ExecuteNonQuery();
                }
                new SqliteCommand("PRAGMA journal_mode=WAL", con).ExecuteNonQuery();
            }
            Console.WriteLine("database " + dbPath + " made from " + init);
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", database " + dbPath);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    public static SqliteConnection Open()
    {
        SqliteConnection con = new SqliteConnection("Data Source=" + dbPath + ";Default Timeout=30");
        con.Open();
        return con;
    }

    /// <summary>Splits a batch into statements at semicolons outside quotes and brackets.</summary>
    public static List<string> Split(string sql)
    {
        List<string> list = new List<string>();
        StringBuilder sb = new StringBuilder();
        char quote = '\0';
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (quote != '\0')
            {
                if (c == quote) quote = '\0';
            }
            else if (c == '\'' || c == '"') quote = c;
            else if (c == '[') quote = ']';
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                while (i < sql.Length && sql[i] != '\n') i++;
                continue;
            }
            else if (c == ';')
            {
                if (sb.ToString().Trim().Length > 0) list.Add(sb.ToString());
                sb.Clear();
                continue;
            }
            sb.Append(c);
        }
        if (sb.ToString().Trim().Length > 0) list.Add(sb.ToString());
        return list;
    }

    /// <summary>The T-SQL that Průzkumník writes and SQLite spells otherwise.</summary>
    public static string Translate(string sql)
    {
        const RegexOptions o = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        sql = Regex.Replace(sql, @"@@identity", "last_insert_rowid()", o);
        sql = Regex.Replace(sql, @"@@rowcount", "changes()", o);
        sql = Regex.Replace(sql, @"^\s*insert\s+(?!into\b)", "INSERT INTO ", o);
        sql = Regex.Replace(sql, @"^\s*delete\s+(?!from\b)", "DELETE FROM ", o);
        Match top = Regex.Match(sql, @"^(\s*select\s+)top\s+(\d+)\s+(.*?)\s*$", o);
        if (top.Success) sql = top.Groups[1].Value + top.Groups[3].Value + " LIMIT " + top.Groups[2].Value;
        sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)(\s+not\s+null)?\s+primary\s+key", "INTEGER PRIMARY KEY AUTOINCREMENT", o);
        sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", o);
        sql = Regex.Replace(sql, @"\bN'", "'", o);
        sql = Regex.Replace(sql, @"\bcol_length\s*\(\s*'([^']*)'\s*,\s*'([^']*)'\s*\)", "(SELECT 1 FROM pragma_table_info('$1') WHERE name = '$2')", o);
        return sql;
    }
}

/// <summary>One client connection with its own SQLite connection.</summary>
class Session
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
    static long transactionCounter;

    TcpClient client;
    Stream stream;
    SqliteConnection con;
    byte[] transaction;
    MemoryStream output = new MemoryStream();

    public Session(TcpClient client_)
    {
        client = client_;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            con = Program.Open();
            while (true)
            {
                int type;
                byte[] message = ReadMessage(out type);
                if (message == null) break;
                output.SetLength(0);
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(message); break;
                    case 0x01: Batch(message); break;
                    case 0x03: Rpc(message); break;
                    case 0x0E: TransactionManager(message); break;
                    default: Error("Unsupported TDS packet type " + type); Done(0xFD, 0x0002, 0); break;
                }
                Send();
            }
        }
        catch (IOException) { }
        catch (Exception ex) { Console.Error.WriteLine(ex); }
        finally
        {
            if (con != null) con.Dispose();
            client.Close();
        }
    }

    byte[] ReadMessage(out int type)
    {
        type = 0;
        MemoryStream ms = new MemoryStream();
        byte[] header = new byte[8];
        while (true)
        {
            if (!ReadFully(header, 8)) return null;
            type = header[0];
            int length = (header[2] << 8) | header[3];
            byte[] body = new byte[length - 8];
            if (!ReadFully(body, body.Length)) return null;
            ms.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) return ms.ToArray();
        }
    }

    bool ReadFully(byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0) return false;
            read += n;
        }
        return true;
    }

    void Send()
    {
        byte[] data = output.ToArray();
        int offset = 0;
        byte packetId = 1;
        do
        {
            int chunk = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + chunk >= data.Length;
            byte[] packet = new byte[chunk + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, chunk);
            stream.Write(packet, 0, packet.Length);
            offset += chunk;
        } while (offset < data.Length);
        stream.Flush();
    }

    // ---- writing tokens ----
    void B(int b) { output.WriteByte((byte)b); }
    void U16(int v) { B(v); B(v >> 8); }
    void U32(long v) { U16((int)(v & 0xFFFF)); U16((int)((v >> 16) & 0xFFFF)); }
    void U64(long v) { U32(v & 0xFFFFFFFFL); U32((v >> 32) & 0xFFFFFFFFL); }
    void Bytes(byte[] b) { output.Write(b, 0, b.Length); }
    void BVarchar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    void UsVarchar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    void Token(int token, Action body)
    {
        MemoryStream saved = output;
        output = new MemoryStream();
        body();
        byte[] content = output.ToArray();
        output = saved;
        B(token);
        U16(content.Length);
        Bytes(content);
    }

    void EnvChange(int type, byte[] newValue, byte[] oldValue)
    {
        Token(0xE3, () => { B(type); B(newValue.Length); Bytes(newValue); B(oldValue.Length); Bytes(oldValue); });
    }

    void EnvChangeString(int type, string newValue, string oldValue)
    {
        Token(0xE3, () => { B(type); BVarchar(newValue); BVarchar(oldValue); });
    }

    void Done(int token, int status, long count, int command = 0xC1)
    {
        B(token);
        U16(status);
        U16(command);
        U64(count);
    }

    void Error(string message)
    {
        Token(0xAA, () =>
        {
            U32(50000);
            B(1);
            B(16);
            UsVarchar(message);
            BVarchar("SqlServerStandIn");
            BVarchar("");
            U32(1);
        });
    }

    // ---- requests ----
    void PreLogin()
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID (empty), MARS, terminator
        int[][] options = { new[] { 0, 6 }, new[] { 1, 1 }, new[] { 2, 1 }, new[] { 3, 0 }, new[] { 4, 1 } };
        int offset = options.Length * 5 + 1;
        foreach (int[] option in options)
        {
            B(option[0]);
            B(offset >> 8); B(offset);
            B(option[1] >> 8); B(option[1]);
            offset += option[1];
        }
        B(0xFF);
        Bytes(new byte[] { 16, 0, 0x10, 0, 0, 0 });
        B(2);
        B(0);
        B(0);
    }

    void Login(byte[] message)
    {
        string database = "DbPruzkumnik";
        int ib = BitConverter.ToUInt16(message, 68), cch = BitConverter.ToUInt16(message, 70);
        // The requested database name is echoed back without checking that it exists, whereas SQL
        // Server refuses the login when that database cannot be opened.
        if (cch > 0) database = Encoding.Unicode.GetString(message, ib, cch * 2);
        EnvChangeString(1, database, "master");
        EnvChange(7, Collation, new byte[0]);
        Token(0xAD, () =>
        {
            B(1);
            // Fixed version bytes are sent whatever the client asked for, unlike SQL Server, which
            // reports its own protocol and product version.
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarchar("Microsoft SQL Server");
            Bytes(new byte[] { 16, 0, 0x10, 0 });
        });
        EnvChangeString(4, PacketSize.ToString(), PacketSize.ToString());
        Done(0xFD, 0, 0);
    }

    static int SkipAllHeaders(byte[] message)
    {
        return (int)BitConverter.ToUInt32(message, 0);
    }

    void Batch(byte[] message)
    {
        int start = SkipAllHeaders(message);
        string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
        Execute(sql, new Dictionary<string, object>(), false);
    }

    void TransactionManager(byte[] message)
    {
        int pos = SkipAllHeaders(message);
        int request = BitConverter.ToUInt16(message, pos);
        try
        {
            if (request == 5)
            {
                Exec("BEGIN");
                transaction = BitConverter.GetBytes(Interlocked.Increment(ref transactionCounter));
                EnvChange(8, transaction, new byte[0]);
            }
            else if (request == 7 || request == 8)
            {
                Exec(request == 7 ? "COMMIT" : "ROLLBACK");
                EnvChange(request == 7 ? 9 : 10, new byte[0], transaction ?? new byte[8]);
                transaction = null;
            }
            // Transaction-manager requests other than begin, commit and rollback are answered as
            // done with no effect, while SQL Server carries them out.
            Done(0xFD, 0, 0);
        }
        catch (SqliteException ex)
        {
            Error(ex.Message);
            Done(0xFD, 0x0002, 0);
        }
    }

    void Exec(string sql)
    {
        using (SqliteCommand cmd = new SqliteCommand(sql, con)) cmd.ExecuteNonQuery();
    }

    void Rpc(byte[] m)
    {
        int pos = SkipAllHeaders(m);
        int nameLength = BitConverter.ToUInt16(m, pos); pos += 2;
        // The procedure name or id is skipped and every RPC is run as sp_executesql, whereas SQL
        // Server calls the procedure the request names.
        if (nameLength == 0xFFFF) pos += 2;
        else pos += nameLength * 2;
        pos += 2;
        List<object> values = new List<object>();
        List<string> names = new List<string>();
        while (pos < m.Length)
        {
            int len = m[pos++];
            names.Add(Encoding.Unicode.GetString(m, pos, len * 2).TrimStart('@'));
            pos += len * 2;
            pos++;
            values.Add(ReadValue(m, ref pos));
        }
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        // The first value is taken as the SQL text and the second, the parameter declarations, is
        // ignored. Declared types and output parameters are therefore not applied as SQL Server
        // would apply them.
        for (int i = 2; i < values.Count; i++) parameters[names[i]] = values[i];
        Execute(Convert.ToString(values[0]), parameters, true);
    }

    static object ReadValue(byte[] m, ref int pos)
    {
        int type = m[pos++];
        switch (type)
        {
            case 0xE7: case 0xEF:
                {
                    int max = BitConverter.ToUInt16(m, pos); pos += 2 + 5;
                    if (max == 0xFFFF)
                    {
                        ulong total = BitConverter.ToUInt64(m, pos); pos += 8;
                        if (total == ulong.MaxValue) return DBNull.Value;
                        MemoryStream ms = new MemoryStream();
                        while (true)
                        {
                            int chunk = (int)BitConverter.ToUInt32(m, pos); pos += 4;
                            if (chunk == 0) break;
                            ms.Write(m, pos, chunk); pos += chunk;
                        }
                        return Encoding.Unicode.GetString(ms.ToArray());
                    }
                    int length = BitConverter.ToUInt16(m, pos); pos += 2;
                    if (length == 0xFFFF) return DBNull.Value;
                    string s = Encoding.Unicode.GetString(m, pos, length); pos += length;
                    return s;
                }
            case 0x26: case 0x68: case 0x6D: case 0x6F:
                {
                    pos++;
                    int length = m[pos++];
                    object value = DBNull.Value;
                    if (length == 0) return value;
                    if (type == 0x26) value = length == 1 ? m[pos] : length == 2 ? BitConverter.ToInt16(m, pos) : length == 4 ? BitConverter.ToInt32(m, pos) : BitConverter.ToInt64(m, pos);
                    else if (type == 0x68) value = m[pos] != 0 ? 1L : 0L;
                    else if (type == 0x6D) value = length == 4 ? BitConverter.ToSingle(m, pos) : BitConverter.ToDouble(m, pos);
                    else value = Base1900.AddDays(BitConverter.ToInt32(m, pos)).AddMilliseconds(BitConverter.ToUInt32(m, pos + 4) * 10.0 / 3.0);
                    pos += length;
                    return value;
                }
            case 0x6C: case 0x6A:
                {
                    pos++;
                    pos++;
                    int scale = m[pos++];
                    int length = m[pos++];
                    if (length == 0) return DBNull.Value;
                    bool positive = m[pos] == 1;
                    byte[] magnitude = new byte[length];
                    Array.Copy(m, pos + 1, magnitude, 0, length - 1);
                    pos += length;
                    decimal d = (decimal)new System.Numerics.BigInteger(magnitude);
                    for (int i = 0; i < scale; i++) d /= 10;
                    return (double)(positive ? d : -d);
                }
            default:
                // Any other parameter type throws, which ends the whole connection in Run; SQL
                // Server accepts every type it defines.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    // ---- running SQL ----
    void Execute(string batch, Dictionary<string, object> parameters, bool rpc)
    {
        int doneToken = rpc ? 0xFF : 0xFD;
        List<string> statements = Program.Split(batch);
        for (int i = 0; i < statements.Count; i++)
        {
            bool last = i == statements.Count - 1 && !rpc;
            try
            {
                using (SqliteCommand cmd = new SqliteCommand(Program.Translate(statements[i]), con))
                {
                    foreach (KeyValuePair<string, object> p in parameters)
                        cmd.Parameters.AddWithValue("@" + p.Key, p.Value);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount > 0)
                        {
                            long rows = Result(reader);
                            Done(doneToken, (last ? 0 : 1) | 0x10, rows);
                        }
                        else
                            Done(doneToken, (last ? 0 : 1) | 0x10, Math.Max(reader.RecordsAffected, 0), 0xC5);
                    }
                }
            }
            catch (SqliteException ex)
            {
                Error(ex.Message);
                Done(doneToken, (last ? 0 : 1) | 0x02, 0);
                // After a failing statement the rest of the batch is skipped, while SQL Server
                // goes on to the next statement after many statement-level errors.
                if (!rpc) return;
                break;
            }
        }
        if (statements.Count == 0 && !rpc) Done(0xFD, 0, 0);
        if (rpc)
        {
            // The return status is always 0 and no output parameter values follow, unlike SQL
            // Server, which returns them.
            B(0x79); U32(0);
            Done(0xFE, 0, 0);
        }
    }

    enum Kind { Int4, Int8, Float, Bit, DateTime, Text }

    long Result(SqliteDataReader reader)
    {
        int n = reader.FieldCount;
        string[] declared = new string[n];
        for (int c = 0; c < n; c++)
        {
            try { declared[c] = reader.GetDataTypeName(c).ToLowerInvariant(); }
            catch { declared[c] = ""; }
        }
        List<object[]> rows = new List<object[]>();
        while (reader.Read())
        {
            object[] row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
        }
        Kind[] kinds = new Kind[n];
        int[] maxText = new int[n];
        for (int c = 0; c < n; c++)
        {
            bool text = false, real = false, integer = false, big = false;
            foreach (object[] row in rows)
            {
                object v = row[c];
                if (v is string) { text = true; maxText[c] = Math.Max(maxText[c], ((string)v).Length); }
                else if (v is double) real = true;
                else if (v is long) { integer = true; if ((long)v > int.MaxValue || (long)v < int.MinValue) big = true; }
                else if (v is byte[]) text = true;
            }
            string d = declared[c];
            if (d.Contains("bit")) kinds[c] = Kind.Bit;
            else if (d.Contains("date") || d.Contains("time")) kinds[c] = Kind.DateTime;
            else if (text) kinds[c] = Kind.Text;
            else if (real) kinds[c] = Kind.Float;
            else if (integer) kinds[c] = (big || d.Contains("bigint")) ? Kind.Int8 : Kind.Int4;
            else if (d.Contains("int")) kinds[c] = d.Contains("bigint") ? Kind.Int8 : Kind.Int4;
            else if (d.Contains("float") || d.Contains("real") || d.Contains("decimal") || d.Contains("numeric")) kinds[c] = Kind.Float;
            else kinds[c] = Kind.Text;
        }

        B(0x81);
        U16(n);
        for (int c = 0; c < n; c++)
        {
            U32(0);
            U16(0x0001);
            switch (kinds[c])
            {
                case Kind.Int4: B(0x26); B(4); break;
                case Kind.Int8: B(0x26); B(8); break;
                case Kind.Float: B(0x6D); B(8); break;
                case Kind.Bit: B(0x68); B(1); break;
                case Kind.DateTime: B(0x6F); B(8); break;
                default: B(0xE7); U16(maxText[c] > 4000 ? 0xFFFF : 8000); Bytes(Collation); break;
            }
            BVarchar(reader.GetName(c));
        }
        foreach (object[] row in rows)
        {
            B(0xD1);
            for (int c = 0; c < n; c++) WriteValue(kinds[c], row[c], maxText[c] > 4000);
        }
        return rows.Count;
    }

    void WriteValue(Kind kind, object v, bool plp)
    {
        if (v is byte[]) v = Encoding.UTF8.GetString((byte[])v);
        switch (kind)
        {
            case Kind.Int4:
            case Kind.Int8:
                if (v is DBNull) { B(0); return; }
                long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                if (kind == Kind.Int4) { B(4); U32(l); } else { B(8); U64(l); }
                return;
            case Kind.Float:
                if (v is DBNull) { B(0); return; }
                B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture)));
                return;
            case Kind.Bit:
                if (v is DBNull) { B(0); return; }
                B(1); B(Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0 ? 1 : 0);
                return;
            case Kind.DateTime:
                DateTime dt;
                if (v is DBNull || !DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    B(0); return;
                }
                B(8);
                U32((dt.Date - Base1900).Days);
                U32((long)Math.Round((dt - dt.Date).TotalMilliseconds * 3.0 / 10.0));
                return;
            default:
                if (plp)
                {
                    if (v is DBNull) { U64(-1); return; }
                    byte[] data = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    U64(data.Length);
                    if (data.Length > 0) { U32(data.Length); Bytes(data); }
                    U32(0);
                    return;
                }
                if (v is DBNull) { U16(0xFFFF); return; }
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                U16(text.Length);
                Bytes(text);
                return;
        }
    }
}
