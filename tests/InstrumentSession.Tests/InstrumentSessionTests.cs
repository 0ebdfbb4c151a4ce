using System.IO;
using Xunit;

public class InstrumentSessionTests
{
    [Fact]
    public void QueryRoundTrip()
    {
        using (LineServer server = new LineServer("Maker,Model,0,1.0"))
        using (InstrumentSession session = new InstrumentSession("SOCKET", "127.0.0.1", server.Port))
        {
            session.Write(":ACQuire:STATe RUN");
            Assert.Equal("Maker,Model,0,1.0", session.Query("*IDN?"));
            // Write sends a line without waiting, so the server sees both lines in order.
            Assert.Equal(new[] { ":ACQuire:STATe RUN", "*IDN?" }, server.Received);
        }
    }

    [Fact]
    public void SilentInstrumentTimesOut()
    {
        using (LineServer server = new LineServer())
        using (InstrumentSession session = new InstrumentSession("SOCKET", "127.0.0.1", server.Port, 200))
        {
            Assert.Throws<IOException>(() => session.Query("*IDN?"));
        }
    }
}
