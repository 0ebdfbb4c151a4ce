/*
 * Shows the running time of each board and lets the user reset it behind the password dialog. Init
 * fills every row through UpdateTimeStatus, which connects, reads a raw 4-byte counter and formats
 * it with CreateStringData. Each Reset button calls ResetTime and then re-reads its row with
 * checkReset set, so a counter that did not return to zero shows in red. All device access goes
 * through the Communication instance held in com.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace MaintenanceTool {
    public partial class RunningTimer : Form {

        private Communication com = null;
        /// <summary>
        /// Shown when a counter exceeds the range CreateStringData accepts; UpdateTimeStatus
        /// colours it red.
        /// </summary>
        private const string OutOfRange = "Unspecified";

        public RunningTimer() {
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ShowInTaskbar = false;

            com = Communication.getInstance(true);

            Init();
        }
        #region Method
        private void Init() {
            UpdateTimeStatus(this.TimeMainframe, this.ButtonResetMainframe, Communication.connectionType.MainFrame);
            UpdateTimeStatus(this.TimeBERT, this.ButtonResetBERT, Communication.connectionType.BERT);
            UpdateTimeStatus(this.TimeScope, this.ButtonResetScope, Communication.connectionType.Scope);
            UpdateTimeStatus(this.labelCRUTime, this.buttonResetCRU, Communication.connectionType.CRU);
            UpdateTimeStatus(this.TimeScope60G, this.ButtonResetScope60G, Communication.connectionType.Scope60G);
        }
        /// <summary>
        /// checkReset is set only after a reset attempt, making any non-zero value red as well as
        /// out-of-range ones.
        /// </summary>
        private void UpdateTimeStatus(Label time, Button reset, Communication.connectionType boardType, bool checkReset = false) {
            if (boardType == Communication.connectionType.NONE) {
                return;
            }

            bool checkConnect = false;
            bool checkGetData = false;

            byte[] barray = null;


            Communication.connection connectBoard;
            // Scope60G has no connection of its own and is read through the Scope connection.
            // Every other type is cast by numeric value, so its number must match the same-named
            // connection member.
            if (boardType == Communication.connectionType.Scope60G) {
                connectBoard = Communication.connection.Scope;
            } else {
                connectBoard = (Communication.connection)boardType;
            }


            if (connectBoard == Communication.connection.MainFrame) {
                checkConnect = com.GetMainframeConnection();

                if (checkConnect)
                    checkGetData = com.GetMainframeRunningTime(out barray);
            } else {
                //3G,60G 팬을 통해서 Scope에서 조회를 하는것이라 Connect를 시도하여 
                //놓친 USB Event를 발생시킨다.
                if (boardType == Communication.connectionType.CRU) {
                    com[connectBoard].Reconnect();
                }

                // IsConnected is passed boardType rather than connectBoard. It is the only call
                // here where the Scope and Scope60G rows differ.
                checkConnect = com[connectBoard].IsConnected(boardType);

                if (checkConnect)
                    checkGetData = com[connectBoard].GetBertWaveRunningTime(out barray);
            }

            if (!checkConnect) {
                time.Text = "-";
                time.ForeColor = Color.Black;
                reset.Enabled = false;

                return;
            }

            if (checkGetData) {
                time.Text = CreateStringData(barray);
                if (time.Text == OutOfRange ||
                    (checkReset && time.Text != CreateStringData(0))) {
                    time.ForeColor = Color.Red;
                } else {
                    time.ForeColor = Color.Black;
                }
            } else {
                time.Text = "Read Error";
                time.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads the first four bytes of the device reply as an unsigned count in the platform's
        /// byte order.
        /// </summary>
        private string CreateStringData(byte[] runningTime) {
            return CreateStringData(BitConverter.ToUInt32(runningTime, 0));
        }

        /// <summary>
        /// The count is in 10-minute units: 125 gives 125 / 6 = 20 hours and (125 % 6) * 10 = 50
        /// minutes, so "20 hours 50 minutes". A count of 0 gives "0 hours 00 minutes", the value a
        /// successful reset is compared against. Anything above 9999999 gives OutOfRange.
        /// </summary>
        private string CreateStringData(uint runningTime) {
            if (runningTime < 0 || runningTime > 9999999) {
                return OutOfRange;
            }

            uint hour = runningTime / 6;
            uint minute = (runningTime % 6) * 10;

            return string.Format("{0:d} hours {1:d2} minutes", hour, minute);
        }
        #endregion

        private void ButtonResetMainframe_Click(object sender, System.EventArgs e) {
            ResetTime(TimeMainframe, Communication.connection.MainFrame);
            UpdateTimeStatus(this.TimeMainframe, this.ButtonResetMainframe, Communication.connectionType.MainFrame, true);
        }

        /// <summary>
        /// Does nothing if the password dialog is cancelled or fails. A failed reset only shows a
        /// message, and the caller's refresh then reports the counter's actual value.
        /// </summary>
        private void ResetTime(Label time, Communication.connection board) {
            if (board == Communication.connection.NONE) {
                return;
            }

            bool returnValue = MaintenanceTool.Password.AuthenticateNew();

            if (!returnValue) {
                return;
            }

            bool resetSuccess = false;

            if (board == Communication.connection.MainFrame) {
                resetSuccess = com.ResetMainframeRunningTime();
            } else {
                resetSuccess = com[board].ResetBertWaveRunningTime();
            }

            if (!resetSuccess) {
                // Enum.GetName names the connection, so a failed A51 scope reset is reported as
                // "Scope".
                MessageBox.Show("Failed to reset " + Enum.GetName(typeof(Communication.connection), board) + " Running time.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }


        private void ButtonResetScope_Click(object sender, System.EventArgs e) {

            ResetTime(TimeScope, Communication.connection.Scope);
            UpdateTimeStatus(this.TimeScope, this.ButtonResetScope, Communication.connectionType.Scope, true);
        }

        private void ButtonResetBERT_Click(object sender, System.EventArgs e) {

            ResetTime(TimeBERT, Communication.connection.BERT);
            UpdateTimeStatus(this.TimeBERT, this.ButtonResetBERT, Communication.connectionType.BERT, true);
        }

        private void ButtonExit_Click(object sender, System.EventArgs e) {
            this.Close();
        }


        private void buttonResetCRU_Click(object sender, EventArgs e) {

            ResetTime(labelCRUTime, Communication.connection.CRU);
            UpdateTimeStatus(this.labelCRUTime, this.buttonResetCRU, Communication.connectionType.CRU, true);
        }

        private void ButtonResetScope60G_Click(object sender, EventArgs e) {

            // Resets through the Scope connection, the same one the A51 row reads from.
            ResetTime(TimeScope60G, Communication.connection.Scope);
            UpdateTimeStatus(this.TimeScope60G, this.ButtonResetScope60G, Communication.connectionType.Scope60G, true);
        }
    }
}
