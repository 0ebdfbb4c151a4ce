/*
 * Guards the setup tool's startup. A named mutex keeps a second copy of this tool from running,
 * and a process scan keeps it from running beside the maintenance tool; only then does control
 * pass to SetupExternalModeMain.MainProcess. Either conflict ends in ErrorEnd, which shows a
 * warning box and exits the process with a code.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace MX210000A_SetupExternalMode
{
    internal static class Program
    {
        /// <summary>
        /// GetProcessesByName takes the name without ".exe", while the module check compares
        /// against the full file name in the next constant.
        /// </summary>
        const string MAINTENANCE_TOOL_NAME = "MaintenanceTool";
        const string MAINTENANCE_TOOL_MODULE_NAME = "MaintenanceTool.exe";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        private static void Main()
        {
            using (Mutex mutex = new Mutex(false, Application.ProductName))
            {
                // A zero timeout makes the check return at once: false means another process
                // already owns the mutex named after the product.
                if (mutex.WaitOne(0, false) == true)
                {
                    //Mutexはロードされたアセンブリごとにあるので、Mutexでは他アセンブリを使ったメインツールを検出ができないのでプロセスを精査する
                    if (IsMaintenanceTool() == true)
                    {
                        //メインツール起動中
                        ErrorEnd("Maintenance Tool is already running.");
                    }
                    else
                    {
                        //メインツールが起動していない
                        var setupMain = new SetupExternalModeMain();
                        // Runs while this process still holds the mutex, so a second launch during
                        // setup hits the "already running" branch.
                        SetupExternalModeMain.MainProcess();
                    }
                }
                else
                {
                    //既に起動していた
                    ErrorEnd("Setup Tool is already running.");
                }
                // Reached only when this process owns the mutex, since both error branches exit
                // the process inside ErrorEnd before getting here.
                mutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// メインツールが起動しているか
        /// </summary>
        /// <returns></returns>
        static bool IsMaintenanceTool()
        {
            //アプリケーション名が一致するプロセスを取得
            foreach (var process in Process.GetProcessesByName(MAINTENANCE_TOOL_NAME))
            {
                //モジュールの名前が、アプリケーションの名前.exeと一致するか
                try
                {
                    if (process.MainModule.ModuleName == MAINTENANCE_TOOL_MODULE_NAME)
                    {
                        return true;
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    //権限またはビット数の違いでモジュールを読めない場合は、名前が一致するので起動中とみなす
                    return true;
                }
            }
            // Also returned when no process has the name, so an empty process list counts as not
            // running.
            return false;
        }

        /// <summary>
        /// アプリケーションのエンドポイントです。メッセージと戻り値を返す
        /// </summary>
        /// <param name="errorMessage"></param>
        public static void ErrorEnd(string errorMessage = "")
        {
            // Passes -1 as the exit code.
            ErrorEnd(-1, errorMessage);
        }

        /// <summary>
        /// アプリケーションのエンドポイントです。戻り値、メッセージを返します
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="errorMessage"></param>
        public static void ErrorEnd(int errorCode, string errorMessage = "")
        {
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // エラーメッセージが空でなければ
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Ends the process at once, so code after an ErrorEnd call, such as the mutex release
            // in Main, never runs.
            System.Environment.Exit(errorCode);
        }
    }
}
