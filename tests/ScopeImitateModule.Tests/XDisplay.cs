using System;
using System.Diagnostics;

namespace ScopeImitateModule.Tests
{
    /// <summary>
    /// The forms need an X display. When DISPLAY is unset, a private Xvfb is started; the shell
    /// around it stops it when this test process ends and so closes the shell's input.
    /// </summary>
    internal static class XDisplay
    {
        private static readonly object Gate = new object();
        private static Process xvfb;

        public static void Ensure()
        {
            lock (Gate)
            {
                if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
                {
                    return;
                }
                xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"Xvfb -displayfd 1 -nolisten tcp & read x; kill $!\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            }
        }
    }
}
