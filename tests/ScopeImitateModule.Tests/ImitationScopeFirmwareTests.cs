using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScopeImitateModule.Tests
{
    /// <summary>
    /// Drives the module imitation as its socket server does: the form's firmware gets each
    /// gathered read and answers into the server's reply buffer. Each test starts the form from
    /// the folder the README start uses, 004_ScopeImitateModule/bin/Debug.
    /// </summary>
    public class ImitationScopeFirmwareTests : IDisposable
    {
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly AppMain app;
        private readonly string file = Path.GetTempFileName();

        public ImitationScopeFirmwareTests()
        {
            string tests = Path.GetDirectoryName(typeof(ImitationScopeFirmwareTests).Assembly.Location);
            // The form loads its files relative to the current directory, such as the ver.txt read
            // by the version test. This path climbs from the test output to that folder.
            Environment.CurrentDirectory = Path.Combine(tests, "../../../../../004_ScopeImitateModule/bin/Debug");
            app = new AppMain();
            app.myLog = new Log(app);
        }

        public void Dispose()
        {
            app.Dispose();
            File.Delete(file);
            // The current directory is process-wide, so it is restored for other tests.
            Environment.CurrentDirectory = oldDirectory;
        }

        private byte[] Ask(params byte[] command)
        {
            var reply = new byte[131400];
            int length = 0;
            // False means the command was complete. True asks the server to gather more bytes.
            Assert.False(app.mySocketServer.myImitationScopeFirmware.sss_exec_command(command, command.Length, ref reply, ref length));
            return reply.Take(length).ToArray();
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)app.Controls.Find(name, true)[0];
        }

        [Fact]
        public void WritesAndReadsParametersBigEndian()
        {
            // SET MAX_NUMBER_OF_SAMPLES (22) = 1023 and GET NUM_UNIQUE_SAMPLES (29) in one read.
            Assert.Equal(new byte[] { 0xFF, 0x03, 0xFD }, Ask(0x10, 0x00, 22, 0x03, 0xFF, 0x11, 0x00, 29));
            // A negative CHA offset LSB (14) fills its MSB (25) with ones.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF }, Ask(0x10, 0x00, 14, 0xFF, 0xFE, 0x11, 0x00, 25));

            // A read cut short asks the server to gather more.
            var reply = new byte[131400];
            int length = 0;
            // Two bytes carry a read without its parameter byte, so nothing is written and more is
            // requested.
            Assert.True(app.mySocketServer.myImitationScopeFirmware.sss_exec_command(new byte[] { 0x11, 0x00 }, 2, ref reply, ref length));
            Assert.Equal(0, length);
        }

        [Fact]
        public void ObjectVersionsComeFromTheShippedVerTxt()
        {
            // Object indexes 0, 1 and 2 each get their own three version bytes.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03 }, Ask(0x93, 0));
            Assert.Equal(new byte[] { 0x01, 0x04, 0x05 }, Ask(0x93, 1));
            Assert.Equal(new byte[] { 0x01, 0x06, 0x07 }, Ask(0x93, 2));
        }

        [Fact]
        public void PixelBufferHoldsChannelAAndSkipsAnAbsentC()
        {
            // Channel A hits row 100 (above the centre); C, absent on this module, hits row 400.
            Func<int, int> above = x => 100, below = x => 400;
            File.WriteAllText(file, ConverterTests.PixelText(Tuple.Create("CH A", above), Tuple.Create("CH B", above),
                Tuple.Create("CH C", below), Tuple.Create("CH D", below)));
            app.comboBoxEquipmentType.SelectedValue = AppDefine.EquipmentType.Optical_2ch;
            Find<RadioButton>("radioButtonPixel").Checked = true;
            Find<CheckBox>("checkBoxPrecisionTimeBaseOpt024").Checked = true;
            app.textBoxPixelFile.Text = file;

            // Unique samples are two fewer than the maximum: 0x3FF = 1023 gives 0x3FD = 1021, and
            // 0x1FF = 511 gives 509.
            Ask(0x10, 0x00, 22, 0x01, 0xFF);                // 511 samples at most: 509 unique
            Assert.Equal(new byte[] { 0xFF }, Ask(0x12));   // UPDATE_HARDWARE
            byte[] buffer = Ask(0x03);                      // GET_CH2_BUFFER1

            // 4 + 509 * 4 = 2040 bytes, padded to two 1460-byte blocks, 2920 in all.
            Assert.Equal(2 * 1460, buffer.Length);          // 4 + 509 * 4 bytes, padded to 1460
            // The header is 0 for pixel data; the support-information buffer starts with 1.
            Assert.Equal(0, BitConverter.ToInt32(buffer, 0));
            for (int i = 0; i < 509; i++)
            {
                // Channel A hits a row above the centre, so every sample lies above Centre.
                Assert.InRange(BitConverter.ToInt32(buffer, 4 + 4 * i), ConverterTests.Centre + 1, ConverterTests.Centre + 20000);
            }
        }

        [Fact]
        public void SupportInfoBufferStreamsTheFileAndRewindsAtItsEnd()
        {
            // Three values, two samples a buffer at times 10: [10, 20], then [30, 0] where the
            // file ends, then back to [10, 20].
            File.WriteAllText(file, "1\n2\n3\n");
            app.comboBoxEquipmentType.SelectedValue = AppDefine.EquipmentType.Optical_2ch;
            Find<RadioButton>("radioButtonSupportInformation").Checked = true;
            app.numericUpDownAttenuatorCHA.Value = 10;      // 10 dB: times 10
            app.textBoxSupportInfoFileCHA.Text = file;
            Ask(0x10, 0x00, 22, 0x00, 0x02);                // two samples a buffer
            Ask(0x12);

            foreach (var expected in new[] { new double[] { 10, 20 }, new double[] { 30, 0 }, new double[] { 10, 20 } })
            {
                byte[] buffer = Ask(0x03);                  // GET_CH2_BUFFER1: channel A
                // 4 + 2 * 8 = 20 bytes, padded to one 1460-byte block.
                Assert.Equal(1460, buffer.Length);
                Assert.Equal(1, BitConverter.ToInt32(buffer, 0));
                Assert.Equal(expected, new[] { BitConverter.ToDouble(buffer, 4), BitConverter.ToDouble(buffer, 12) });
            }
        }

        [Fact]
        public void PortPicksTheBoardTypeAndItsName()
        {
            var port = Find<TextBox>("textBoxPort");
            Func<string> name = () => System.Text.Encoding.ASCII.GetString(Ask(0x92));  // GET_BOARD_NAME
            // Port 63803 gives A41 only while CRU option 55 is set. With 0 it falls back to A21.
            app.Param.OptionNo_CRU = 55;                    // 53G CRU
            port.Text = "63803";
            Assert.Equal(AppDefine.BoardType.A41, app.Param.BoardType);
            // The name is the board type followed by a NUL byte.
            Assert.Equal("A41\0", name());
            port.Text = "63801";
            Assert.Equal(AppDefine.BoardType.A11, app.Param.BoardType);
            Assert.Equal("A11\0", name());
            port.Text = "63802";
            Assert.Equal(AppDefine.BoardType.A21, app.Param.BoardType);
            Assert.Equal("A21\0", name());
            app.Param.OptionNo_CRU = 0;
            port.Text = "63803";
            Assert.Equal(AppDefine.BoardType.A21, app.Param.BoardType);
            // With scope option 80, port 63802 gives A51 instead of A21.
            app.Param.OptionNo_Scope = 80;                  // 60G scope
            port.Text = "63802";
            Assert.Equal(AppDefine.BoardType.A51, app.Param.BoardType);
            Assert.Equal("A51\0", name());
        }

        [Fact]
        public void RefusesProgrammingAndClosesOnFF()
        {
            Assert.Empty(Ask(0xEA));                        // PROGRAM_FPGA: no answer
            // 0xFF throws an Exception with message "Close", which ends the server.
            Assert.Equal("Close", Assert.Throws<Exception>(() => Ask(0xFF)).Message);
        }
    }
}
