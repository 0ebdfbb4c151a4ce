/*
 * Implements a window that applies a license file to the connected boards. Opening a file loads
 * and validates it into licenseFile, shows its add and remove options and key, and sets readFile.
 * Use License then runs a background worker. The worker checks that the mainframe serial matches
 * the license, then builds a new option list for each connected Scope, CRU and BERT board using
 * CreateWriteVal. Each new list is the board's current options plus the license additions, minus
 * the removals, checked against that board's exclusive and prerequisite rules. Boards whose list
 * changed are written, then rebooted together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MaintenanceTool
{
    public class License : Form
    {
        public License()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Text = "License Manager";
            // A message window titled with the form text stays up while the connection is set up
            // and the application status is checked. It is closed at the end of the constructor.
            MainteMessage win = new MainteMessage(this.Text, false);
            win.Show();
            win.Update();
            this.licenseFile = new LicenseFile();
            this.LabelLicenseKey.Visible = true;
            this.LabelValLicenseKey.Visible = true;
            this.ButtonUseLicense.Text = "Use\nLicense";
            // Obtains the shared Communication instance. All later reads, writes and reboots go
            // through this object.
            this.com = Communication.getInstance(true);
            // If the application status check fails, control goes to StartUp.ErrorEnd with the
            // message below.
            if (!this.com.CheckApplicationStatus())
            {
                global::MaintenanceTool.StartUp.ErrorEnd("Maintenance can be executed only if the Application.");
            }
            // Use License stays disabled until ButtonOpen_Click reads and validates a file.
            this.ButtonUseLicense.Enabled = false;
            win.Close();
        }

        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            // The previous license contents are cleared before the dialog opens. If the dialog is
            // cancelled, readFile, the button and the labels keep their earlier state.
            this.licenseFile.Clear();
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Text Documents|*.txt;|All Files|*.*";
                openFileDialog.Title = "Open the license file";
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // On a read or validation failure, every value label is reset to "-" and Use
                // License is disabled. This stops the worker from running on a partly loaded
                // license.
                if (!this.ReadTextFile(openFileDialog.FileName))
                {
                    this.readFile = false;
                    this.ButtonUseLicense.Enabled = false;
                    this.LabelValAdd.Text = "-";
                    this.LabelValRemove.Text = "-";
                    this.LabelValLicenseKey.Text = "-";
                    return;
                }
                this.readFile = true;
                this.ButtonUseLicense.Enabled = true;
            }
        }

        private bool ReadTextFile(string readPath)
        {
            // ReadTextFile returns false as soon as either the parse or the validation fails. In
            // both cases it shows the same format error message.
            if (!this.licenseFile.ReadLicenseFile(readPath))
            {
                MessageBox.Show(License.FILE_READ_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Validation depends on whether the connected Scope is the 60G type, so the same file
            // can pass or fail depending on the hardware attached.
            bool flag = this.com[Communication.connection.Scope].IsConnected(Communication.connectionType.Scope60G);
            if (!this.licenseFile.ValidateParameter(flag))
            {
                MessageBox.Show(License.FILE_READ_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Aggregate throws on an empty sequence, which is why it is guarded by a length check.
            // For example, options {"3","7"} are shown as "3/7", and no options are shown as "-".
            if (this.licenseFile.GetAddOption().Length > 0)
            {
                this.LabelValAdd.Text = this.licenseFile.GetAddOption().Aggregate((string sum, string elem) => sum + "/" + elem);
            }
            else
            {
                this.LabelValAdd.Text = "-";
            }
            if (this.licenseFile.GetRemoveOption().Length > 0)
            {
                this.LabelValRemove.Text = this.licenseFile.GetRemoveOption().Aggregate((string sum, string elem) => sum + "/" + elem);
            }
            else
            {
                this.LabelValRemove.Text = "-";
            }
            // The key label is only overwritten when the license has a non-empty key.
            if (!string.IsNullOrEmpty(this.licenseFile.key))
            {
                this.LabelValLicenseKey.Text = this.licenseFile.key;
            }
            return true;
        }

        private void ButtonUseLicense_Click(object sender, EventArgs e)
        {
            // Guards against running without a validated file, even if the button is somehow
            // enabled.
            if (!this.readFile)
            {
                return;
            }
            // Disabling the whole group blocks a second click while the worker is busy. Calling
            // RunWorkerAsync on a busy BackgroundWorker throws. RunWorkerCompleted re-enables the
            // group.
            this.GroupOption.Enabled = false;
            this.bgWorker.RunWorkerAsync();
        }

        private void bgWorker_UseLicense_DoWork(object sender, DoWorkEventArgs e)
        {
            // flag records whether the mainframe serial equals the license serial. It stays false
            // if the mainframe connection check fails, so the worker then stops with a load error
            // at the serial check below.
            bool flag = false;
            byte[] array = new byte[0];
            if (this.com.GetMainframeConnection())
            {
                string text;
                this.com.GetSerialNumber(out text);
                flag = (text == this.licenseFile.serial);
                byte[] array2 = new byte[0];
                List<byte> list = new List<byte>();
                if (this.com.GetSoftwareOption(out array2))
                {
                    foreach (byte b in array2)
                    {
                        // The bytes 0 and 255 are dropped from the option list, the same filtering
                        // that ReadBoardOption applies to the boards.
                        if (b != 0 && b != 255)
                        {
                            list.Add(b);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(License.OPTION_LOAD_ERROR, "Error(Main) : Seq1", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Runs the mainframe software options through the same add, remove and rule checks
                // as the boards. An invalid combination stops the worker before any board is
                // written.
                if (!this.CreateWriteVal(Communication.connection.MainFrame, list.ToArray(), out array, OptionDefinition.boardName.MainFrame))
                {
                    MessageBox.Show(License.OPTION_ERROR, "Error(Main) : Seq2", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The lists are compared after sorting, so a change in order alone does not count
                // as a change.
                if (list.OrderBy(elem => elem).SequenceEqual(array.OrderBy(elem => elem)))
                {
                    array = new byte[0];
                }
            }
            if (!flag)
            {
                MessageBox.Show(License.OPTION_LOAD_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            bool flag2 = false;
            byte[] array3 = new byte[0];
            // The Scope, CRU and BERT blocks follow the same pattern. Each board is only handled
            // if it is connected. An empty option read is treated as a load error. A rule failure
            // stops the whole run before anything is written.
            if (this.com[Communication.connection.Scope].Connected)
            {
                byte[] array4 = this.ReadBoardOption(Communication.connection.Scope);
                if (array4.Length == 0)
                {
                    MessageBox.Show(License.OPTION_LOAD_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                OptionDefinition.boardName boardName;
                // The board type is chosen from the connection. CreateWriteVal rejects Scope60G,
                // so on a 60G scope the worker shows the option error and stops here.
                if (this.com[Communication.connection.Scope].IsConnected(Communication.connectionType.Scope60G))
                {
                    boardName = OptionDefinition.boardName.Scope60G;
                }
                else
                {
                    boardName = OptionDefinition.boardName.Scope;
                }
                if (!this.CreateWriteVal(Communication.connection.Scope, array4, out array3, boardName))
                {
                    MessageBox.Show(License.OPTION_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The changed flag is set before the comparison and cleared only if the sorted
                // lists match. Example: board {3,5} with "5" removed gives {3}, which differs, so
                // it is written. Board {3} with "3" removed gives an empty list, which still
                // differs, so an empty list is written.
                flag2 = true;
                if (array4.OrderBy(elem => elem).SequenceEqual(array3.OrderBy(elem => elem)))
                {
                    flag2 = false;
                    array3 = new byte[0];
                }
            }
            bool flag3 = false;
            byte[] array5 = new byte[0];
            if (this.com[Communication.connection.CRU].Connected)
            {
                byte[] array6 = this.ReadBoardOption(Communication.connection.CRU);
                if (array6.Length == 0)
                {
                    MessageBox.Show(License.OPTION_LOAD_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!this.CreateWriteVal(Communication.connection.CRU, array6, out array5, OptionDefinition.boardName.CRU))
                {
                    MessageBox.Show(License.OPTION_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                flag3 = true;
                if (array6.OrderBy(elem => elem).SequenceEqual(array5.OrderBy(elem => elem)))
                {
                    flag3 = false;
                    array5 = new byte[0];
                }
            }
            bool flag4 = false;
            byte[] array7 = new byte[0];
            if (this.com[Communication.connection.BERT].Connected)
            {
                byte[] array8 = this.ReadBoardOption(Communication.connection.BERT);
                if (array8.Length == 0)
                {
                    MessageBox.Show(License.OPTION_LOAD_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!this.CreateWriteVal(Communication.connection.BERT, array8, out array7, OptionDefinition.boardName.BERT))
                {
                    MessageBox.Show(License.OPTION_ERROR, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                flag4 = true;
                if (array8.OrderBy(elem => elem).SequenceEqual(array7.OrderBy(elem => elem)))
                {
                    flag4 = false;
                    array7 = new byte[0];
                }
            }
            bool flag5 = false;
            bool flag6 = false;
            // Writes happen only after every connected board has passed validation. A failed write
            // stops the run before the remaining boards are written and before any reboot.
            if (array3.Count<byte>() > 0 || flag2)
            {
                if (!this.com[Communication.connection.Scope].SetOption(array3))
                {
                    MessageBox.Show("Failed to write Scope Option.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // flag5 records that at least one board was written. flag6 records that the Scope
                // in particular was written, which chooses its slot in the reboot list.
                flag5 = true;
                flag6 = true;
            }
            bool flag7 = false;
            if (array5.Count<byte>() > 0 || flag3)
            {
                if (!this.com[Communication.connection.CRU].SetOption(array5))
                {
                    MessageBox.Show("Failed to write CRU Option.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                flag5 = true;
                flag7 = true;
            }
            bool flag8 = false;
            if (array7.Count<byte>() > 0 || flag4)
            {
                if (!this.com[Communication.connection.BERT].SetOption(array7))
                {
                    MessageBox.Show("Failed to write BERT Option.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                flag5 = true;
                flag8 = true;
            }
            if (flag5)
            {
                // The reboot list always has three slots, in the order BERT, Scope, CRU. A board
                // that was not written is replaced by TLSMain. Example: if only CRU was written,
                // the list is {TLSMain, TLSMain, CRU}.
                Communication.connection[] array9 = new Communication.connection[]
                {
                    flag8 ? Communication.connection.BERT : Communication.connection.TLSMain,
                    flag6 ? Communication.connection.Scope : Communication.connection.TLSMain,
                    flag7 ? Communication.connection.CRU : Communication.connection.TLSMain
                };
                this.com.Reboot(array9);
            }
        }

        /// <summary>
        /// Returns the board's options without 0 and 255. If GetOption fails, it returns an empty
        /// array. Callers treat an empty result as a load failure, so a board with no real options
        /// also stops the run.
        /// </summary>
        private byte[] ReadBoardOption(Communication.connection con)
        {
            byte[] array = new byte[0];
            List<byte> list = new List<byte>();
            if (this.com[con].GetOption(out array))
            {
                foreach (byte b in array)
                {
                    if (b != 0 && b != 255)
                    {
                        list.Add(b);
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// writeVal is set to empty first, so every false return leaves it empty. Only a fully
        /// validated list is handed back on success.
        /// </summary>
        private bool CreateWriteVal(Communication.connection con, byte[] boardOpt, out byte[] writeVal, OptionDefinition.boardName boardName)
        {
            List<byte> list = new List<byte>();
            writeVal = list.ToArray();
            OptionDefinition optionDefinition;
            if (con == Communication.connection.Scope)
            {
                if (boardName == OptionDefinition.boardName.Scope60G)
                {
                    return false;
                }
                // The board's current options come first, then the license additions for that
                // board type. The matching OptionDefinition supplies the rules used below.
                list.AddRange(boardOpt.Concat(this.licenseFile.GetScopeAddOption()));
                optionDefinition = this.licenseFile.ScopeOptions;
            }
            else if (con == Communication.connection.CRU)
            {
                list.AddRange(boardOpt.Concat(this.licenseFile.GetCRUAddOption()));
                optionDefinition = this.licenseFile.CRUOptions;
            }
            else if (con == Communication.connection.BERT)
            {
                list.AddRange(boardOpt.Concat(this.licenseFile.GetBERTAddOption()));
                optionDefinition = this.licenseFile.BERTOptions;
            }
            else
            {
                // Connections other than the four handled here are rejected.
                if (con != Communication.connection.MainFrame)
                {
                    return false;
                }
                list.AddRange(boardOpt.Concat(this.licenseFile.GetSWAddOption()));
                optionDefinition = this.licenseFile.SWOptions;
            }
            // Removals are applied after the additions, so an option both added and removed ends
            // up absent. Entries that do not parse as a byte are skipped.
            foreach (string s in this.licenseFile.GetRemoveOption())
            {
                byte b;
                if (byte.TryParse(s, out b))
                {
                    list = list.Where(elem => (int)elem != (int)b).ToList<byte>();
                }
            }
            // Rejects duplicates. Example: if the board already has option 4 and the license adds
            // 4, the list holds 2 items but only 1 distinct value.
            if (list.Count != list.Distinct<byte>().Count<byte>())
            {
                return false;
            }
            // Each exclusive group may contain at most one of the list's options. When
            // UseExclusiveOptions is set, each group must also contain exactly one of them.
            foreach (List<byte> c in optionDefinition.getExclusiveOptions())
            {
                bool flag = false;
                foreach (byte item in c)
                {
                    if (list.Contains(item))
                    {
                        if (flag)
                        {
                            return false;
                        }
                        flag = true;
                    }
                }
                if (!flag && optionDefinition.UseExclusiveOptions)
                {
                    return false;
                }
            }
            // These groups only enforce the "at most one" rule. An empty match is allowed here
            // regardless of any setting.
            foreach (List<byte> c2 in optionDefinition.getExc_PrerequisiteOptions())
            {
                bool flag2 = false;
                foreach (byte item2 in c2)
                {
                    if (list.Contains(item2))
                    {
                        if (flag2)
                        {
                            return false;
                        }
                        flag2 = true;
                    }
                }
            }
            // An option that has prerequisites needs at least one of them in the list. This check
            // only rejects the list when UsePrerequisiteOptions is set.
            foreach (Prerequisite prerequisite in optionDefinition.getPrerequisiteOptions())
            {
                if (list.Contains(prerequisite.option))
                {
                    bool flag3 = false;
                    byte[] prerequisiteOptions = prerequisite.prerequisiteOptions.ToArray();
                    for (int j = 0; j < prerequisiteOptions.Length; j++)
                    {
                        byte item3 = prerequisiteOptions[j];
                        if (list.Contains(item3))
                        {
                            flag3 = true;
                        }
                    }
                    if (!flag3 && optionDefinition.UsePrerequisiteOptions)
                    {
                        return false;
                    }
                }
            }
            writeVal = list.ToArray();
            return true;
        }

        private void bgWorker_UseLicense_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the controls after the worker finishes, whichever way DoWork returned.
            this.GroupOption.Enabled = true;
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It also wires the three button handlers and the worker's DoWork and
        /// RunWorkerCompleted events, which ButtonUseLicense_Click relies on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(License));
            this.GroupOption = new GroupBox();
            this.ButtonExit = new Button();
            this.ButtonUseLicense = new Button();
            this.ButtonOpen = new Button();
            this.LabelValLicenseKey = new Label();
            this.LabelValRemove = new Label();
            this.LabelValAdd = new Label();
            this.LabelLicenseKey = new Label();
            this.LabelRemove = new Label();
            this.LabelAdd = new Label();
            this.bgWorker = new BackgroundWorker();
            this.GroupOption.SuspendLayout();
            base.SuspendLayout();
            this.GroupOption.Controls.Add(this.ButtonExit);
            this.GroupOption.Controls.Add(this.ButtonUseLicense);
            this.GroupOption.Controls.Add(this.ButtonOpen);
            this.GroupOption.Controls.Add(this.LabelValLicenseKey);
            this.GroupOption.Controls.Add(this.LabelValRemove);
            this.GroupOption.Controls.Add(this.LabelValAdd);
            this.GroupOption.Controls.Add(this.LabelLicenseKey);
            this.GroupOption.Controls.Add(this.LabelRemove);
            this.GroupOption.Controls.Add(this.LabelAdd);
            this.GroupOption.Font = new Font("Arial", 15.75f);
            this.GroupOption.Location = new Point(12, 12);
            this.GroupOption.Name = "GroupOption";
            this.GroupOption.Size = new Size(601, 259);
            this.GroupOption.TabIndex = 0;
            this.GroupOption.TabStop = false;
            this.GroupOption.Text = "Option";
            this.ButtonExit.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonExit.Location = new Point(475, 213);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new Size(120, 40);
            this.ButtonExit.TabIndex = 7;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new EventHandler(this.ButtonExit_Click);
            this.ButtonUseLicense.Enabled = false;
            this.ButtonUseLicense.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonUseLicense.Location = new Point(349, 213);
            this.ButtonUseLicense.Name = "ButtonUseLicense";
            this.ButtonUseLicense.Size = new Size(120, 40);
            this.ButtonUseLicense.TabIndex = 7;
            this.ButtonUseLicense.Text = "Use\r\nLicense";
            this.ButtonUseLicense.UseVisualStyleBackColor = true;
            this.ButtonUseLicense.Click += new EventHandler(this.ButtonUseLicense_Click);
            this.ButtonOpen.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ButtonOpen.Location = new Point(223, 213);
            this.ButtonOpen.Name = "ButtonOpen";
            this.ButtonOpen.Size = new Size(120, 40);
            this.ButtonOpen.TabIndex = 6;
            this.ButtonOpen.Text = "Open";
            this.ButtonOpen.UseVisualStyleBackColor = true;
            this.ButtonOpen.Click += new EventHandler(this.ButtonOpen_Click);
            this.LabelValLicenseKey.AutoSize = true;
            this.LabelValLicenseKey.Font = new Font("Arial", 12f);
            this.LabelValLicenseKey.Location = new Point(166, 153);
            this.LabelValLicenseKey.Name = "LabelValLicenseKey";
            this.LabelValLicenseKey.Size = new Size(13, 18);
            this.LabelValLicenseKey.TabIndex = 5;
            this.LabelValLicenseKey.Text = "-";
            this.LabelValRemove.AutoSize = true;
            this.LabelValRemove.Font = new Font("Arial", 12f);
            this.LabelValRemove.Location = new Point(166, 97);
            this.LabelValRemove.Name = "LabelValRemove";
            this.LabelValRemove.Size = new Size(13, 18);
            this.LabelValRemove.TabIndex = 4;
            this.LabelValRemove.Text = "-";
            this.LabelValAdd.AutoSize = true;
            this.LabelValAdd.Font = new Font("Arial", 12f);
            this.LabelValAdd.Location = new Point(166, 46);
            this.LabelValAdd.Name = "LabelValAdd";
            this.LabelValAdd.Size = new Size(13, 18);
            this.LabelValAdd.TabIndex = 3;
            this.LabelValAdd.Text = "-";
            this.LabelLicenseKey.AutoSize = true;
            this.LabelLicenseKey.Font = new Font("Arial", 12f);
            this.LabelLicenseKey.Location = new Point(33, 153);
            this.LabelLicenseKey.Name = "LabelLicenseKey";
            this.LabelLicenseKey.Size = new Size(94, 18);
            this.LabelLicenseKey.TabIndex = 2;
            this.LabelLicenseKey.Text = "License Key";
            this.LabelRemove.AutoSize = true;
            this.LabelRemove.Font = new Font("Arial", 12f);
            this.LabelRemove.Location = new Point(33, 97);
            this.LabelRemove.Name = "LabelRemove";
            this.LabelRemove.Size = new Size(66, 18);
            this.LabelRemove.TabIndex = 1;
            this.LabelRemove.Text = "Remove";
            this.LabelAdd.AutoSize = true;
            this.LabelAdd.Font = new Font("Arial", 12f);
            this.LabelAdd.Location = new Point(33, 46);
            this.LabelAdd.Name = "LabelAdd";
            this.LabelAdd.Size = new Size(37, 18);
            this.LabelAdd.TabIndex = 0;
            this.LabelAdd.Text = "Add";
            this.bgWorker.DoWork += new DoWorkEventHandler(this.bgWorker_UseLicense_DoWork);
            this.bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_UseLicense_RunWorkerCompleted);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(640, 283);
            base.Controls.Add(this.GroupOption);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "License";
            this.Text = "License Manager";
            this.GroupOption.ResumeLayout(false);
            this.GroupOption.PerformLayout();
            base.ResumeLayout(false);
        }

        private global::MaintenanceTool.Communication com;

        private global::MaintenanceTool.LicenseFile licenseFile;

        /// <summary>
        /// Set only after a file has been both read and validated. ButtonUseLicense_Click checks it
        /// before starting the worker.
        /// </summary>
        private bool readFile;

        private const string FILE_READ_ERROR = "File cannot be read.(File format error)";

        private const string OPTION_LOAD_ERROR = "Failed to load option.";

        private const string OPTION_ERROR = "The option is incorrect.";

        private IContainer components;

        private GroupBox GroupOption;

        private Label LabelLicenseKey;

        private Label LabelRemove;

        private Label LabelAdd;

        private Button ButtonUseLicense;

        private Button ButtonOpen;

        private Label LabelValLicenseKey;

        private Label LabelValRemove;

        private Label LabelValAdd;

        private Button ButtonExit;

        private BackgroundWorker bgWorker;
    }
}
