using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace MaintenanceTool.Tests
{
    /// <summary>
    /// A module on an ephemeral loopback port that accepts one client, reads each expected request
    /// (by its length), records what came and answers the scripted reply. A null reply closes the
    /// connection instead of answering.
    /// </summary>
    sealed class ScriptedModule : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Task run;
        public readonly List<byte[]> Received = new List<byte[]>();

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public ScriptedModule(params (byte[] request, byte[] reply)[] script)
        {
            listener.Start();
            run = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    foreach (var (request, reply) in script)
                    {
                        byte[] got = new byte[request.Length];
                        for (int n = 0; n < got.Length;)
                        {
                            int r = stream.Read(got, n, got.Length - n);
                            if (r == 0) return;
                            n += r;
                        }
                        Received.Add(got);
                        if (reply == null) return;
                        stream.Write(reply, 0, reply.Length);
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
