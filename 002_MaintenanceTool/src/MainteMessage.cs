using System.Drawing;
using System.Windows.Forms;

namespace MaintenanceTool
{
    /// <summary>
    /// 処理中に表示する「お待ちください」画面。呼び出し元が表示して閉じる。
    /// </summary>
    public class MainteMessage : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title">呼び出し元画面のタイトル</param>
        /// <param name="autoUpdate">自動判別の時true(呼び出し元は表示せずに閉じる)</param>
        public MainteMessage(string title, bool autoUpdate)
        {
            this.Text = title;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Without a control box the user cannot close the form; the caller must close it.
            this.ControlBox = false;
            // Fixed border keeps the form at 300x80 client pixels.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(300, 80);
            this.Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Font = new Font("Arial", 12F),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Please wait..."
            });
        }
    }
}
