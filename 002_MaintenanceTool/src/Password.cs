/*
 * Asks for the maintenance password in a modal dialog and reports whether it matched.
 * AuthenticateNew shows the form, and OKEvent (reached by the OK button or Enter) sets returnValue
 * and closes on a match, while Cancel closes with false.
 */
using System;
using System.Windows.Forms;
namespace MaintenanceTool {
    public partial class Password : Form {

        /// <summary>
        /// Stays false unless OKEvent sees a match, so closing the dialog any other way reports
        /// failure.
        /// </summary>
        public bool returnValue = false;
        private const string PASSWORD = "<maintenance-password>";

        public Password() {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ShowInTaskbar = false;

            this.TextBoxPassword.PasswordChar = '*';
        }
        #region Static Method
        public static bool AuthenticateNew() {

            Password password = new Password();
            // Blocks until the form closes, so the result is read before Dispose.
            password.ShowDialog();

            bool returnValue = password.returnValue;

            password.Dispose();

            return returnValue;
        }
        #endregion
        #region eventHandle
        private void ButtonOK_Click(object sender, EventArgs e) {
            OKEvent();
        }
        #endregion
        #region method
        private void OKEvent() {
            // The match is exact and case-sensitive. On a miss the dialog stays open with the box
            // cleared, so the user can retry any number of times.
            if (TextBoxPassword.Text.ToString() == PASSWORD) {
                this.returnValue = true;
                Close();
                return;
            }

            MessageBox.Show("The password is incorrect. Please enter the corect password.", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            TextBoxPassword.Text = "";
            TextBoxPassword.Focus();
        }
        #endregion

        private void ButtonCancel_Click(object sender, EventArgs e) {
            this.returnValue = false;
            Close();
        }

        private void TextBoxPassword_KeyDown(object sender, KeyEventArgs e) {

            if (e.KeyCode == Keys.Enter) {
                OKEvent();
            }
        }
    }


}
