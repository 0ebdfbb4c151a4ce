using System;
using System.Windows.Forms;

namespace MaintenanceTool
{
    /// <summary>
    /// 起動と終了。
    /// </summary>
    static class StartUp
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// 引数なし:Maintenance、power:Power Configuration、module:Module Configuration、
        /// update:Update Tool、license:License Manager。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only the first argument is used, matched case-sensitively. Any other value starts
            // Maintenance.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "power":
                    Application.Run(new PowerConfiguration());
                    break;
                case "module":
                    Application.Run(new ModuleConfiguration(false, Communication.getInstance(false).IsExternalPC()));
                    break;
                case "update":
                    Application.Run(new ObjectUpdate(false));
                    break;
                case "license":
                    Application.Run(new License());
                    break;
                default:
                    Application.Run(new Maintenance());
                    break;
            }
            // Runs after the form's message loop ends. It is not reached when ErrorEnd exits the
            // process.
            Communication.disInstance();
        }

        /// <summary>
        /// アプリケーションのエンドポイントです。メッセージと戻り値を返す
        /// </summary>
        /// <param name="errorMessage"></param>
        public static void ErrorEnd(string errorMessage = "")
        {
            // Exit code -1 when none is given.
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
            // The message box blocks until OK, then the process ends at once.
            System.Environment.Exit(errorCode);
        }
    }
}
