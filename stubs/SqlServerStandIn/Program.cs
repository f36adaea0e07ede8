// A stand-in for SQL Server, used because SQL Server cannot be had here: it listens on 127.0.0.1, speaks TDS as
// System.Data.SqlClient does, and runs the SQL on SQLite files. This file: arguments and the listening loop.
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Program
{
    public static bool Trace;

    static int Main(string[] args)
    {
        int port = 14330;
        string db = null;
        var schemas = new List<string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--db") db = args[i + 1];
            else if (args[i] == "--trace") Trace = args[i + 1] == "on";
            else if (args[i] == "--schema") schemas.Add(args[i + 1]);
        }
        if (db == null)
        {
            Console.Error.WriteLine("usage: SqlServerStandIn --port N --db FILE [--schema NAME=SQLFILE]... [--trace on]");
            return 2;
        }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        SQLitePCL.Batteries_V2.Init();
        foreach (string schema in schemas)
        {
            // A database that does not exist yet is created with the tables of its schema file.
            string name = schema.Substring(0, schema.IndexOf('=')), file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(db)), name + ".db");
            if (File.Exists(file)) continue;
            using var conn = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + file + ";Pooling=False");
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = File.ReadAllText(schema.Substring(name.Length + 1));
            cmd.ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        Console.Out.Flush();
        int spid = 51;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var session = new Session(client, Path.GetFullPath(db), Interlocked.Increment(ref spid));
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }
}
