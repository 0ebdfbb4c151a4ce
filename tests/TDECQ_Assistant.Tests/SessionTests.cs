using System.IO;
using System.Text;
using TDECQ_Assistant;
using Xunit;

public class SessionTests
{
    /// <summary>
    /// The session writes its log into this folder, so it must exist first.
    /// </summary>
    public SessionTests() => Directory.CreateDirectory(Constants.FolderPathLog);

    [Fact]
    public void QueuedWritesGoOutAsOneLineAndCheckErrorCollectsErrors()
    {
        // The replies come in order: two errors, then "0,..." which ends the error polling, then
        // "1" for *OPC?.
        using (LineServer server = new LineServer("-113,\"Undefined header\"", "-222,\"Data out of range\"", "0,\"No error\"", "1"))
        using (InstrumentSession session = new InstrumentSession("127.0.0.1", server.Port))
        {
            // With false the write is queued. The next Write sends both joined by ';' as one line,
            // then polls errors until code 0, with each error prefixed by ';'.
            session.Write(":TIMebase:SCALe 1e-9", false);
            session.Write(":CHANnel1:DISPlay ON");
            Assert.Equal(";-113,\"Undefined header\";-222,\"Data out of range\"", session.ErrorMessage);
            Assert.Equal("1", session.Query("*OPC?"));
            Assert.Equal(new[] { ":TIMebase:SCALe 1e-9;:CHANnel1:DISPlay ON", ":SYSTem:ERRor?", ":SYSTem:ERRor?", ":SYSTem:ERRor?", "*OPC?" },
                server.Received);
            Assert.Contains(":CHANnel1:DISPlay ON", File.ReadAllText(Constants.FolderPathLog + "log127.0.0.1.txt"));
        }
    }

    [Fact]
    public void WaitStatusMatchesIgnoringCaseOrTimesOut()
    {
        using (LineServer server = new LineServer("BUSY", "ready", "BUSY", "BUSY", "BUSY"))
        using (InstrumentSession session = new InstrumentSession("127.0.0.1", server.Port))
        {
            // The first poll gets BUSY and the second gets "ready", which matches despite case, so
            // exactly two queries are sent.
            Assert.True(session.WaitStatus(":STATus?", "READY", 1, 1000));
            Assert.Equal(2, server.Received.Length);
            // Only BUSY is left to answer, so the wait ends false.
            Assert.False(session.WaitStatus(":STATus?", "READY", 20, 10));
        }
    }

    [Fact]
    public void BinaryQueryReadsTheBlockAndItsLineEnd()
    {
        // "#210" is a definite-length block: one digit '2' gives the length's digit count, and
        // "10" bytes follow. Its line end must be consumed so the next query reads "1".
        using (LineServer server = new LineServer("#210" + "0123456789", "1"))
        using (InstrumentSession session = new InstrumentSession("127.0.0.1", server.Port))
        {
            Assert.Equal(Encoding.ASCII.GetBytes("0123456789"), session.BinaryQuery(":DISPlay:DATA?"));
            Assert.Equal("1", session.Query("*OPC?"));
        }
    }
}
