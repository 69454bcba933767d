// Stand-in for SQL Server (TDS over SQLite) for this project's tests and local runs.
// Usage: dotnet SqlServer.dll <port> <dbfile> [<Database folder>]
// Listens on 127.0.0.1:<port>. When <dbfile> does not exist it is built first by running every
// *.sql file of the Database folder (default: ./Database) in name order, split on GO lines.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: SqlServer <port> <dbfile> [<Database folder>]"); return 2; }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = int.Parse(args[0]);
            string file = Path.GetFullPath(args[1]);
            string folder = args.Length > 2 ? args[2] : "Database";
            if (!File.Exists(file))
            {
                // built under another name first, so a stopped build leaves no half-made database behind
                string tmp = file + ".building";
                foreach (var f in new[] { tmp, tmp + "-wal", tmp + "-shm", file + "-wal", file + "-shm" }) File.Delete(f);
                var builder = new Engine(tmp);
                if (Directory.Exists(folder)) builder.Build(folder);
                else Console.Error.WriteLine("No Database folder at " + Path.GetFullPath(folder) + ": the database starts empty.");
                builder.Close();
                File.Move(tmp, file);
            }
            var engine = new Engine(file);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + " (" + file + ")");
            while (true)
            {
                var c = listener.AcceptTcpClient();
                c.NoDelay = true;
                new Thread(() => new TdsSession(c, engine).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
