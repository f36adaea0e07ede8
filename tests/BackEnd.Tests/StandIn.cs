using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace BackEnd.Tests
{
    /// <summary>Starts the SQL Server stand-in of stubs/ once for the test run, on the port of App.config.</summary>
    public static class StandIn
    {
        /// <summary>
        /// This must equal the port in the connection strings of App.config. Otherwise the helpers
        /// connect elsewhere.
        /// </summary>
        public const int Port = 14339;
        static readonly object gate = new object();
        static Process process;

        public static void EnsureStarted()
        {
            // The lock makes sure that test classes running in parallel start only one process.
            lock (gate)
            {
                // A server already listening on the port is used as it is, for example one left by
                // another test run.
                if (process != null || Listening()) return;
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "BackEnd.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                // Each start gets a new data folder, so master.db begins empty.
                string data = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(data);
                var info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --db \"{2}\"",
                    Path.Combine(root, "stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll"), Port, Path.Combine(data, "master.db")))
                { UseShellExecute = false };
                process = Process.Start(info);
                // The process is killed when the test domain unloads or the process exits, so no
                // server outlives the run.
                AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
                // This waits at most 300 * 100 ms = 30 s. After that it returns whether or not the
                // port answers.
                for (int i = 0; i < 300 && !Listening(); i++) Thread.Sleep(100);
            }
        }

        static void Stop()
        {
            // Kill throws InvalidOperationException if the process ended between the check and the
            // call. That case is ignored.
            try { if (process != null && !process.HasExited) process.Kill(); } catch (InvalidOperationException) { }
        }

        static bool Listening()
        {
            // A successful TCP connect is the readiness check. The connection is closed at once.
            try { using (new TcpClient("127.0.0.1", Port)) return true; }
            catch (SocketException) { return false; }
        }
    }
}
