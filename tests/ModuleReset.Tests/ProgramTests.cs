using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace ModuleReset.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Main is not public, so it is reached by reflection and its exit code is returned as an
        /// int.
        /// </summary>
        static int RunMain(params string[] args) =>
            (int)typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });

        // A module on port 23 of a loopback address: prompt, the reset command, "reboot...", then a
        // second connection whose shell answers only when promptAfterReboot is set.
        static async Task<string> FakeModule(TcpListener listener, bool promptAfterReboot)
        {
            string command;
            using (var client = await listener.AcceptTcpClientAsync())
            {
                var stream = client.GetStream();
                var prompt = Encoding.ASCII.GetBytes("ADB:H>");
                await stream.WriteAsync(prompt, 0, prompt.Length);
                // The whole reset command arrives as one line and is returned for comparison.
                command = await new StreamReader(stream).ReadLineAsync();
                var reboot = Encoding.ASCII.GetBytes("reboot...\r\n");
                await stream.WriteAsync(reboot, 0, reboot.Length);
            }
            // The second accept is the reconnection after the reboot. Without promptAfterReboot it
            // is accepted but never answers.
            var again = await listener.AcceptTcpClientAsync();
            if (promptAfterReboot)
                await again.GetStream().WriteAsync(Encoding.ASCII.GetBytes("ADB:H>"), 0, 6);
            return command;
        }

        [Theory]
        [InlineData("127.0.0.5", null, "rst")]
        [InlineData("127.0.0.5", "-f", "rst factory")]
        public void ResetsTheModuleAndWaitsForItsPromptAgain(string host, string flag, string expected)
        {
            // Each test uses its own loopback address, so listeners on port 23 do not collide.
            var listener = new TcpListener(IPAddress.Parse(host), 23);
            listener.Start();
            try
            {
                var module = FakeModule(listener, true);
                Assert.Equal(0, flag == null ? RunMain(host) : RunMain(host, flag));
                // Result blocks until the fake module has taken both connections.
                Assert.Equal(expected, module.Result);
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void NoReconnectionAfterTheRebootGivesExitCode3()
        {
            var listener = new TcpListener(IPAddress.Parse("127.0.0.7"), 23);
            listener.Start();
            try
            {
                // The task is left running; stopping the listener ends it.
                FakeModule(listener, false);
                // Exit code 3: the reset was sent, but no prompt came after the reboot.
                Assert.Equal(3, RunMain("127.0.0.7", "-r", "0"));
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void NoFirstConnectionGivesExitCode2AndBadArgumentsGive1()
        {
            // A listener whose accept queue is full lets further connections time out.
            var listener = new TcpListener(IPAddress.Parse("127.0.0.6"), 23);
            // A backlog of 0 with two fillers leaves no room in the queue.
            listener.Start(0);
            var fillers = new[] { new TcpClient(), new TcpClient() };
            try
            {
                foreach (var filler in fillers)
                    filler.ConnectAsync("127.0.0.6", 23);
                Assert.Equal(2, RunMain("127.0.0.6", "-r", "0"));
                // No arguments at all gives 1.
                Assert.Equal(1, RunMain());
            }
            finally
            {
                foreach (var filler in fillers)
                    filler.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void ARefusedConnectionFailsItsAttempt()
        {
            using (var telnet = new Telnet("127.0.0.9"))
            {
                var error = Assert.Throws<AggregateException>(() => telnet.Connect().Timeout(TimeSpan.FromSeconds(1)).Wait());
                Assert.IsType<SocketException>(error.InnerException);
            }
        }

        [Fact]
        public void RetryMakesRetryPlusOneAttemptsAndRethrowsTheLastError()
        {
            int calls = 0;
            var error = Assert.Throws<AggregateException>(() =>
                Program.Retry(2, () => { calls++; throw new TimeoutException(calls.ToString()); }).Wait());
            // Retry(2) makes three attempts, and the error rethrown is the one from the last call.
            Assert.Equal(3, calls);
            Assert.Equal("3", error.InnerException.Message);
        }
    }
}
