/*
 * Lets the user view and change the mainframe's "On follows AC power" setting. The constructor
 * shows a MainteMessage while it reads the current value into the check box. OK writes the box's
 * state, reads it back, and closes only if the device now reports the requested value. Cancel
 * closes without writing.
 */
using System;
using System.Windows.Forms;
namespace MaintenanceTool {
    public partial class PowerConfiguration : Form {

        Communication com = null;

        /// <summary>
        /// Set just before a deliberate close. Until then, FormClosing cancels user-initiated
        /// closes such as Alt+F4.
        /// </summary>
        private bool close = false;

        #region Local property
        private bool Power { get; set; }
        #endregion

        public PowerConfiguration() {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            MainteMessage mm = new MainteMessage(this.Text, false);
            mm.Show();
            mm.Update();

            com = Communication.getInstance(false);
            Init();

            mm.Close();
        }
        #region method
        private void Init() {
            DisplayUpdate();
        }

        private void DisplayUpdate() {
            bool connection = false;
            bool power = false;

            if (com.GetMainframeConnection() && com.GetMainframeACPower(out power)) {
                connection = true;
            }

            this.Power = power;
            SetCheckBox();
            LabelPowerError.Visible = !connection;

            // A failed connection or read disables OK, so only Cancel can close the form.
            if (!connection) {
                buttonOK.Enabled = false;
                MessageBox.Show("Failed to write Mainframe [On follows AC power].\n", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SetCheckBox() {
            this.checkBoxPower.Checked = Power;
        }

        #endregion

        /// <summary>
        /// Other close reasons, such as system shutdown, pass through.
        /// </summary>
        private void PowerConfiguration_FormClosing(object sender, FormClosingEventArgs e) {
            if (e.CloseReason == CloseReason.UserClosing && !close) {
                e.Cancel = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            bool connection = false;
            bool checkPower = this.checkBoxPower.Checked;

            if (com.GetMainframeConnection() && com.SetMainframeACPower(checkPower)) {

                bool power;
                if (com.GetMainframeACPower(out power)) {
                    this.Power = power;
                    SetCheckBox();
                }

                // Success needs the read-back value to equal the requested one. For example,
                // checking the box while the device still reports false shows the error label and
                // message and keeps the form open.
                connection = (checkPower == power ? true : false);
            }

            LabelPowerError.Visible = !connection;

            if (connection) {
                close = true;
                Close();
                return;
            }

            MessageBox.Show("Failed to write Mainframe [On follows AC power].\n", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            close = true;
            Close();
        }

    }
}
