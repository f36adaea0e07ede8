// A stand-in for SQL Server, used because SQL Server cannot be had here. This file: one client connection —
// PRELOGIN, LOGIN7, SQL batches, RPC calls and transaction requests — run on a SQLite file.
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

sealed class SqlError : Exception
{
    public readonly int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}

sealed partial class Session
{
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS
    readonly TcpClient client;
    readonly string defaultDb;
    readonly TdsPackets io;
    SqliteConnection conn;
    string database, loginDatabase;
    int tranCount;
    long tranId;
    bool noCount;

    public Session(TcpClient client, string defaultDb, int spid)
    {
        this.client = client;
        client.NoDelay = true;
        this.defaultDb = defaultDb;
        io = new TdsPackets(client.GetStream()) { Spid = spid };
    }

    sqlite3 Db => conn.Handle;

    public void Run()
    {
        try
        {
            while (true)
            {
                var data = io.Read(out byte type);
                if (data == null) break;
                if ((io.LastStatus & 0x18) != 0 && conn != null) Reset((io.LastStatus & 0x10) == 0);
                var t = new Tokens();
                switch (type)
                {
                    case 18: PreLogin(t); break;
                    case 16: Login(data, t); break;
                    case 1: Guard(t, () => Batch(Encoding.Unicode.GetString(data, Skip(data), data.Length - Skip(data)), null, t)); break;
                    case 3: Guard(t, () => Rpc(data, t)); break;
                    case 14: Guard(t, () => Transaction(data, t)); break;
                    case 6: t.Done(Tokens.Attn, 0, 0); break;
                    default: t.ErrorToken(50000, 16, "TDS packet type " + type + " is not handled by the stand-in"); t.Done(Tokens.Error, 0, 0); break;
                }
                io.Send(4, t.Ms.ToArray());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("session " + io.Spid + ": " + e); }
        finally
        {
            conn?.Dispose();
            client.Close();
        }
    }

    static int Skip(byte[] data) => BitConverter.ToInt32(data, 0); // ALL_HEADERS

    /// <summary>Runs one request; an error becomes an ERROR token and a DONE with the error flag.</summary>
    static void Guard(Tokens t, Action work)
    {
        long mark = t.Ms.Length;
        try
        {
            work();
            t.Done(0, 0, 0);
        }
        catch (Exception e)
        {
            var err = e as SqlError ?? new SqlError(50000, e.Message);
            t.Ms.SetLength(mark); t.Ms.Position = mark;
            t.ErrorToken(err.Number, 16, err.Message);
            t.Done(Tokens.Error, 0, 0);
        }
    }

    void PreLogin(Tokens t)
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator
        byte[] opts = { 0, 1, 2, 3, 4 };
        byte[] lens = { 6, 1, 1, 4, 1 };
        int off = opts.Length * 5 + 1;
        foreach (var i in Enumerable.Range(0, opts.Length))
        {
            t.W.Write(opts[i]);
            t.W.Write((byte)(off >> 8)); t.W.Write((byte)off);
            t.W.Write((byte)0); t.W.Write(lens[i]);
            off += lens[i];
        }
        t.W.Write((byte)0xFF);
        t.W.Write(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 });
        // This always answers that encryption is not supported, so the login travels unencrypted,
        // whereas SQL Server can negotiate TLS at this step.
        t.W.Write((byte)2); t.W.Write((byte)0); t.W.Write(0); t.W.Write((byte)0);
    }

    void Login(byte[] d, Tokens t)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), 2 * BitConverter.ToUInt16(d, at + 2));
        int size = BitConverter.ToInt32(d, 8);
        io.PacketSize = size < 512 || size > 32767 ? 4096 : size;
        // Only the database name is read from LOGIN7. User name and password are never checked,
        // whereas SQL Server fails a bad login with error 18456.
        loginDatabase = Field(68);
        try { UseDatabase(loginDatabase); }
        catch (Exception e)
        {
            t.ErrorToken(e is SqlError se ? se.Number : 4060, 14, e.Message);
            t.Done(Tokens.Error, 0, 0);
            return;
        }
        t.EnvChange(1, database, "master");
        t.EnvChangeBytes(7, Collation, Array.Empty<byte>());
        t.EnvChange(2, "us_english", "");
        t.LoginAck();
        t.EnvChange(4, io.PacketSize.ToString(), "4096");
        t.Done(0, 0, 0);
    }

    /// <summary>The login's database, or USE x: the --db file for none or master, else x.db beside it.</summary>
    void UseDatabase(string name)
    {
        name = (name ?? "").Trim().Trim('[', ']', '"');
        string file = FileOf(name);
        conn?.Dispose();
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        conn.Open();
        raw.sqlite3_busy_timeout(Db, 30000);
        Functions.Register(conn);
        Exec("PRAGMA journal_mode=WAL");
        Exec("CREATE TEMP VIEW sysobjects AS SELECT rowid AS id, name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE type END AS xtype FROM sqlite_master");
        Exec("CREATE TEMP VIEW syscolumns AS SELECT m.rowid AS id, p.name AS name, p.type AS type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view')");
        Exec("CREATE TEMP VIEW sys_views AS SELECT rowid AS object_id, name FROM sqlite_master WHERE type = 'view'");
        Exec("CREATE TEMP TABLE sysdatabases (name TEXT, crdate TEXT)");
        foreach (string f in Directory.GetFiles(Path.GetDirectoryName(defaultDb), "*.db"))
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO sysdatabases VALUES ($n, $d)";
                cmd.Parameters.AddWithValue("$n", Path.GetFullPath(f) == Path.GetFullPath(defaultDb) ? "master" : Path.GetFileNameWithoutExtension(f));
                cmd.Parameters.AddWithValue("$d", File.GetCreationTime(f).ToString("yyyy-MM-dd HH:mm:ss.fff"));
                cmd.ExecuteNonQuery();
            }
        database = name.Length == 0 || name.Equals("master", StringComparison.OrdinalIgnoreCase) ? Path.GetFileNameWithoutExtension(defaultDb) : name;
        tranCount = 0;
    }

    string FileOf(string name)
    {
        if (name.Length == 0 || name.Equals("master", StringComparison.OrdinalIgnoreCase)) return defaultDb;
        if (!Regex.IsMatch(name, @"^[\w\-]+$")) throw new SqlError(4060, "Cannot open database \"" + name + "\" requested by the login. The login failed.");
        return Path.Combine(Path.GetDirectoryName(defaultDb), name + ".db");
    }

    void Reset(bool rollback)
    {
        if (rollback && tranCount > 0) { Exec("ROLLBACK"); tranCount = 0; }
        if (!string.Equals(database, loginDatabase, StringComparison.OrdinalIgnoreCase) && tranCount == 0) UseDatabase(loginDatabase);
        // Only the transaction, the database and NOCOUNT are reset here. SQL Server's connection
        // reset also drops temp tables and restores the other SET options.
        noCount = false;
    }

    void Exec(string sql)
    {
        if (raw.sqlite3_exec(Db, sql) != raw.SQLITE_OK) throw Fail();
    }

    SqlError Fail() => TSql.MapError(raw.sqlite3_errmsg(Db).utf8_to_string());

    void Transaction(byte[] d, Tokens t)
    {
        int kind = BitConverter.ToUInt16(d, Skip(d));
        var id = BitConverter.GetBytes(tranId);
        if (kind == 5) // begin
        {
            Begin();
            tranId++;
            t.EnvChangeBytes(8, BitConverter.GetBytes(tranId), Array.Empty<byte>());
        }
        else if (kind == 7 || kind == 8) // commit, rollback
        {
            if (tranCount > 0) Exec(kind == 7 ? "COMMIT" : "ROLLBACK");
            tranCount = 0;
            t.EnvChangeBytes((byte)(kind == 7 ? 9 : 10), Array.Empty<byte>(), id);
        }
        else if (kind == 9) { } // save point: not kept
        else throw new SqlError(50000, "transaction request " + kind + " is not handled by the stand-in");
    }

    void Begin()
    {
        // The first BEGIN takes SQLite's write lock on the whole file, so writes from other
        // sessions wait up to the busy timeout. SQL Server locks rows instead.
        if (tranCount++ == 0) Exec("BEGIN IMMEDIATE");
    }

    void Rpc(byte[] d, Tokens t)
    {
        var r = new BinaryReader(new MemoryStream(d));
        r.BaseStream.Position = Skip(d);
        while (r.BaseStream.Position < d.Length)
        {
            int len = r.ReadUInt16();
            string proc = len == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(2 * len));
            r.ReadUInt16(); // option flags
            var args = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < d.Length && d[r.BaseStream.Position] != 0x80 && d[r.BaseStream.Position] != 0xFF)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
                r.ReadByte(); // status flags
                args.Add(new KeyValuePair<string, object>(name, TdsValues.Read(r)));
            }
            if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var a in args.Skip(2)) prms[a.Key.TrimStart('@')] = a.Value;
                Batch((string)args[0].Value, prms, t);
            }
            else throw TSql.NoProcedure(proc.StartsWith("#") ? "system procedure " + proc.Substring(1) : proc);
            if (r.BaseStream.Position < d.Length) r.ReadByte();
        }
    }
}
