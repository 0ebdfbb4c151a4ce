/*
 * Runs a maintenance form that reads identity data from the mainframe and from each connected
 * unit: serial number, firmware MAC addresses, option codes and board versions. It does this
 * through one shared Communication instance, shows the data for editing, and writes it back. The
 * constructor checks the application status and then calls Init, which runs DisplayUpdate.
 * DisplayUpdate fills each group with its GetData method when the unit is connected, hides the
 * group otherwise, and ends with ResultUpdate, which turns every GetResult property into status
 * text. Checkbox and radio handlers call the Constraint methods so that only the option
 * combinations allowed by those rules stay editable. ButtonApply_Click asks for a password,
 * validates the visible groups and calls the SetData writers in a fixed order. It then reboots the
 * connections that were written and runs DisplayUpdate again, so the form shows what the hardware
 * now reports.
 */
using System;
using System.Windows.Forms;

namespace MaintenanceTool
{
    /// <summary>
    /// Class of Maintenance
    /// </summary>
    public partial class Maintenance : Form
    {
        /// <summary>
        /// Module name
        /// </summary>
        private const string MODULE_NAME = "MP2110A";

        /// <summary>
        /// Communication Class union variable
        /// </summary>
        private Communication com;

        /// <summary>
        /// Mainframeの結果を管理するプロパティ
        /// </summary>
        private GetResult SerialNumberGetResult { get; set; }
        /// <summary>
        /// Set to Pass only when the software option read returns at least one recognized code.
        /// ReadError when the read fails. A successful read with no recognized code leaves the
        /// previous value in place.
        /// </summary>
        private GetResult SoftwareOptionGetResult { get; set; }
        /// <summary>
        /// Hardware option result, following the same rule as the software option result but with
        /// only codes 1 and 2 recognized.
        /// </summary>
        private GetResult HardwareOptionGetResult { get; set; }
        /// <summary>
        /// Result of the mainframe FPGA version read, shown next to LabelHWVer; it also decides
        /// whether option 001 can be edited.
        /// </summary>
        private GetResult MainframeHWVersionGetResult { get; set; }
        /// <summary>
        /// A21 scope group results, filled by GetDataScope. ScopeOptionGetResult starts every read
        /// as Unspecified and becomes Pass on the first recognized option code.
        /// </summary>
        private GetResult ScopeMACAddressGetResult { get; set; }
        private GetResult ScopeOptionGetResult { get; set; }
        private GetResult ScopeBoardVersionGetResult { get; set; }
        /// <summary>
        /// Each board version result below pairs with one version row of its group, and
        /// ResultUpdate writes it to the label beside that row.
        /// </summary>
        private GetResult TriggerBoardVersionGetResult { get; set; }
        private GetResult OEChABoardVersionGetResult { get; set; }
        private GetResult OEChBBoardVersionGetResult { get; set; }
        private GetResult SamplerChABoardVersionGetResult { get; set; }
        private GetResult SamplerChBBoardVersionGetResult { get; set; }
        /// <summary>
        /// Despite its name this belongs to the A25 row of the A21 scope group; the CRU group's
        /// versions use the CRUA41 to CRUA43 properties further down.
        /// </summary>
        private GetResult CRUBoardVersionGetResult { get; set; }
        /// <summary>
        /// BERT group results, filled by GetDataBERT through the BERT connection.
        /// </summary>
        private GetResult BERTMACAddressGetResult { get; set; }
        private GetResult BERTOptionGetResult { get; set; }
        private GetResult BERTBoardVersionGetResult { get; set; }
        private GetResult RFCh12BoardVersionGetResult { get; set; }
        private GetResult RFCh34BoardVersionGetResult { get; set; }
        /// <summary>
        /// CRU group results, filled by GetDataCRU through the CRU connection.
        /// </summary>
        private GetResult CRUMACAddressGetResult { get; set; }
        private GetResult CRUOptionGetResult { get; set; }
        private GetResult CRUA41BoardVersionGetResult { get; set; }
        private GetResult CRUA42BoardVersionGetResult { get; set; }
        private GetResult CRUA43BoardVersionGetResult { get; set; }
        /// <summary>
        /// Scope60G group results, filled by GetDataScope60G; they share the Scope connection with
        /// the A21 group.
        /// </summary>
        private GetResult Scope60GMACAddressGetResult { get; set; }
        private GetResult Scope60GOptionGetResult { get; set; }
        private GetResult ScopeA51BoardVersionGetResult { get; set; }
        private GetResult ScopeA54BoardVersionGetResult { get; set; }
        private GetResult ScopeA52ChABoardVersionGetResult { get; set; }
        private GetResult ScopeA52ChBBoardVersionGetResult { get; set; }

        /// <summary>
        /// Outcome of one hardware read. Pass is the first member, so its value is zero, and every
        /// property above reads as Pass until it is assigned. RtnResultString shows Pass as an
        /// empty label, so a group that was never read shows no error text.
        /// </summary>
        private enum GetResult
        {
            Pass,
            /// <summary>
            /// The read succeeded but returned a value the form does not accept, such as an
            /// out-of-range board version, an overlong serial number, or an option list with no
            /// recognized code.
            /// </summary>
            Unspecified,
            /// <summary>
            /// The read call returned false, or the flash ROM status reported that the board data
            /// had not been read.
            /// </summary>
            ReadError
        }

        /// <summary>
        /// constructor
        /// </summary>
        public Maintenance()
        {
            // Creates every control and wires the designer events before anything else runs; the
            // steps below set Text, Checked and Enabled on these controls.
            InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;    // Close button undisplayed
            this.MaximizeBox = false;    // Maximize button undisplayed
            // A fixed border stops the user from resizing the window, so the absolute designer
            // layout stays as laid out.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // A message window is shown while the hardware is read, because the reads below block
            // the UI thread before the form itself appears.
            MainteMessage msg = new MainteMessage(this.Text, false);
            msg.Show();
            // Forces the message window to paint now; without this it would stay blank during the
            // blocking reads that follow.
            msg.Update();

            // The single Communication instance that every read, write and reboot in this form
            // goes through.
            com = Communication.getInstance(true);

            // Maintenance depends on the main application's state. When CheckApplicationStatus
            // returns false, StartUp.ErrorEnd is called with the message below.
            if (!com.CheckApplicationStatus())
            {
                StartUp.ErrorEnd("Maintenance can be executed only if the Application.");
            }

            // Init performs every hardware read, so the message window stays up until all GetData
            // calls have finished.
            Init();

            // Closed only after the reads, so the user sees the message for the whole loading
            // time.
            msg.Close();    
        }

        /// <summary>
        /// initialization
        /// </summary>
        private void Init()
        {
            // The title is extended with the environment reported by the communication layer,
            // replacing the designer's plain title.
            this.Text = "Maintenance Tool (" + com.GetEnvironment() + ")"; // Display Mode

            // Both scope groups are placed at the same spot. DisplayUpdate hides each one whose
            // connection type is not connected.
            GroupScope60G.Top = GroupScope.Top; // Change position of GroupBox
            GroupScope60G.Left = GroupScope.Left;   // Change position of GroupBox
            // Mainframe options 062, 063, 069 and 074 start disabled. ConstraintScope60GOption2 is
            // the only code that re-enables them, and it does so based on the Scope60G radio
            // selection.
            CheckOption062.Enabled = false;
            CheckOption063.Enabled = false;
            CheckOption069.Enabled = false;
            CheckOption074.Enabled = false;

            // Runs after the repositioning and disabling above, so the constraint calls it
            // triggers can override these starting states.
            DisplayUpdate();
        }

        /// <summary>
        /// 結果表示の更新
        /// </summary>
        private void ResultUpdate()
        {
            // Called after every GetData call has set its properties. Pass clears the red text,
            // while Unspecified and ReadError appear as words in red, the colour the designer
            // gives these labels.
            LabelSerialNumberResult.Text = RtnResultString(SerialNumberGetResult);
            LabelSoftwareOptionResult.Text = RtnResultString(SoftwareOptionGetResult);
            // A hardware option result that was never set to Pass or ReadError, for example
            // because no recognized code was read on the first load, keeps the default Pass and
            // shows nothing.
            LabelHardwareOptionResult.Text = RtnResultString(HardwareOptionGetResult);
            LabelHWResult.Text = RtnResultString(MainframeHWVersionGetResult);

            LabelScopeMacAddressResult.Text = RtnResultString(ScopeMACAddressGetResult);
            // Option groups have no result label of their own, so the '-' radio serves as one:
            // when the read did not pass, its text becomes the result and turns red.
            if (ScopeOptionGetResult == GetResult.Pass)
            {
                RadioOptionNoneScope1.Text = "-";
                RadioOptionNoneScope1.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // Example: a successful read with no recognized code leaves ScopeOptionGetResult
                // at Unspecified, so the '-' radio reads 'Unspecified' in red. Its selection state
                // is unaffected.
                RadioOptionNoneScope1.Text = RtnResultString(ScopeOptionGetResult);
                RadioOptionNoneScope1.ForeColor = System.Drawing.Color.Red;
            }
            // The version rows map one to one: A21 scope, A24 trigger, A23 OE channels A and B,
            // A22 sampler channels A and B, then A25 from the CRU board read.
            LabelA21Result.Text = RtnResultString(ScopeBoardVersionGetResult);
            LabelA24Result.Text = RtnResultString(TriggerBoardVersionGetResult);
            LabelA23_1Result.Text = RtnResultString(OEChABoardVersionGetResult);
            LabelA23_2Result.Text = RtnResultString(OEChBBoardVersionGetResult);
            LabelA22_1Result.Text = RtnResultString(SamplerChABoardVersionGetResult);
            LabelA22_2Resut.Text = RtnResultString(SamplerChBBoardVersionGetResult);
            LabelA25Result.Text = RtnResultString(CRUBoardVersionGetResult);

            LabelBERTMacAddressResult.Text = RtnResultString(BERTMACAddressGetResult);
            // BERT option panel, using the same '-' radio scheme as the scope group.
            if (BERTOptionGetResult == GetResult.Pass)
            {
                RadioOptionNoneBERT1.Text = "-";
                RadioOptionNoneBERT1.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                RadioOptionNoneBERT1.Text = RtnResultString(BERTOptionGetResult);
                RadioOptionNoneBERT1.ForeColor = System.Drawing.Color.Red;
            }
            // A11 is the BERT board itself; the two A12 rows are the RF board's channels A and B.
            LabelA11Result.Text = RtnResultString(BERTBoardVersionGetResult);
            LabelA12_1Result.Text = RtnResultString(RFCh12BoardVersionGetResult);
            LabelA12_2Result.Text = RtnResultString(RFCh34BoardVersionGetResult);

            labelCRUMacAddressResult.Text = RtnResultString(CRUMACAddressGetResult);
            // CRU option panel, using the same scheme.
            if (CRUOptionGetResult == GetResult.Pass)
            {
                RadioOptionNoneCRU.Text = "-";
                RadioOptionNoneCRU.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                RadioOptionNoneCRU.Text = RtnResultString(CRUOptionGetResult);
                RadioOptionNoneCRU.ForeColor = System.Drawing.Color.Red;
            }
            // The A41 to A43 rows map to the CRU_53G main, OE and child boards.
            labelA41Result.Text = RtnResultString(CRUA41BoardVersionGetResult);
            labelA42Result.Text = RtnResultString(CRUA42BoardVersionGetResult);
            labelA43Result.Text = RtnResultString(CRUA43BoardVersionGetResult);

            LabelScope60GMacAddressResult.Text = RtnResultString(Scope60GMACAddressGetResult);
            // Scope60G option panel, using the same scheme again.
            if (Scope60GOptionGetResult == GetResult.Pass)
            {
                RadioOptionNoneScope60G.Text = "-";
                RadioOptionNoneScope60G.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                RadioOptionNoneScope60G.Text = RtnResultString(Scope60GOptionGetResult);
                RadioOptionNoneScope60G.ForeColor = System.Drawing.Color.Red;
            }
            // The A51, A54 and A52 rows map to the scope, trigger and two sampler channels read on
            // the Scope connection.
            LabelA51Result.Text = RtnResultString(ScopeA51BoardVersionGetResult);
            LabelA54Result.Text = RtnResultString(ScopeA54BoardVersionGetResult);
            LabelA52_1Result.Text = RtnResultString(ScopeA52ChABoardVersionGetResult);
            LabelA52_2Result.Text = RtnResultString(ScopeA52ChBBoardVersionGetResult);
        }

        /// <summary>
        /// 結果表示更新 文字列に変換する
        /// </summary>
        /// <param name="gr"></param>
        /// <returns></returns>
        private string RtnResultString (GetResult gr)
        {
            // Maps a GetResult to label text. An empty string makes a Pass invisible in the red
            // result labels.
            string result = "";
            switch (gr)
            {
                case GetResult.Pass:
                    result = "";
                    break;
                case GetResult.ReadError:
                    result = "Read Error";
                    break;
                // The word shown both for an out-of-range value and for an option list with no
                // recognized code.
                case GetResult.Unspecified:
                    result = "Unspecified";
                    break;
                // The enum has no other members, so the default branch only keeps the empty
                // string.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Updates display data and control status according to connection
        /// </summary>
        private void DisplayUpdate()
        {
            // Each group is either filled from hardware or hidden. Visible then decides which
            // groups ButtonApply_Click validates and writes, so a hidden group is never sent to
            // the hardware.
            if (com.GetMainframeConnection())
            {
                GetDataMainframe();
            }
            else
            {
                GroupMainframe.Visible = false;
            }

            // The A21 scope and the Scope60G group share the Scope connection and are told apart
            // by the connection type passed to IsConnected.
            if (com[Communication.connection.Scope].IsConnected(Communication.connectionType.Scope))
            {
                GetDataScope();
            }
            else
            {
                GroupScope.Visible = false;
            }
            // BERT and CRU use the Connected property rather than a typed check.
            if (com[Communication.connection.BERT].Connected)
            {
                GetDataBERT();
            }
            else
            {
                GroupBERT.Visible = false;
            }
            if (com[Communication.connection.CRU].Connected)
            {
                GetDataCRU();
            }
            else
            {
                groupBoxCRU.Visible = false;
            }

            // Loading Scope60G sets its radios. Whenever a radio's state changes, its
            // CheckedChanged handler runs ConstraintScope60GOption1, and through it the mainframe
            // option rules, so those rules run during this call and not in the explicit calls
            // below.
            if (com[Communication.connection.Scope].IsConnected(Communication.connectionType.Scope60G))
            {
                GetDataScope60G();
            }
            else
            {
                GroupScope60G.Visible = false;
            }

            // Re-applies the Scope and BERT option rules after the reads, because the reads set
            // Checked on boxes that a rule may need to clear or disable.
            ConstraintScopeOption1();
            ConstraintBERTOption1();

            // Labels are refreshed last, so they reflect the results set by the reads above.
            ResultUpdate();
        }

        /// <summary>
        /// Close処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExit_Click(object sender, EventArgs e)
        {
            // This button is the only way to close the form, since the constructor hides the
            // control box.
            Close();
        }

        /// <summary>
        /// Running Timerタイマー情報のポップアップ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonRunningTimer_Click(object sender, EventArgs e)
        {
            // Modal dialog. It is disposed explicitly, because a form shown with ShowDialog is not
            // disposed when it closes.
            RunningTimer rtForm = new RunningTimer();
            rtForm.ShowDialog();
            rtForm.Dispose();
        }

        /// <summary>
        /// Applyボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // Password input check
            Password fmPassword = new Password();
            // Nothing is validated or written unless the password dialog comes back with
            // returnValue set to true.
            fmPassword.ShowDialog();
            if (!fmPassword.returnValue)
            {
                // Disposed on both paths, for the same ShowDialog reason as the Running Timer
                // dialog.
                fmPassword.Dispose();
                return;
            }
            fmPassword.Dispose();

            // These flags record which connections were written without error, so the reboot in
            // finally targets only those connections.
            bool isConnectOEChanged = false;
            bool isConnectScopeChanged = false;
            bool isConnectCRUChanged = false;

            // Raised just before the first write is attempted. Once it is true, finally reboots
            // and rereads even if that write or a later one fails.
            bool isFinishApply = false;

            try
            {
                // 書き込みの最中に、色々押されて、不都合が起こるので、ボタンを一時使用不可
                foreach (Control ControlTmp in this.Controls)
                {
                    // Disabling each top-level control also makes every control inside its group
                    // or panel unusable while the writes run; finally re-enables them.
                    ControlTmp.Enabled = false;
                }

                // データチェック（表示されているデータのみ）
                if (GroupMainframe.Visible)
                {
                    // Only visible groups are validated. Any failure returns before a single
                    // write, so finally takes the path that performs no reboot.
                    if (!InputCheckMainframe())
                    {
                        return;
                    }
                }
                // Because of the else-if, at most one scope group is validated; if both were
                // visible, only the A21 group would be checked and later written.
                if (GroupScope.Visible)
                {
                    if (!InputCheck("Scope", TextBoxScopeMacAddress, RadioOptionNoneScope1))
                    {
                        return;
                    }
                }
                else if (GroupScope60G.Visible)
                {
                    // The Scope60G group is reported under the same name 'Scope' in its error
                    // messages.
                    if (!InputCheck("Scope", TextBoxScope60GMacAddress, RadioOptionNoneScope60G))
                    {
                        return;
                    }
                }
                // The BERT and CRU checks run independently of the scope branch and of each other.
                if (GroupBERT.Visible)
                {
                    if (!InputCheck("BERT", TextBoxBERTMacAddress, RadioOptionNoneBERT1))
                    {
                        return;
                    }
                }
                if (groupBoxCRU.Visible)
                {
                    if (!InputCheck("CRU", textBoxCRUMacAddress, RadioOptionNoneCRU))
                    {
                        return;
                    }
                }

                //データ書き込み
                if (GroupMainframe.Visible)
                {
                    // isFinishApply is raised before the call, so a failed mainframe write still
                    // leads to a reboot attempt and a reread.
                    isFinishApply = true;
                    if (!SetDataMainframe())
                    {
                        return;
                    }
                }
                
                // Writes run in the order mainframe, scope, BERT, CRU. A failure stops the
                // sequence and leaves the earlier writes in place.
                if (GroupScope.Visible)
                {
                    isFinishApply = true;
                    if (!SetDataScope())
                    {
                        return;
                    }
                    // Set only after SetDataScope returns true, so a failed scope write does not
                    // put the Scope connection in the reboot list.
                    isConnectScopeChanged = true;
                }
                else if (GroupScope60G.Visible)
                {
                    isFinishApply = true;
                    if (!SetDataScope60G())
                    {
                        return;
                    }
                    // The Scope60G path marks the same Scope connection as the A21 path.
                    isConnectScopeChanged = true;
                }
                if (GroupBERT.Visible)
                {
                    isFinishApply = true;
                    if (!SetDataBERT())
                    {
                        return;
                    }
                    // The BERT write is recorded in isConnectOEChanged, which selects the BERT
                    // connection for the reboot.
                    isConnectOEChanged = true;
                }
                if (groupBoxCRU.Visible)
                {
                    isFinishApply = true;
                    if (!SetDataCRU())
                    {
                        return;
                    }
                    // CRU is the last write, so reaching this line means every visible group was
                    // written.
                    isConnectCRUChanged = true;
                }
            }
            catch
            {
                // Any exception in validation or writing lands here, for example short.Parse
                // throwing FormatException when a version box was left empty. finally still runs
                // after this return.
                MessageBox.Show("Failed to write. Please check the entered values.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            finally
            {
                // True once at least one write was attempted, whether or not it succeeded.
                if (isFinishApply)
                {
                    // Three fixed slots in BERT, Scope, CRU order; a slot whose group was not
                    // written holds unspecified. Example: a successful scope write followed by a
                    // failing BERT write gives { unspecified, Scope, unspecified }.
                    Communication.connection[] connectionArray = new Communication.connection[]
                    {
                        isConnectOEChanged ? Communication.connection.BERT : Communication.connection.unspecified,
                        isConnectScopeChanged ? Communication.connection.Scope : Communication.connection.unspecified,
                        isConnectCRUChanged ? Communication.connection.CRU : Communication.connection.unspecified
                    };
                    // Reboots the listed connections, then reruns DisplayUpdate so the form shows
                    // what the hardware now reports rather than what was typed.
                    com.Reboot(connectionArray);
                    DisplayUpdate();
                }
                else
                {
                    // No write was attempted, so the user's entries stay on the form and only the
                    // Scope and BERT rules are applied again.
                    ConstraintScopeOption1();
                    ConstraintBERTOption1();
                }

                // 書き込みが終わったら、見えるようにする
                foreach (Control ControlTmp in this.Controls)
                {
                    // Runs on every exit path, including the returns after validation, after a
                    // failed write and after an exception.
                    ControlTmp.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Get Mainframe data from com, and display form
        /// </summary>
        private void GetDataMainframe()
        {
            // The module name comes from a constant and is not read from the mainframe.
            LabelValModuleName.Text = MODULE_NAME;

            // Serial number
            string serialNumber;
            // A serial number longer than the ten characters the text box holds counts as
            // Unspecified and is replaced by ten zeros. For example, an eleven-character read
            // shows '0000000000'.
            if (com.GetSerialNumber(out serialNumber))
            {
                SerialNumberGetResult = GetResult.Pass;
                if (10 < serialNumber.Length)
                {
                    SerialNumberGetResult = GetResult.Unspecified;
                    serialNumber = "0000000000";
                }
            }
            else
            {
                // On a failed read, the box below shows whatever GetSerialNumber placed in its out
                // parameter.
                SerialNumberGetResult = GetResult.ReadError;
            }
            TextBoxSerialNumber.Text = serialNumber;

            // Version
            string version;
            if (com.GetMainframeHWVersion(out version))
            {
                MainframeHWVersionGetResult = GetResult.Pass;
                // Option 001 is editable only when the version read passes and
                // IsBackplaneFPGANewVersion returns true; a failed read disables it.
                CheckOption001.Enabled = com.IsBackplaneFPGANewVersion();
            }
            else
            {
                MainframeHWVersionGetResult = GetResult.ReadError;
                CheckOption001.Enabled = false;
            }
            // LabelHWVer shows the out value even when the read failed.
            LabelHWVer.Text = version;

            // Software Option
            byte[] bOption;
            // Option bytes are matched to checkboxes. This code only ever sets Checked to true, so
            // a box whose code is missing keeps its current state, including the state left from
            // before an apply.
            if (com.GetSoftwareOption(out bOption))
            {
                foreach (byte optionNo in bOption)
                {
                    // Zero and 255 are skipped. These are also the values SetDataMainframe puts
                    // after the last option: 255 as the end entry and zero in the unused slots of
                    // its array.
                    if (0 == optionNo)
                    {
                        continue;
                    }
                    else if (255 == optionNo)
                    {
                        continue;
                    }

                    // Code 74 checks option 074. Options 062, 063, 069 and 074 can be checked here
                    // while disabled; Enabled is left to the Scope60G rules.
                    switch (optionNo)
                    {
                        case 95:
                            CheckOption095.Checked = true;
                            break;
                        case 96:
                            CheckOption096.Checked = true;
                            break;
                        case 98:
                            CheckOption098.Checked = true;
                            break;
                        case 62:
                            CheckOption062.Checked = true;
                            break;
                        case 63:
                            CheckOption063.Checked = true;
                            break;
                        case 69:
                            CheckOption069.Checked = true;
                            break;
                        case 74:
                            CheckOption074.Checked = true;
                            break;
                        default:
                            // Unknown codes continue the loop, so they neither set a box nor mark
                            // the result as Pass.
                            continue;
                    }
                    // Reached only for a recognized code. For example, the list { 95, 255 } checks
                    // 095 and sets Pass, while { 0, 255 } leaves the result unchanged.
                    SoftwareOptionGetResult = GetResult.Pass;
                }
            }
            else
            {
                SoftwareOptionGetResult = GetResult.ReadError;
            }

            // Hardware Option
            if (com.GetHardwareOption(out bOption))
            {
                // The hardware option list is handled the same way, with only codes 1 and 2 mapped
                // to 001 and 002.
                foreach (byte optionNo in bOption)
                {
                    if (0 == optionNo)
                    {
                        continue;
                    }
                    else if (255 == optionNo)
                    {
                        continue;
                    }

                    switch (optionNo)
                    {
                        case 1:
                            CheckOption001.Checked = true;
                            break;
                        case 2:
                            CheckOption002.Checked = true;
                            break;
                        default:
                            continue;
                    }
                    HardwareOptionGetResult = GetResult.Pass;
                }
            }
            else
            {
                HardwareOptionGetResult = GetResult.ReadError;
            }
        }

        /// <summary>
        /// Get Scope data from com, and display form
        /// </summary>
        private void GetDataScope()
        {
            // Firmware MAC Address
            string firmwareMac;
            // The MAC text box is filled with the out value whether or not the read passed.
            if (com[Communication.connection.Scope].GetMACAddress(out firmwareMac))
            {
                ScopeMACAddressGetResult = GetResult.Pass;
            }
            else
            {
                ScopeMACAddressGetResult = GetResult.ReadError;
            }
            TextBoxScopeMacAddress.Text = firmwareMac;

            // Option
            RadioOptionNoneScope1.Checked = true; // unspecified
            // Starting at Unspecified means a list with no recognized code keeps the '-' radio
            // selected and reports Unspecified. The '-' radio was checked on the line above.
            ScopeOptionGetResult = GetResult.Unspecified;
            byte[] bOption;
            if (com[Communication.connection.Scope].GetOption(out bOption))
            {
                foreach (byte optionNo in bOption)
                {
                    // Zero and the codes listed below are skipped before the switch, so they never
                    // set a control or the result.
                    if (0 == optionNo)
                    {
                        continue;
                    }
                    else if (31 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (34 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (41 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (44 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (50 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (51 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (52 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (53 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (55 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (56 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }
                    else if (57 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }

                    // Radio codes select one button in a shared panel, so when the list holds
                    // several radio codes the last one wins. 024, 054, 058, 059, 060 and 061 are
                    // independent checkboxes.
                    switch (optionNo)
                    {
                        case 20:
                            RadioOption020.Checked = true;
                            break;
                        case 21:
                            RadioOption021.Checked = true;
                            break;
                        case 22:
                            RadioOption022.Checked = true;
                            break;
                        case 23:
                            RadioOption023.Checked = true;
                            break;
                        case 24:
                            CheckOption024.Checked = true;
                            break;
                        case 25:
                            RadioOption025.Checked = true;
                            break;
                        case 26:
                            RadioOption026.Checked = true;
                            break;
                        case 27:
                            RadioOption027.Checked = true;
                            break;
                        case 28:
                            RadioOption028.Checked = true;
                            break;
                        case 29:
                            RadioOption029.Checked = true;
                            break;
                        case 30:
                            RadioOption030.Checked = true;
                            break;
                        case 32:
                            RadioOption032.Checked = true;
                            break;
                        case 33:
                            RadioOption033.Checked = true;
                            break;
                        case 35:
                            RadioOption035.Checked = true;
                            break;
                        case 36:
                            RadioOption036.Checked = true;
                            break;
                        case 37:
                            RadioOption037.Checked = true;
                            break;
                        case 38:
                            RadioOption038.Checked = true;
                            break;
                        case 39:
                            RadioOption039.Checked = true;
                            break;
                        case 40:
                            RadioOption040.Checked = true;
                            break;
                        case 42:
                            RadioOption042.Checked = true;
                            break;
                        case 43:
                            RadioOption043.Checked = true;
                            break;
                        case 45:
                            RadioOption045.Checked = true;
                            break;
                        case 46:
                            RadioOption046.Checked = true;
                            break;
                        case 47:
                            RadioOption047.Checked = true;
                            break;
                        case 48:
                            RadioOption048.Checked = true;
                            break;
                        case 49:
                            RadioOption049.Checked = true;
                            break;
                        case 54:
                            CheckOption054.Checked = true;
                            break;
                        case 58:
                            CheckOption058.Checked = true;
                            break;
                        case 59:
                            CheckOption059.Checked = true;
                            break;
                        case 60:
                            CheckOption060.Checked = true;
                            break;
                        case 61:
                            CheckOption061.Checked = true;
                            break;
                        default:
                            continue;
                    }
                    // Any recognized code, whether for a radio or a checkbox, turns the result to
                    // Pass.
                    ScopeOptionGetResult = GetResult.Pass;
                }
            }
            else
            {
                // A failed read leaves the '-' radio selected with ReadError.
                ScopeOptionGetResult = GetResult.ReadError;
            }

            // A21 Version
            int boardVersion;
            // Board versions are accepted from 0x00 to 0x99. Anything outside that range becomes
            // Unspecified and is shown as '00'.
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Scope, Communication.ChannelNumber.ChA))
            {
                ScopeBoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    ScopeBoardVersionGetResult = GetResult.Unspecified;
                    // 0xFF gets an extra check: if the flash ROM status says the board data was
                    // not read, the result becomes ReadError. For example, 0xFF with an unread
                    // flash ROM shows ReadError, while 0xA0 shows Unspecified.
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Scope, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            ScopeBoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    // Resetting to zero makes the label show '00' instead of the rejected value.
                    boardVersion = 0;
                }
            }
            else
            {
                ScopeBoardVersionGetResult = GetResult.ReadError;
            }
            // X2 prints the version as two upper-case hex digits, so 0x12 shows as '12' and 0x05
            // as '05'. On a failed read, the out value is printed as is.
            LabelValA21.Text = string.Format("{0:X2}", boardVersion);

            // A24 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Trigger, Communication.ChannelNumber.ChA))
            {
                // The A24, A23 and A22 reads below repeat the A21 pattern, changing only the board
                // number, the channel and the target control.
                TriggerBoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    TriggerBoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Trigger, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            TriggerBoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                TriggerBoardVersionGetResult = GetResult.ReadError;
            }
            // A24 goes to a label, so like A21 it is shown but never written back.
            LabelValA24.Text = string.Format("{0:X2}", boardVersion);

            // A23#1 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.OE, Communication.ChannelNumber.ChA))
            {
                OEChABoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    OEChABoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.OE, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            OEChABoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                OEChABoardVersionGetResult = GetResult.ReadError;
            }
            // The A23 and A22 values go into editable text boxes because SetDataScope writes them
            // back.
            TextBoxValA23_1.Text = string.Format("{0:X2}", boardVersion);

            // A23#2 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.OE, Communication.ChannelNumber.ChB))
            {
                OEChBBoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    OEChBBoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.OE, Communication.ChannelNumber.ChB);
                        if (!isReadFlashRom)
                        {
                            OEChBBoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                OEChBBoardVersionGetResult = GetResult.ReadError;
            }
            TextBoxValA23_2.Text = string.Format("{0:X2}", boardVersion);

            // A22#1 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChA))
            {
                SamplerChABoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    SamplerChABoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            SamplerChABoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                SamplerChABoardVersionGetResult = GetResult.ReadError;
            }
            TextBoxValA22_1.Text = string.Format("{0:X2}", boardVersion);

            // A22#2 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB))
            {
                SamplerChBBoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    SamplerChBBoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB);
                        if (!isReadFlashRom)
                        {
                            SamplerChBBoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                SamplerChBBoardVersionGetResult = GetResult.ReadError;
            }
            TextBoxValA22_2.Text = string.Format("{0:X2}", boardVersion);

            // A25 Version
            bool isReadFlash;
            // For A25 the flash ROM status is checked first. When it reports unread, no version is
            // read at all, and the result is ReadError with '00'.
            com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlash,
                                                Communication.BoardNumber.CRU, Communication.ChannelNumber.ChA);
            if (isReadFlash == false)
            {
                CRUBoardVersionGetResult = GetResult.ReadError;
                boardVersion = 0;
            }
            else
            {
                if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                                                        Communication.BoardNumber.CRU, Communication.ChannelNumber.ChA))
                {
                    CRUBoardVersionGetResult = GetResult.Pass;
                    // No 0xFF check here, since the flash ROM was already confirmed as read.
                    if (boardVersion < 0 || 0x99 < boardVersion)
                    {
                        CRUBoardVersionGetResult = GetResult.Unspecified;
                        boardVersion = 0;
                    }
                }
                else
                {
                    CRUBoardVersionGetResult = GetResult.ReadError;
                }
            }
            // Editable, because SetDataScope writes A25 back through the same CRU board number.
            TextBoxValA25.Text = string.Format("{0:X2}", boardVersion);
        }

        /// <summary>
        /// Get Scope60G data from com, and display form
        /// </summary>
        private void GetDataScope60G()
        {
            // MAC Address
            string firmwareMac;
            // MAC handling is the same as for the A21 scope, using the same Scope connection.
            if (com[Communication.connection.Scope].GetMACAddress(out firmwareMac))
            {
                Scope60GMACAddressGetResult = GetResult.Pass;
            }
            else
            {
                Scope60GMACAddressGetResult = GetResult.ReadError;
            }
            TextBoxScope60GMacAddress.Text = firmwareMac;

            // Option
            RadioOptionNoneScope60G.Checked = true; // unspecified
            // Checking the '-' radio on the line above raises
            // RadioOptionNoneScope60G_CheckedChanged whenever its state changes, which applies the
            // Scope60G and mainframe option rules.
            Scope60GOptionGetResult = GetResult.Unspecified;
            byte[] bOption;
            if (com[Communication.connection.Scope].GetOption(out bOption))
            {
                foreach (byte optionNo in bOption)
                {
                    // Only zero is skipped here. Codes outside the switch fall to default and are
                    // ignored.
                    if (0 == optionNo)
                    {
                        continue;
                    }
                    switch (optionNo)
                    {
                        case 80:
                            RadioOption080.Checked = true;
                            break;
                        case 84:
                            RadioOption084.Checked = true;
                            break;
                        case 85:
                            RadioOption085.Checked = true;
                            break;
                        // Code 21 maps to the 'for Inspection' radio and code 24 to its checkbox;
                        // these are separate from the A21 group's controls with the same numbers.
                        case 21:
                            RadioOption021_60G.Checked = true;
                            break;
                        case 24:
                            CheckOption024_60G.Checked = true;
                            break;
                        default:
                            continue;
                    }
                    // Setting a radio above also raises its CheckedChanged, so the rules run again
                    // with each recognized radio code.
                    Scope60GOptionGetResult = GetResult.Pass;
                }
            }
            else
            {
                Scope60GOptionGetResult = GetResult.ReadError;
            }

            // A51 Version
            int boardVersion;
            // A51, A54 and the two A52 channels follow the same range and 0xFF rules as the A21
            // scope, using the Scope, Trigger and Sampler board numbers.
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Scope, Communication.ChannelNumber.ChA))
            {
                ScopeA51BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    ScopeA51BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Scope, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            ScopeA51BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                ScopeA51BoardVersionGetResult = GetResult.ReadError;
            }
            LabelValA51.Text = string.Format("{0:X2}", boardVersion);

            // A54 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Trigger, Communication.ChannelNumber.ChA))
            {
                ScopeA54BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    ScopeA54BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Trigger, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            ScopeA54BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                ScopeA54BoardVersionGetResult = GetResult.ReadError;
            }
            LabelValA54.Text = string.Format("{0:X2}", boardVersion);

            // A52#1 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChA))
            {
                ScopeA52ChABoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    ScopeA52ChABoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            ScopeA52ChABoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                ScopeA52ChABoardVersionGetResult = GetResult.ReadError;
            }
            // Only the A52 values are editable, and SetDataScope60G writes them back.
            TextBoxValA52_1.Text = string.Format("{0:X2}", boardVersion);

            // A52#2 Version
            if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB))
            {
                ScopeA52ChBBoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    ScopeA52ChBBoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.Scope].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB);
                        if (!isReadFlashRom)
                        {
                            ScopeA52ChBBoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                ScopeA52ChBBoardVersionGetResult = GetResult.ReadError;
            }
            TextBoxValA52_2.Text = string.Format("{0:X2}", boardVersion);
        }

        /// <summary>
        /// Get BERT data from com, and display form
        /// </summary>
        private void GetDataBERT()
        {
            // MAC Address
            string firmwareMac;
            // Every read in this method goes through the BERT connection.
            if (com[Communication.connection.BERT].GetMACAddress(out firmwareMac))
            {
                BERTMACAddressGetResult = GetResult.Pass;
            }
            else
            {
                BERTMACAddressGetResult = GetResult.ReadError;
            }
            TextBoxBERTMacAddress.Text = firmwareMac;

            // Option
            RadioOptionNoneBERT1.Checked = true; // unspecified
            // The same Unspecified start as the scope: with no recognized code, the '-' radio
            // stays selected.
            BERTOptionGetResult = GetResult.Unspecified;
            byte[] bOption;
            if (com[Communication.connection.BERT].GetOption(out bOption))
            {
                foreach (byte optionNo in bOption)
                {
                    if (0 == optionNo)
                    {
                        continue;
                    }
                    else if (13 == optionNo)    // Maybe Written firmware(MAC Address)
                    {
                        continue;
                    }

                    // 011, 012 and 014 are radios in one panel; 093 is an independent checkbox.
                    switch (optionNo)
                    {
                        case 11:
                            RadioOption011.Checked = true;
                            break;
                        case 12:
                            RadioOption012.Checked = true;
                            break;
                        case 14:
                            RadioOption014.Checked = true;
                            break;
                        case 93:
                            CheckOption093.Checked = true;
                            break;
                        default:
                            continue;
                    }
                    BERTOptionGetResult = GetResult.Pass;
                }
            }
            else
            {
                BERTOptionGetResult = GetResult.ReadError;
            }

            // A11 Version
            int boardVersion;
            // A11 and the two A12 reads use the same range and 0xFF handling as the scope boards.
            if (com[Communication.connection.BERT].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.BERT, Communication.ChannelNumber.ChA))
            {
                BERTBoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    BERTBoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.BERT].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.BERT, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            BERTBoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                BERTBoardVersionGetResult = GetResult.ReadError;
            }
            LabelValA11.Text = string.Format("{0:X2}", boardVersion);

            // A12_1 Version
            if (com[Communication.connection.BERT].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.RF, Communication.ChannelNumber.ChA))
            {
                RFCh12BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    RFCh12BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.BERT].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.RF, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            RFCh12BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                RFCh12BoardVersionGetResult = GetResult.ReadError;
            }
            // The A12 channels are editable and written by SetDataBERT; A11 is a label.
            TextBoxValA12_1.Text = string.Format("{0:X2}", boardVersion);

            // A12_2 Version
            if (com[Communication.connection.BERT].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.RF, Communication.ChannelNumber.ChB))
            {
                RFCh34BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    RFCh34BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.BERT].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.RF, Communication.ChannelNumber.ChB);
                        if (!isReadFlashRom)
                        {
                            RFCh34BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                RFCh34BoardVersionGetResult = GetResult.ReadError;
            }
            TextBoxValA12_2.Text = string.Format("{0:X2}", boardVersion);
        }

        /// <summary>
        /// Get CRU data from com, and display form
        /// </summary>
        private void GetDataCRU()
        {
            // MAC Address
            string firmwareMac;
            // CRU reads use the CRU connection and the CRU_53G board numbers.
            if (com[Communication.connection.CRU].GetMACAddress(out firmwareMac))
            {
                CRUMACAddressGetResult = GetResult.Pass;
            }
            else
            {
                CRUMACAddressGetResult = GetResult.ReadError;
            }
            textBoxCRUMacAddress.Text = firmwareMac;

            // Option
            RadioOptionNoneCRU.Checked = true; // unspecified
            // Only 055 and 057 are recognized, and any other code leaves Unspecified. Unlike the
            // scope and BERT lists, no extra codes are skipped here.
            CRUOptionGetResult = GetResult.Unspecified;
            byte[] bOption;
            if (com[Communication.connection.CRU].GetOption(out bOption))
            {
                foreach (byte optionNo in bOption)
                {
                    if (0 == optionNo)
                    {
                        continue;
                    }
                    switch (optionNo)
                    {
                        case 55:
                            RadioOption055.Checked = true;
                            break;
                        case 57:
                            RadioOption057.Checked = true;
                            break;
                        default:
                            continue;
                    }
                    CRUOptionGetResult = GetResult.Pass;
                }
            }
            else
            {
                CRUOptionGetResult = GetResult.ReadError;
            }

            // A41 Version
            int boardVersion;
            // A41 to A43 follow the same version rules; only A43 is an editable text box, and
            // SetDataCRU writes it.
            if (com[Communication.connection.CRU].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.CRU_53G_MAIN, Communication.ChannelNumber.ChA))
            {
                CRUA41BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    CRUA41BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.CRU].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.CRU_53G_MAIN, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            CRUA41BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                CRUA41BoardVersionGetResult = GetResult.ReadError;
            }
            labelValA41.Text = string.Format("{0:X2}", boardVersion);

            // A42 Version
            if (com[Communication.connection.CRU].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.CRU_53G_OE, Communication.ChannelNumber.ChA))
            {
                CRUA42BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    CRUA42BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.CRU].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.CRU_53G_OE, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            CRUA42BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                CRUA42BoardVersionGetResult = GetResult.ReadError;
            }
            labelValA42.Text = string.Format("{0:X2}", boardVersion);

            // A43 Version
            if (com[Communication.connection.CRU].GetBoardVersion(out boardVersion,
                                    Communication.BoardNumber.CRU_53G_CHILD, Communication.ChannelNumber.ChA))
            {
                CRUA43BoardVersionGetResult = GetResult.Pass;
                if (boardVersion < 0 || 0x99 < boardVersion)
                {
                    CRUA43BoardVersionGetResult = GetResult.Unspecified;
                    if (boardVersion == 0xff)
                    {
                        bool isReadFlashRom;
                        com[Communication.connection.CRU].GetFlashRomReadStatus(out isReadFlashRom,
                                                        Communication.BoardNumber.CRU_53G_CHILD, Communication.ChannelNumber.ChA);
                        if (!isReadFlashRom)
                        {
                            CRUA43BoardVersionGetResult = GetResult.ReadError;
                        }
                    }
                    boardVersion = 0;
                }
            }
            else
            {
                CRUA43BoardVersionGetResult = GetResult.ReadError;
            }
            textBoxValA43.Text = string.Format("{0:X2}", boardVersion);
        }

        /// <summary>
        /// Write Mainframe data from form to com
        /// </summary>
        private bool SetDataMainframe()
        {
            // Serial number
            if (!com.SetSerialNumber(TextBoxSerialNumber.Text))
            {
                // The serial number is written first. If that fails, nothing else is written to
                // the mainframe.
                MessageBox.Show("Failed to write Mainframe Serial number.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            {
                // The value and flag arrays are filled in step: each checked option adds its code
                // to bValue and a zero to bPatch at the same index.
                byte[] bValue = new byte[15];
                byte[] bPatch = new byte[15];
                int count = 0;

                if (CheckOption095.Checked)
                {
                    bValue[count] = 95;
                    bPatch[count] = 0;
                    count++;
                }
                if (CheckOption096.Checked)
                {
                    bValue[count] = 96;
                    bPatch[count] = 0;
                    count++;
                }
                if (CheckOption098.Checked)
                {
                    bValue[count] = 98;
                    bPatch[count] = 0;
                    count++;
                }
                if (CheckOption062.Checked)
                {
                    bValue[count] = 62;
                    bPatch[count] = 0;
                    count++;
                }
                if (CheckOption063.Checked)
                {
                    bValue[count] = 63;
                    bPatch[count] = 0;
                    count++;
                }
                if (CheckOption069.Checked)
                {
                    bValue[count] = 69;
                    bPatch[count] = 0;
                    count++;
                }
                if (CheckOption074.Checked)
                {
                    bValue[count] = 74;
                    bPatch[count] = 0;
                    count++;
                }
                // The entry after the last option is 255 in both arrays. Example: with 095 and 062
                // checked, bValue is { 95, 62, 255, 0, ... } and bPatch is { 0, 0, 255, 0, ... }.
                // At most seven options fit, well inside fifteen bytes.
                bValue[count] = 255;    // null
                bPatch[count] = 255;    // null

                // Software Option
                if (!com.SetSoftwareOption(bValue))
                {
                    MessageBox.Show("Failed to write Scope Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                // The flag array is written only after the option values were accepted.
                if (!com.SetSoftwareOptionFlag(bPatch))
                {
                    MessageBox.Show("Failed to write Scope Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            {
                // Hardware options use the same 255 end entry without a flag array. With both
                // boxes checked, the array starts { 1, 2, 255 }.
                byte[] bValue = new byte[10];
                int count = 0;

                if (CheckOption001.Checked)
                {
                    bValue[count] = 1;
                    count++;
                }
                if (CheckOption002.Checked)
                {
                    bValue[count] = 2;
                    count++;
                }
                bValue[count] = 255;    // null

                // Hardware Option
                if (!com.SetHardwareOption(bValue))
                {
                    MessageBox.Show("Failed to write Hardware Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            // Option
            byte[] bPackageInfo = new byte[] { 255, 0, 0, 0, 255, 0, 0, 0 };
            // This fixed package info array is written on every apply and does not depend on any
            // control on the form.
            if (!com.SetPackageInfo(bPackageInfo))
            {
                MessageBox.Show("Failed to write Package Option.", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write Scope data from form to com
        /// </summary>
        private bool SetDataScope()
        {
            // Firmware MAC Address
            if (!com[Communication.connection.Scope].SetMACAddress(TextBoxScopeMacAddress.Text))
            {
                MessageBox.Show("Failed to write Scope MAC Address.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Option bytes: index 0 holds the selected radio code, the following indices hold the
            // checked checkbox codes packed without gaps, and unused bytes stay zero.
            byte[] bTmp = new byte[6];
            // The else-if chain takes the first checked radio. The radios share one panel, so only
            // one can be checked, and with '-' selected the code is zero.
            if (RadioOption020.Checked)
            {
                bTmp[0] = 20;
            }
            else if (RadioOption021.Checked)
            {
                bTmp[0] = 21;
            }
            else if (RadioOption022.Checked)
            {
                bTmp[0] = 22;
            }
            else if (RadioOption023.Checked)
            {
                bTmp[0] = 23;
            }
            else if (RadioOption025.Checked)
            {
                bTmp[0] = 25;
            }
            else if (RadioOption026.Checked)
            {
                bTmp[0] = 26;
            }
            else if (RadioOption027.Checked)
            {
                bTmp[0] = 27;
            }
            else if (RadioOption028.Checked)
            {
                bTmp[0] = 28;
            }
            else if (RadioOption029.Checked)
            {
                bTmp[0] = 29;
            }
            else if (RadioOption030.Checked)
            {
                bTmp[0] = 30;
            }
            else if (RadioOption032.Checked)
            {
                bTmp[0] = 32;
            }
            else if (RadioOption033.Checked)
            {
                bTmp[0] = 33;
            }
            else if (RadioOption035.Checked)
            {
                bTmp[0] = 35;
            }
            else if (RadioOption036.Checked)
            {
                bTmp[0] = 36;
            }
            else if (RadioOption037.Checked)
            {
                bTmp[0] = 37;
            }
            else if (RadioOption038.Checked)
            {
                bTmp[0] = 38;
            }
            else if (RadioOption039.Checked)
            {
                bTmp[0] = 39;
            }
            else if (RadioOption040.Checked)
            {
                bTmp[0] = 40;
            }
            else if (RadioOption042.Checked)
            {
                bTmp[0] = 42;
            }
            else if (RadioOption043.Checked)
            {
                bTmp[0] = 43;
            }
            else if (RadioOption045.Checked)
            {
                bTmp[0] = 45;
            }
            else if (RadioOption046.Checked)
            {
                bTmp[0] = 46;
            }
            else if (RadioOption047.Checked)
            {
                bTmp[0] = 47;
            }
            else if (RadioOption048.Checked)
            {
                bTmp[0] = 48;
            }
            else if (RadioOption049.Checked)
            {
                bTmp[0] = 49;
            }
            else if (RadioOptionNoneScope1.Checked)
            {
                bTmp[0] = 0;
            }

            // cnt is the next free slot. It advances only when a nonzero code was stored, so
            // unchecked boxes leave no gaps.
            int cnt = 1;
            bTmp[cnt] = CheckOption024.Checked ? (byte)24 : (byte)0;
            cnt = (bTmp[cnt] != 0) ? (cnt + 1) : cnt;

            // 054 and 058 share a slot, and 054 may be followed by 059 in the next one. The
            // checkbox handlers stop 054 and 058 from being checked together, and 059 is enabled
            // only with 054.
            if (CheckOption054.Checked)
            {
                bTmp[cnt] = (byte)54;
                cnt++;
                // If 059 is unchecked, this slot is zero and cnt stays on it, so the next code
                // overwrites it.
                bTmp[cnt] = CheckOption059.Checked ? (byte)59 : (byte)0;
            }
            else if(CheckOption058.Checked)
            {
                bTmp[cnt] = (byte)58;
            }
            else
            {
                bTmp[cnt] = 0;
            }
            cnt = (bTmp[cnt] != 0) ? (cnt + 1) : cnt;

            bTmp[cnt] = CheckOption060.Checked ? (byte)60 : (byte)0;
            cnt = (bTmp[cnt] != 0) ? (cnt + 1) : cnt;

            // 061 takes the last slot without advancing. Example: radio 022 with 024, 054, 059 and
            // 061 checked gives { 22, 24, 54, 59, 61, 0 }; if all six codes were present they
            // would fill all six bytes.
            bTmp[cnt] = CheckOption061.Checked ? (byte)61 : (byte)0;

            // Option
            if (!com[Communication.connection.Scope].SetOption(bTmp))
            {
                MessageBox.Show("Failed to write Scope Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A23#1 Version
            if (!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA23_1.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.OE, Communication.ChannelNumber.ChA))
            {
                // Versions are parsed from the text as hex, so '12' is written as 0x12 (18) and
                // '99' as 0x99 (153). A21 and A24 are not written.
                MessageBox.Show("Failed to write Scope version(A23#1).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A23#2 Version
            if (!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA23_2.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.OE, Communication.ChannelNumber.ChB))
            {
                MessageBox.Show("Failed to write Scope version(A23#2).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A22#1 Version
            if (!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA22_1.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChA))
            {
                MessageBox.Show("Failed to write Scope version(A22#1).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A22#2 Version
            if (!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA22_2.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB))
            {
                MessageBox.Show("Failed to write Scope version(A22#2).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A25 Version
            if(!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA25.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.CRU, Communication.ChannelNumber.ChA))
            {
                // A25 is written through the CRU board number on the Scope connection, the same
                // way GetDataScope reads it.
                MessageBox.Show("Failed to write Scope version(A25).", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write Scope60G data from form to com
        /// </summary>
        private bool SetDataScope60G()
        {
            // Firmware MAC Address
            if (!com[Communication.connection.Scope].SetMACAddress(TextBoxScope60GMacAddress.Text))
            {
                MessageBox.Show("Failed to write Scope MAC Address.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Ten bytes, of which only the first two are ever set: the radio code at index 0, and
            // 24 or zero at index 1.
            byte[] bTmp = new byte[10];
            if (RadioOption080.Checked)
            {
                bTmp[0] = 80;
            }
            else if (RadioOption084.Checked)
            {
                bTmp[0] = 84;
            }
            else if (RadioOption085.Checked)
            {
                bTmp[0] = 85;
            }
            else if (RadioOption021_60G.Checked)
            {
                bTmp[0] = 21;
            }
            else if (RadioOptionNoneScope60G.Checked)
            {
                bTmp[0] = 0;
            }

            int cnt = 1;
            // Example: the 'for Inspection' radio with its checkbox gives { 21, 24, 0, ... }. With
            // 080 selected, the checkbox is cleared and disabled, giving { 80, 0, ... }.
            bTmp[cnt] = CheckOption024_60G.Checked ? (byte)24 : (byte)0;

            // Option
            if (!com[Communication.connection.Scope].SetOption(bTmp))
            {
                MessageBox.Show("Failed to write Scope Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A52#1 Version
            if (!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA52_1.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChA))
            {
                // Only the two A52 versions are written; A51 and A54 are display-only labels.
                MessageBox.Show("Failed to write Scope version(A52#1).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A52#2 Version
            if (!com[Communication.connection.Scope].SetBoardVersion(short.Parse(TextBoxValA52_2.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.Sampler, Communication.ChannelNumber.ChB))
            {
                MessageBox.Show("Failed to write Scope version(A52#2).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write BERT data from form to com
        /// </summary>
        private bool SetDataBERT()
        {
            // Firmware MAC Address
            if (!com[Communication.connection.BERT].SetMACAddress(TextBoxBERTMacAddress.Text))
            {
                MessageBox.Show("Failed to write BERT MAC Address.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Two bytes: the radio code or zero, then 93 or zero for the checkbox. Example: 012
            // with 093 checked writes { 12, 93 }.
            byte[] bTmp = new byte[2];
            if (RadioOption011.Checked)
            {
                bTmp[0] = 11;
            }
            else if (RadioOption012.Checked)
            {
                bTmp[0] = 12;
            }
            else if (RadioOption014.Checked)
            {
                bTmp[0] = 14;
            }
            else if (RadioOptionNoneBERT1.Checked)
            {
                bTmp[0] = 0;
            }
            bTmp[1] = CheckOption093.Checked ? (byte)93 : (byte)0;

            // Option
            if (!com[Communication.connection.BERT].SetOption(bTmp))
            {
                MessageBox.Show("Failed to write BERT Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A12_1 Version
            if (!com[Communication.connection.BERT].SetBoardVersion(short.Parse(TextBoxValA12_1.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.RF, Communication.ChannelNumber.ChA))
            {
                // The A12 versions are parsed as hex like the scope versions; A11 is display only.
                MessageBox.Show("Failed to write BERT version(A12Ch1/2).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A12_2 Version
            if (!com[Communication.connection.BERT].SetBoardVersion(short.Parse(TextBoxValA12_2.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.RF, Communication.ChannelNumber.ChB))
            {
                MessageBox.Show("Failed to write BERT version(A12Ch3/4).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Write CRU data from form to com
        /// </summary>
        private bool SetDataCRU()
        {
            // Firmware MAC Address
            if (!com[Communication.connection.CRU].SetMACAddress(textBoxCRUMacAddress.Text))
            {
                MessageBox.Show("Failed to write CRU MAC Address.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A single byte holds the radio code, or zero when '-' is selected.
            byte[] bOption = new byte[1];
            if (RadioOption055.Checked)
            {
                bOption[0] = 55;
            }
            else if (RadioOption057.Checked)
            {
                bOption[0] = 57;
            }
            else if (RadioOptionNoneCRU.Checked)
            {
                bOption[0] = 0;
            }

            // Option
            if (!com[Communication.connection.CRU].SetOption(bOption))
            {
                MessageBox.Show("Failed to write CRU Option.", "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // A43 Version
            if (!com[Communication.connection.CRU].SetBoardVersion(short.Parse(textBoxValA43.Text, System.Globalization.NumberStyles.HexNumber),
                                                        Communication.BoardNumber.CRU_53G_CHILD, Communication.ChannelNumber.ChA))
            {
                // Only A43 is written; A41 and A42 are labels.
                MessageBox.Show("Failed to write CRUversion(A43).", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mainframeの入力チェック
        /// </summary>
        private bool InputCheckMainframe()
        {
            // The serial number must fill the text box's MaxLength exactly, which the designer
            // sets to ten. So '123' is rejected and '0000000123' passes.
            if (TextBoxSerialNumber.TextLength != TextBoxSerialNumber.MaxLength)
            {
                MessageBox.Show("Please enter the corect Mainframe Serial number.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool InputCheck(string targetName, TextBox macAddress, RadioButton noOption = null)
        {
            // Check of MaxLength
            if (macAddress.TextLength != macAddress.MaxLength)
            {
                // The MAC must be exactly MaxLength characters, twelve for every MAC box in the
                // designer. While typing, the KeyPress filters accept only hex digits and
                // backspace.
                MessageBox.Show("Please enter the corect " + targetName + " MAC Address.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Check of "unit type" -> Error with unspecified
            if (noOption != null)
            {
                // A selected '-' radio means no unit type was chosen, and that blocks the whole
                // apply. All four calls pass a radio, so the null default does not arise here.
                if (noOption.Checked == true)
                {
                    MessageBox.Show("Please select a " + targetName + " option.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            return true;
        }

        #region ***** controll when swich select *****

        /// <summary>
        /// Scope-BERT BERT RadioButton unspecified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioOptionNoneScope1_CheckedChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to the '-' radio and to many option radios of the
            // A21 panel. A radio raises CheckedChanged both when it is checked and when it is
            // cleared, so moving the selection to or from any wired radio runs the rules again.
            ConstraintScopeOption1();
        }

        /// <summary>
        /// Scope60G RadioButton unspecified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioOptionNoneScope60G_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to all five Scope60G radios, including '-'.
            ConstraintScope60GOption1();
        }

        /// <summary>
        /// BERT-BERT RadioButton unspecified
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioOptionNoneBERT1_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to the BERT '-' radio. That is enough, because entering or leaving '-'
            // are the only changes that alter the outcome of ConstraintBERTOption1.
            ConstraintBERTOption1();
        }

        /// <summary>
        /// Scope-BERT制約 of Scope-BERT RadioButton Not Specified
        /// </summary>
        private void ConstraintScopeOption1()
        {
            // In the case of "unspecified", set the Check Box to none
            if (RadioOptionNoneScope1.Checked)
            {
                // With no unit type chosen, 024, 054 and 058 are cleared and locked. Clearing 054
                // here also causes 059 to be locked in the step below.
                CheckOption024.Checked = false;
                CheckOption024.Enabled = false;
                CheckOption054.Checked = false;
                CheckOption054.Enabled = false;
                CheckOption058.Checked = false;
                CheckOption058.Enabled = false;
            }
            else
            {
                // 020, 029, 030, 039, 040, 049 -> 024はEnableにしない
                if (RadioOption020.Checked || RadioOption029.Checked || RadioOption030.Checked
                    || RadioOption039.Checked || RadioOption040.Checked || RadioOption049.Checked)
                {
                    // For these six radios, 024 is cleared and locked while 054 and 058 stay
                    // available.
                    CheckOption024.Checked = false;
                    CheckOption024.Enabled = false;
                    CheckOption054.Enabled = true;
                    CheckOption058.Enabled = true;
                }
                else
                {
                    // Any other radio allows all three checkboxes and leaves their Checked state
                    // as it is.
                    CheckOption024.Enabled = true;
                    CheckOption054.Enabled = true;
                    CheckOption058.Enabled = true;
                }
            }

            // 054 -> 059
            if (CheckOption054.Checked)
            {
                // 059 depends only on 054 and is cleared whenever 054 is not checked.
                CheckOption059.Enabled = true;
            }
            else
            {
                CheckOption059.Checked = false;
                CheckOption059.Enabled = false;
            }

            // 030, 032, 033, 035, 037 -> 060
            if (RadioOption030.Checked || RadioOption032.Checked ||
                RadioOption033.Checked || RadioOption035.Checked ||
                RadioOption037.Checked)
            {
                // 060 is available for five radios only; any other selection clears and locks it.
                CheckOption060.Enabled = true;
            }
            else
            {
                CheckOption060.Checked = false;
                CheckOption060.Enabled = false;
            }

            // 022, 032, 042, 023, 033, 043, 025, 035, 045, 027, 037, 047, 020, 030, 040 -> 061
            if (RadioOption022.Checked || RadioOption032.Checked || RadioOption042.Checked ||
                RadioOption023.Checked || RadioOption033.Checked || RadioOption043.Checked ||
                RadioOption025.Checked || RadioOption035.Checked || RadioOption045.Checked ||
                RadioOption027.Checked || RadioOption037.Checked || RadioOption047.Checked ||
                RadioOption020.Checked || RadioOption030.Checked || RadioOption040.Checked)
            {
                // 061 is available for the fifteen listed radios. For example, 021, 026 or 029
                // clears and locks it.
                CheckOption061.Enabled = true;
            }
            else
            {
                CheckOption061.Checked = false;
                CheckOption061.Enabled = false;
            }
        }

        /// <summary>
        /// Scope60G制約 of Scope60G RadioButton Not Specified
        /// </summary>
        private void ConstraintScope60GOption1()
        {
            // In the case of "unspecified", set the Check Box to none
            if (RadioOptionNoneScope60G.Checked)
            {
                // The checkbox is cleared and locked for '-' and for 080, 084 and 085. That leaves
                // the 'for Inspection' radio as the only selection that enables it.
                CheckOption024_60G.Checked = false;
                CheckOption024_60G.Enabled = false;
            }
            else if (RadioOption080.Checked || RadioOption084.Checked || RadioOption085.Checked)
            {
                CheckOption024_60G.Checked = false;
                CheckOption024_60G.Enabled = false;
            }
            else
            {
                CheckOption024_60G.Enabled = true;
            }

            // Every change of Scope60G radio also re-evaluates the mainframe options that depend
            // on it.
            ConstraintScope60GOption2();
        }

        /// <summary>
        /// Scope60G制約 of Scope60G CheckBox(062:Checked)
        /// </summary>
        private void ConstraintScope60GOption2()
        {
            // Mainframe options 062 and 063 are editable only while 080, 084 or 085 is selected in
            // the Scope60G panel.
            if (RadioOption080.Checked || RadioOption084.Checked || RadioOption085.Checked)
            {
                CheckOption062.Enabled = true;
                CheckOption063.Enabled = true;

                // 069 also needs 062 to be checked, and is cleared when 062 is not.
                // CheckOption062_CheckedChanged calls this method, so the rule follows 062 at
                // once.
                if (CheckOption062.Checked)
                {
                    CheckOption069.Enabled = true;
                }
                else
                {
                    CheckOption069.Checked = false;
                    CheckOption069.Enabled = false;
                }

                // 074 is editable only with 084. Disabling it here does not clear its Checked
                // state.
                if (RadioOption084.Checked)
                {
                    CheckOption074.Enabled = true;
                }
                else
                {
                    CheckOption074.Enabled = false;
                }
            }
            else
            {
                // With no qualifying radio, all four are disabled but keep their Checked state,
                // and SetDataMainframe reads Checked regardless of Enabled.
                CheckOption062.Enabled = false;
                CheckOption063.Enabled = false;
                CheckOption069.Enabled = false;
                CheckOption074.Enabled = false;
            }
        }

        /// <summary>
        /// Scope-BERT制約 of BERT-BERT RadioButton Not Specified
        /// </summary>
        private void ConstraintBERTOption1()
        {
            // In the case of "unspecified", set the Check Box to none
            if (RadioOptionNoneBERT1.Checked)
            {
                // 093 is cleared and locked when no unit type is chosen; otherwise it is enabled
                // with its state kept.
                CheckOption093.Checked = false;
                CheckOption093.Enabled = false;
            }
            else
            {
                CheckOption093.Enabled = true;
            }
        }

        #endregion

        #region *****  Text box input limitation *****

        /// <summary>
        /// Serial Number
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InputCheckDecimal returns true for a character to reject, and setting Handled stops
            // the text box from inserting it. Digits and backspace get through.
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope-MAC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxScopeMacAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // MAC boxes use the hex filter, which accepts 0-9, a-f, A-F and backspace.
            if (InputCheckHex(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope-A23_1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA23_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The version boxes accept decimal digits only, and SetDataScope parses them as hex.
            // Two digits therefore give 0x00 to 0x99, the same range GetDataScope accepts.
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope-A23_2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA23_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope-A22_1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA22_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope-A22_2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA22_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope-A25
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA25_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope60G-MAC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxScope60GMacAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckHex(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope60G-A52_1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA52_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same decimal filter as the A21 group's version boxes; SetDataScope60G parses the
            // value as hex.
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Scope60G-A52_2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA52_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// BERT-MAC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxBERTMacAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckHex(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// BERT-A12_1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA12_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same decimal filter; SetDataBERT parses the value as hex.
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// BERT-A12_2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxValA12_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 入力チェックdecimalの文字のみ許可
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool InputCheckDecimal(char c)
        {
            //Allow only decimal number
            //Authorize back space

            if (c < '0' || '9' < c)
            {
                // Character code 8 is backspace. Every other character outside '0' to '9' returns
                // true and is rejected.
                if (c != 8) //Backspace
                {
                    return true;
                }
            }

            // false means the character is accepted.
            return false;
        }

        /// <summary>
        /// 入力チェックHexの文字のみ許可
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool InputCheckHex(char c)
        {
            //Allow only hexadecimal characters
            //Authorize back space

            if (c < '0' || '9' < c)
            {
                // The nested tests reject a character only when it is outside all three hex ranges
                // and is not backspace. For example, 'g' and ':' are rejected, while 'B' and '7'
                // are accepted.
                if (c < 'a' || 'f' < c)
                {
                    if (c < 'A' || 'F' < c)
                    {
                        if (c != 8) //Backspace
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// CRU MAC Address
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxCRUMacAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same hex filter as the other MAC boxes.
            if (InputCheckHex(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// CRU A43 Version
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxValA43_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same decimal filter as the other version boxes; SetDataCRU parses the value as hex.
            if (InputCheckDecimal(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// Constraint of CheckOption054
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckOption054_CheckedChanged(object sender, EventArgs e)
        {
            // Checking 054 clears 058 and unlocks 059, so the two never stay checked together.
            // SetDataScope checks 054 before 058 when it fills their shared slot.
            if (CheckOption054.Checked)
            {
                CheckOption058.Checked = false;
                CheckOption059.Enabled = true;
            }
            else
            {
                // Clearing 054 locks and clears 059, matching the 054-to-059 rule in
                // ConstraintScopeOption1.
                CheckOption059.Enabled = false;
                CheckOption059.Checked = false;
            }
        }

        /// <summary>
        /// Constraint of CheckOption058
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckOption058_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckOption058.Checked)
            {
                // Checking 058 clears 054, which also raises CheckOption054_CheckedChanged; 059 is
                // cleared here as well. Unchecking 058 changes nothing else.
                CheckOption054.Checked = false;
                CheckOption059.Enabled = false;
                CheckOption059.Checked = false;
            }
        }

        /// <summary>
        /// Constraint of CheckOption062
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckOption062_CheckedChanged(object sender, EventArgs e)
        {
            // Re-checks the mainframe options that depend on 062, chiefly 069.
            ConstraintScope60GOption2();
        }
    }
}
