/*
 * Resets a networked device over telnet and reports the outcome as the exit code: 0 on success, 1
 * on bad arguments, 2 if the first connection fails and 3 if the device does not come back.
 * MainTask connects, waits for the prompt, sends the reset command, waits for the reboot notice,
 * then reconnects until the prompt reappears.
 */
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading.Tasks;
using CommandLine;

namespace ModuleReset
{
    class Program
    {
        class Options
        {
            [Value(0, Required = true, HelpText = "Host IP address or name.")]
            public string Host { get; set; }

            [Option('r', "retry", Default = 100, HelpText = "Number of retries for connection.")]
            public int Retry { get; set; }

            [Option('f', "factory", HelpText = "Perform a factory reset.")]
            public bool Factory { get; set; }
        }

        static int Main(string[] args)
        {
            return CommandLine.Parser.Default.ParseArguments<Options>(args)
                .MapResult(options => { var task = MainTask(options); task.Wait(); return task.Result; }, _ => 1);
        }

        static async Task<int> MainTask(Options options)
        {
            using(var telnet = new Telnet(options.Host))
            {
                Console.WriteLine("Connect...");
                try
                {
                    // Each attempt is cut off after one second, and with the default of 100
                    // retries up to 101 attempts are made.
                    await Retry(options.Retry, () => telnet.Connect().Timeout(TimeSpan.FromSeconds(1)));
                }
                catch (TimeoutException)
                {
                    Console.WriteLine("Timeout");
                    return 2;
                }

                await telnet.Expect(@"ADB:H>");

                if (options.Factory)
                {
                    Console.WriteLine("Factory Reset");
                    await telnet.Write("rst factory");
                }
                else
                {
                    Console.WriteLine("Reset");
                    await telnet.Write("rst");
                }

                await telnet.Expect(@"reboot\.\.\.");

                Console.WriteLine("Reboot...");
                try
                {
                     // After reboot a connection alone does not count: the prompt must also arrive
                     // within one second, or the attempt is retried on a fresh connection.
                     await Retry(options.Retry,
                        async () =>
                        {
                            await telnet.Connect().Timeout(TimeSpan.FromSeconds(1));
                            await telnet.Expect(@"ADB:H>").Timeout(TimeSpan.FromSeconds(1));
                        });
                 }
                 catch (TimeoutException)
                 {
                    Console.WriteLine("Timeout");
                    return 3;
                 }
               Console.WriteLine("Done");
                return 0;
            }
        }

        public static async Task Retry(int retry, Func<Task> func)
        {
            Exception exception = null;
            // The loop runs retry + 1 times, so a count of 0 still makes one attempt, and an
            // exception of any type triggers another try.
            for (int i = 0; i <= retry; i++)
            {
                try
                {
                    await func();
                }
                catch (Exception e)
                {
                    exception = e;
                    continue;
                }
                return;
            }
            // Rethrows the last attempt's exception once every attempt has failed.
            throw exception;
        }

        public static async Task<T> Retry<T>(int retry, Func<Task<T>> func)
        {
            // Keeps the task from the last attempt so that its result can be returned after a
            // success.
            Task<T> task = null;
            await Retry(retry, async () => { task = func(); await task; });
            return task.Result;
        }
    }
}
