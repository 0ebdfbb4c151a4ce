using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// Test helper: a listener on an ephemeral loopback port that takes one connection, records every
/// line it receives and answers each line ending in '?' with the next of the given replies.
/// </summary>
sealed class LineServer : IDisposable
{
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly Queue<string> replies;
    readonly List<string> received = new List<string>();

    public LineServer(params string[] replies)
    {
        this.replies = new Queue<string>(replies);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public string[] Received { get { lock (received) return received.ToArray(); } }

    void Serve()
    {
        try
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lock (received) received.Add(line);
                    if (!line.EndsWith("?") || replies.Count == 0) continue;
                    byte[] data = Encoding.ASCII.GetBytes(replies.Dequeue() + "\n");
                    client.GetStream().Write(data, 0, data.Length);
                }
            }
        }
        catch (Exception) { }
    }

    public void Dispose() => listener.Stop();
}
