using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace MaintenanceTool.Tests
{
    /// <summary>
    /// A module on an ephemeral loopback port that accepts a client, reads each expected request
    /// (by its length), records what came and answers the scripted reply. A null reply closes the
    /// connection instead of answering; when the script goes on, the module then restarts its
    /// listener on the same port a moment later, as 004's server does, and accepts the next client.
    /// </summary>
    sealed class ScriptedModule : IDisposable
    {
        private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Task run;
        public readonly List<byte[]> Received = new List<byte[]>();

        public int Port { get; }

        public ScriptedModule(params (byte[] request, byte[] reply)[] script)
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            run = Task.Run(() =>
            {
                for (int step = 0; step < script.Length;)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        while (step < script.Length)
                        {
                            var (request, reply) = script[step++];
                            byte[] got = new byte[request.Length];
                            for (int n = 0; n < got.Length;)
                            {
                                int r = stream.Read(got, n, got.Length - n);
                                if (r == 0) return;
                                n += r;
                            }
                            Received.Add(got);
                            if (reply == null) break;
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                    if (step < script.Length)
                    {
                        Thread.Sleep(30);
                        listener.Stop();
                        listener = new TcpListener(IPAddress.Loopback, Port);
                        listener.Start();
                    }
                }
            });
        }

        public BoardConnection Connect(Communication.connection board = Communication.connection.Scope)
        {
            BoardConnection conn = new BoardConnection(board, "127.0.0.1", Port, Common.getInstance());
            conn.Connect(1, Communication.TIMEOUT);
            return conn;
        }

        /// <summary>Waits for the client to finish and returns what the module received.</summary>
        public List<byte[]> Finish()
        {
            run.Wait(TimeSpan.FromSeconds(10));
            return Received;
        }

        public void Dispose()
        {
            listener.Stop();
        }

        public static byte[] B(params int[] bytes) => bytes.Select(b => (byte)b).ToArray();
    }
}
