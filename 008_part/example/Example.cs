// Example caller of the InstrumentSession library: opens a session to 127.0.0.1:5001, writes a
// command and queries the identity.
using System;

static class Example
{
    static void Main()
    {
        using (InstrumentSession session = new InstrumentSession("SOCKET", "127.0.0.1", 5001))
        {
            session.Write(":ACQuire:STATe RUN");
            string identity = session.Query("*IDN?");
            Console.WriteLine();
            Console.WriteLine("*IDN? => " + identity);
        }
    }
}
