using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MaintenanceTool.Tests.ScriptedModule;

namespace MaintenanceTool.Tests
{
    /// <summary>
    /// Communication reads ModuleAddress.txt from the folder Module Configuration writes it to;
    /// each test writes its own file there and puts the previous one back.
    /// </summary>
    public class CommunicationTests : IDisposable
    {
        /// <summary>
        /// Communication reads this shared per-machine folder, so every test here replaces the real
        /// file and must put it back.
        /// </summary>
        private static readonly string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Rendalor\MX210000A\SysFile";
        private static readonly string file = folder + @"\ModuleAddress.txt";
        private readonly string saved;

        public CommunicationTests()
        {
            Directory.CreateDirectory(folder);
            // A null here records that no file existed, so Dispose deletes the test's file instead
            // of writing old text back.
            saved = File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public void Dispose()
        {
            // Each test builds its instance from the file it wrote, and that instance is released
            // here before the previous file returns.
            Communication.disInstance();
            if (saved == null) File.Delete(file); else File.WriteAllText(file, saved);
        }

        [Fact]
        public void BlankAndCommentLinesLeaveTheModulesAbsent()
        {
            // Only a comment line and a whitespace line, so no module gets an address.
            File.WriteAllText(file, "//BERT\r\n   \r\n");

            Communication com = Communication.getInstance(true);

            foreach (Communication.connection board in new[] { Communication.connection.BERT, Communication.connection.Scope, Communication.connection.CRU })
            {
                Assert.Equal("", com[board].IPAddress);
                Assert.False(com[board].Connected);
            }
            // With no module connected, the status check still passes.
            Assert.True(com.CheckApplicationStatus());
        }

        /// <summary>The program a test runs as a process of its own: it connects as the forms do and closes the message ErrorEnd shows.</summary>
        static void Main()
        {
            // Idle fires once the message loop is waiting, which is after ErrorEnd has shown its
            // message, so closing that form lets the process end with ErrorEnd's code.
            Application.Idle += CloseMessage;
            Communication.getInstance(true);
        }

        static void CloseMessage(object sender, EventArgs e)
        {
            // The handler stays subscribed until a form is open, and only the first open form is
            // closed.
            foreach (Form form in Application.OpenForms)
            {
                Application.Idle -= CloseMessage;
                form.Close();
                return;
            }
        }

        [Fact]
        public void BadAddressLineEndsTheProgramBeforeAnyConnection()
        {
            // The address line does not parse. The program must end, which is why it runs in a
            // process of its own rather than in the test runner.
            File.WriteAllText(file, "127.0.0.x //BERT\r\n\r\n\r\n");
            string exe = typeof(CommunicationTests).Assembly.Location;

            // This test assembly runs under mono, so the Main above is the entry point.
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) }))
            {
                // Kill keeps a message that never closes from holding the run, and the second wait
                // lets the kill finish before ExitCode is read.
                if (!program.WaitForExit(60000)) program.Kill();
                program.WaitForExit();
                Assert.Equal(3, program.ExitCode);
            }
        }

        [Fact]
        public void MaintenanceRunsOnlyWhileTheModuleApplicationRuns()
        {
            File.WriteAllText(file, "\r\n\r\n\r\n");
            Communication com = Communication.getInstance(true);
            // The same request 224 gets 0xA5 and then 0x00, so the first check passes and the
            // second fails.
            using (var module = new ScriptedModule((B(224), B(0xA5)), (B(224), B(0x00))))
            {
                // The Scope connection is replaced directly, so the checks reach the script and no
                // real module.
                com.Connections[Communication.connection.Scope] = module.Connect();

                Assert.True(com.CheckApplicationStatus());
                Assert.False(com.CheckApplicationStatus());
                module.Finish();
            }
        }

        [Fact]
        public void ApplyThenReReadGivesTheMainframeValues()
        {
            Communication com = Communication.getInstance(false);

            Assert.True(com.SetSerialNumber("6200001234"));
            Assert.True(com.SetMainframeACPower(false));
            Assert.True(com.SetSoftwareOption(new byte[] { 95, 62, 255 }));

            Assert.True(com.GetSerialNumber(out string serial));
            Assert.Equal("6200001234", serial);
            Assert.True(com.GetMainframeACPower(out bool power));
            Assert.False(power);
            Assert.True(com.GetSoftwareOption(out byte[] option));
            // Only the first four bytes are compared: the three written, then a zero.
            Assert.Equal(new byte[] { 95, 62, 255, 0 }, option.Take(4));
        }
    }
}
