using System;
using System.Windows.Forms;

namespace ScopeImitateModule
{
    /// <summary>
    /// The start of the program and the choices it takes from the command line:
    /// -maintenance (maintenance mode), -autostart (start the server at once in maintenance mode too),
    /// -waveform FILE (the pixel file to read at start).
    /// </summary>
    public static class StartupSettings
    {
        public static bool IsMaintenanceMode { get; set; }
        public static bool IsAutoWaveFormRead { get; set; }
        public static string AutoWaveFormFile { get; set; }
        public static bool AutoStarting { get; set; }

        [STAThread]
        static void Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-maintenance")
                {
                    IsMaintenanceMode = true;
                }
                else if (args[i] == "-autostart")
                {
                    AutoStarting = true;
                }
                else if (args[i] == "-waveform" && i + 1 < args.Length)
                {
                    IsAutoWaveFormRead = true;
                    AutoWaveFormFile = args[++i];
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AppMain());
        }
    }
}
