// Stand-in for a module's telnet shell (a device, not rebuilt), used by 001_ModuleReset.
// Listens on 127.0.0.1:23 (or the address and port given), greets with the prompt "ADB:H>",
// answers "rst" / "rst factory" with "reboot...", says which reset it received, and drops the
// connection. For a few seconds after that (the reboot) it takes connections but its shell
// does not answer; then it greets with the prompt again.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TelnetModule
{
    static class Program
    {
        static DateTime readyAt = DateTime.MinValue;

        static void Main(string[] args)
        {
            var address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            var port = args.Length > 1 ? int.Parse(args[1]) : 23;
            var listener = new TcpListener(address, port);
            listener.Start();
            Console.WriteLine("Listening on {0}:{1}", address, port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                try
                {
                    var wait = readyAt - DateTime.Now;
                    if (wait > TimeSpan.Zero)
                        Thread.Sleep(wait);
                    var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    writer.Write("ADB:H>");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line == "rst" || line == "rst factory")
                        {
                            Console.WriteLine(line == "rst" ? "Reset received" : "Factory reset received");
                            readyAt = DateTime.Now.AddSeconds(3);
                            writer.WriteLine("reboot...");
                            return;
                        }
                        writer.Write("ADB:H>");
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
