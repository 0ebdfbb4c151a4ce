using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ScopeImitateModule;
using Xunit;

namespace MX210000A_SetupExternalMode.Tests
{
    /// <summary>
    /// Runs the setup as 005's Program does, in a process of its own started from a copy of this
    /// folder; the module dialog is answered with Scope and OK. The scope module is 004's
    /// imitation on 127.0.0.9:63802, served while the test waits.
    /// </summary>
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// The setup writes this shared file, so its text is saved at construction and restored in
        /// Dispose.
        /// </summary>
        private static readonly string addressFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Rendalor\MX210000A\SysFile\ModuleAddress.txt";
        private readonly string here = Path.GetDirectoryName(typeof(SetupTests).Assembly.Location);
        /// <summary>
        /// A fresh random folder for each test instance, deleted in Dispose.
        /// </summary>
        private readonly string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string savedAddresses = File.Exists(addressFile) ? File.ReadAllText(addressFile) : null;

        /// <summary>
        /// Entry point when RunSetup starts this assembly's copy as a process. The Idle handler
        /// answers the module dialog.
        /// </summary>
        static void Main()
        {
            Application.Idle += ChooseScope;
            SetupExternalModeMain.MainProcess();
        }

        static void ChooseScope(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name != "ModuleConfiguration") continue;
                // Unsubscribed before clicking, so the dialog is answered only once.
                Application.Idle -= ChooseScope;
                ((CheckBox)form.Controls.Find("checkBoxScope", true)[0]).Checked = true;
                ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
                return;
            }
        }

        public void Dispose()
        {
            Directory.Delete(copy, true);
            if (savedAddresses == null) File.Delete(addressFile); else File.WriteAllText(addressFile, savedAddresses);
        }

        private int RunSetup(string scopeCpuVersion)
        {
            Directory.CreateDirectory(copy);
            foreach (string file in Directory.GetFiles(here))
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            // Points the setup's Scope at the imitation's address.
            File.WriteAllText(Path.Combine(copy, "MP2100A.ini"), "[ModuleAddress]\r\nScope=127.0.0.9\r\n");
            string ver = File.ReadAllText(Path.Combine(here, "Ver.txt"));
            // Ver.txt is altered only in the copy. The imitation reports 1.02.03, so any other
            // value here makes the versions differ.
            File.WriteAllText(Path.Combine(copy, "Ver.txt"), ver.Replace("Scope1.syst,1.02.03", "Scope1.syst," + scopeCpuVersion));

            string oldDirectory = Environment.CurrentDirectory;
            // AppMain loads from its own bin folder, so the current directory is switched only
            // while it is built.
            Environment.CurrentDirectory = Path.Combine(here, "../../../../../004_ScopeImitateModule/bin/Debug");
            AppMain module = new AppMain();
            module.myLog = new Log(module);
            Environment.CurrentDirectory = oldDirectory;
            string[] address = { "127", "0", "0", "9" };
            for (int i = 0; i < 4; i++)
                module.Controls.Find("textBoxIP" + (i + 1), true)[0].Text = address[i];
            module.Controls.Find("textBoxPort", true)[0].Text = "63802";
            module.mySocketServer.ServerStart();
            try
            {
                using (Process setup = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(copy, Path.GetFileName(typeof(SetupTests).Assembly.Location)) + "\"") { UseShellExecute = false, WorkingDirectory = copy }))
                {
                    // The module's server calls back into its form, so the form's messages are pumped.
                    for (DateTime end = DateTime.Now.AddMinutes(2); !setup.HasExited && DateTime.Now < end; Thread.Sleep(20))
                        Application.DoEvents();
                    // After two minutes the setup is killed, and its exit code then fails the
                    // test.
                    if (!setup.HasExited) setup.Kill();
                    setup.WaitForExit();
                    return setup.ExitCode;
                }
            }
            finally
            {
                // Runs even if the process cannot start, so the port is freed for the next test.
                module.mySocketServer.CloseServer();
                module.Dispose();
            }
        }

        [Fact]
        public void SetupWritesTheScopeAddressAndEndsWith6WhenANewerImageIsMissing()
        {
            Assert.Equal(6, RunSetup("1.02.04"));
            Assert.Equal("\r\n127.0.0.9 //Scope\r\n", File.ReadAllText(addressFile).TrimStart('\uFEFF'));
        }

        [Fact]
        public void SetupEndsCleanlyWhenNothingDiffers()
        {
            Assert.Equal(0, RunSetup("1.02.03"));
        }
    }
}
