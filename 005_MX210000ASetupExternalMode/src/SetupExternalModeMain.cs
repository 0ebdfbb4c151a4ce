using System.Windows.Forms;
using MaintenanceTool;

namespace MX210000A_SetupExternalMode
{
    /// <summary>
    /// 外部PC用のセットアップ。モジュール構成を選び、そのモジュールを自動でアップデートする。
    /// </summary>
    class SetupExternalModeMain
    {
        public static void MainProcess()
        {
            // 自動モード(アドレスファイルは読まない)、外部PC(BERTは選べない)
            using (ModuleConfiguration configuration = new ModuleConfiguration(true, true))
            {
                // ShowDialog blocks until the dialog closes, so the module choice is made before
                // the old instance is dropped.
                configuration.ShowDialog();
            }
            // 次のgetInstanceで、選んだモジュールへ接続し直す
            Communication.disInstance();
            Application.Run(new ObjectUpdate(true));
        }
    }
}
