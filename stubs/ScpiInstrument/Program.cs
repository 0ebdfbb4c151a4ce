// Stand-in for the scope's SCPI port (an instrument, not rebuilt): a plain SCPI line server on
// 127.0.0.1:5001 (or the address given as first argument) for 003_TDECQAssistant and 008_part.
// Each line is split on ';'. "*IDN?" answers an identity line, "*OPC?" answers 1, ":SYSTem:ERRor?"
// answers the oldest queued error or 0,"No error". "CMD value" stores a value that "CMD?" answers;
// any other command or query queues -113,"Undefined header" (a query answers that error too).
// Writes get no reply. Connections are served one after another.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

static class ScpiInstrument
{
    const string UndefinedHeader = "-113,\"Undefined header\"";
    static readonly Regex SystemError = new Regex(@"^:?SYST(EM)?:ERR(OR)?\?$", RegexOptions.IgnoreCase);
    static readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    static readonly Queue<string> errors = new Queue<string>();

    static void Main(string[] args)
    {
        TcpListener listener = new TcpListener(IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1"), 5001);
        listener.Start();
        Console.WriteLine("SCPI stand-in listening on " + listener.LocalEndpoint);
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            {
                Console.WriteLine("connected: " + client.Client.RemoteEndPoint);
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        foreach (string command in line.Split(';'))
                        {
                            string reply = Handle(command.Trim());
                            if (reply == null) continue;
                            byte[] data = Encoding.ASCII.GetBytes(reply + "\n");
                            client.GetStream().Write(data, 0, data.Length);
                        }
                    }
                }
                catch (IOException) { }
                Console.WriteLine("disconnected");
            }
        }
    }

    /// <summary>Carries out one command; returns the reply line, or null for a write.</summary>
    static string Handle(string command)
    {
        if (command == "") return null;
        int space = command.IndexOf(' ');
        string header = (space < 0 ? command : command.Substring(0, space)).TrimStart(':');
        if (!header.EndsWith("?"))
        {
            if (space < 0) errors.Enqueue(UndefinedHeader);
            else values[header] = command.Substring(space + 1).Trim();
            return null;
        }
        if (header.Equals("*IDN?", StringComparison.OrdinalIgnoreCase)) return "Stand-in,SCPI instrument,0,1.0";
        if (header.Equals("*OPC?", StringComparison.OrdinalIgnoreCase)) return "1";
        if (SystemError.IsMatch(header)) return errors.Count > 0 ? errors.Dequeue() : "0,\"No error\"";
        string value;
        if (values.TryGetValue(header.TrimEnd('?'), out value)) return value;
        errors.Enqueue(UndefinedHeader);
        return UndefinedHeader;
    }
}
