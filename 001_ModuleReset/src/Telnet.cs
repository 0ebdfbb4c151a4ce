/*
 * Wraps a TCP connection as a line- and pattern-oriented telnet client. Received bytes collect in
 * pendingBuffer, and Read or Expect consume them up to a newline or a regex match, keeping the
 * rest for the next call. Write, Read and Expect need Connect to have run first.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ModuleReset
{
    class Telnet : IDisposable
    {
        public String Host { get; }
        public int Port { get; }

        /// <summary>
        /// Holds received bytes that are not yet consumed; Connect does not clear it, so leftovers
        /// from an earlier connection are still seen by the next Read or Expect.
        /// </summary>
        MemoryStream pendingBuffer = new MemoryStream();

        public Telnet(String host, int port = 23)
        {
            Host = host;
            Port = port;
        }

        NetworkStream stream;
        TcpClient tcp;

        public async Task Connect()
        {
            // Disposing the previous stream and client lets retries call Connect repeatedly on the
            // same object.
            stream?.Dispose();
            tcp?.Dispose();

            tcp = new TcpClient();
            await tcp.ConnectAsync(Host, Port);
            stream = tcp.GetStream();
        }

        ~Telnet()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the socket objects are released, and only on an explicit Dispose; the finalizer
        /// path releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                stream?.Dispose();
                stream = null;
                tcp?.Dispose();
                tcp = null;
            }
        }

        public async Task Write(string str)
        {
            var data = Encoding.UTF8.GetBytes(str + "\r\n");
            await stream.WriteAsync(data, 0, data.Length);
        }

        public async Task<string> Read()
        {
            var buffer = this.pendingBuffer;
            var buff = new byte[1024];
            var start = 0;
            while (true)
            {
                // GetBuffer can be longer than the data, so the search is bounded by Length, and
                // start skips bytes already checked in earlier rounds.
                var index = Array.IndexOf(buffer.GetBuffer(), (byte)10, start, (int)buffer.Length - start);
                if (index >= 0)
                {
                    // For pending bytes "ok\r\nab" this returns "ok" and keeps "ab" for the next
                    // call.
                    var lineBytes = Encoding.UTF8.GetString(buffer.GetBuffer(), 0, index).TrimEnd('\r');
                    this.pendingBuffer = new MemoryStream();
                    this.pendingBuffer.Write(buffer.GetBuffer(), index + 1, (int)(buffer.Length - index - 1));
                    return lineBytes;
                }

                start = (int)buffer.Length;
                int size = await stream.ReadAsync(buff, 0, buff.Length);
                if (size == 0)
                    throw new IOException("Connection closed by remote host.");
                buffer.Write(buff, 0, size);
            }
        }

        public async Task<string> Expect(string pattern)
        {
            var buffer = this.pendingBuffer;
            var buff = new byte[1024];
            while (true)
            {
                // The whole pending text is decoded and searched again after every read, so a
                // match may span several reads.
                var str = Encoding.UTF8.GetString(buffer.GetBuffer(), 0, (int)buffer.Length);
                var match = Regex.Match(str, pattern);
                if (match.Success)
                {
                    var end = match.Index + match.Length;
                    this.pendingBuffer = new MemoryStream();
                    this.pendingBuffer.Write(buffer.GetBuffer(), end, (int)(buffer.Length - end));
                    return str.Substring(0, end);
                }
                int size = await stream.ReadAsync(buff, 0, buff.Length);
                if (size == 0)
                    throw new IOException("Connection closed by remote host.");
                buffer.Write(buff, 0, size);
            }
        }
    }
}
