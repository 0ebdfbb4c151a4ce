using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;
using static MaintenanceTool.Tests.ScriptedModule;

namespace MaintenanceTool.Tests
{
    public class BoardConnectionTests
    {
        [Fact]
        public void MaintenanceReadsTheModuleValues()
        {
            byte[] options = new byte[128];
            options[1] = 20;
            options[3] = 24;
            // Each pair is the bytes the connection should send and the module's answer, in order.
            // Finish returns what was received, so its Count checks every step was used.
            using (var module = new ScriptedModule(
                (B(176), B(0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F)),
                (B(100), options),
                (B(144, 4, 1), B(0x23)),
                (B(150, 6, 0), B(1)),
                (B(147, 1), B(1, 2, 0x1A))))
            {
                BoardConnection conn = module.Connect();

                Assert.True(conn.GetMACAddress(out string mac));
                // Six bytes become twelve upper-case hex digits.
                Assert.Equal("0A1B2C3D4E5F", mac);
                Assert.True(conn.GetOption(out byte[] read));
                Assert.Equal(options, read);
                // Sampler is board 4 and ChB is channel 1, as in the request 144, 4, 1.
                Assert.True(conn.GetBoardVersion(out int version, Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB));
                Assert.Equal(0x23, version);
                Assert.True(conn.GetFlashRomReadStatus(out bool isRead, Communication.BoardNumber.CRU, Communication.ChannelNumber.ChA));
                Assert.True(isRead);
                // The same form as the versions in Ver.txt, which the Update Tool compares as text.
                Assert.Equal("1.02.1A", conn.GetObjectVersion(Communication.ObjectNumber.FPGA));
                Assert.Equal(5, module.Finish().Count);
            }
        }

        [Fact]
        public void ApplyWritesTheModuleValuesAndNeedsTheSetAnswer()
        {
            // Command 101 followed by 128 option bytes. The 6 given bytes are padded with zeros: 1
            // + 128 = 129.
            byte[] options = new byte[129];
            options[0] = 101;
            options[1] = 22;
            options[2] = 24;
            using (var module = new ScriptedModule(
                (B(177, 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F), B(0xFF)),
                (options, B(0xFF)),
                (B(145, 3, 1, 0x23), B(0xFF)),
                (B(145, 3, 0, 0x12), B(0x77))))
            {
                BoardConnection conn = module.Connect();

                Assert.True(conn.SetMACAddress("0A1B2C3D4E5F"));
                Assert.True(conn.SetOption(new byte[] { 22, 24, 0, 0, 0, 0 }));
                Assert.True(conn.SetBoardVersion(0x23, Communication.BoardNumber.OE, Communication.ChannelNumber.ChB));
                Assert.False(conn.SetBoardVersion(0x12, Communication.BoardNumber.OE, Communication.ChannelNumber.ChA));
                Assert.Equal(4, module.Finish().Count);
            }
        }

        [Fact]
        public void RunningTimerShowsTheModuleTimeAndResetsIt()
        {
            using (var module = new ScriptedModule(
                (B(255), null),
                (B(102), B(0, 0, 0, 145)),
                (B(103, 0, 0, 0, 0), B(0xFF))))
            {
                BoardConnection conn = module.Connect(Communication.connection.CRU);
                // Running Timer reconnects the CRU before it reads the time.
                conn.Reconnect();

                Assert.True(conn.GetBertWaveRunningTime(out byte[] time));
                // 0, 0, 0, 145 read big-endian is 145 steps of ten minutes: 1450 minutes = 24 h 10
                // min.
                Assert.Equal("24 hours 10 minutes", FormatRunningTime(time));
                Assert.True(conn.ResetBertWaveRunningTime());
                Assert.Equal(3, module.Finish().Count);
            }
        }

        [Fact]
        public void RunningTimeBeyondTheCounterIsUnspecified()
        {
            Assert.Equal("Unspecified", FormatRunningTime(BitConverter.GetBytes(10000000u)));
        }

        [Fact]
        public void DownloadSendsCommandSizeAndImageAndFailsWithoutAnswer()
        {
            using (var module = new ScriptedModule(
                (B(234, 0, 0, 0, 3, 7, 8, 9), B(0xFF)),
                (B(225, 0, 0, 0, 2, 5, 6), null)))
            {
                BoardConnection conn = module.Connect();

                Assert.True(conn.Download(Communication.COMMANDS.PROGRAM_FPGA, new byte[] { 7, 8, 9 }, 3));
                // The module never answers this download, so it returns false.
                Assert.False(conn.Download(Communication.COMMANDS.PROGRAM_CPU1_FIRMWARE, new byte[] { 5, 6 }, 2));
                Assert.Equal(2, module.Finish().Count);
            }
        }

        [Fact]
        public void DisconnectSendsTheCloseCommand()
        {
            using (var module = new ScriptedModule((B(255), null)))
            {
                BoardConnection conn = module.Connect();
                Assert.True(conn.Connected);

                conn.Disconnect();

                Assert.False(conn.Connected);
                Assert.Equal(B(255), module.Finish().Single());
            }
        }

        [Fact]
        public void AbsentModuleIsNeitherConnectedNorAsked()
        {
            // An empty address stands for an absent module. Connect and Reconnect then leave it
            // unconnected, and queries fail without sending.
            BoardConnection conn = new BoardConnection(Communication.connection.CRU, "", 63803, Common.getInstance());

            conn.Connect(3, Communication.TIMEOUT);
            conn.Reconnect();

            Assert.False(conn.Connected);
            Assert.False(conn.IsConnected(Communication.connectionType.CRU));
            Assert.False(conn.GetOption(out _));
            Assert.Equal("", conn.GetObjectVersion(Communication.ObjectNumber.FIRM));
        }

        /// <summary>RunningTimer's own formatting, reached without building its window.</summary>
        private static string FormatRunningTime(byte[] time)
        {
            // The uninitialized object skips the constructor, so no window is created.
            // CreateStringData must therefore not depend on fields the constructor sets.
            object form = FormatterServices.GetUninitializedObject(typeof(RunningTimer));
            MethodInfo format = typeof(RunningTimer).GetMethod("CreateStringData",
                BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(byte[]) }, null);
            return (string)format.Invoke(form, new object[] { time });
        }
    }
}
