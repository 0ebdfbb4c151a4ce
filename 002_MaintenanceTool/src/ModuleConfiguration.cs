/*
 * A fixed-size, centred dialog where the user picks which of the Scope, BERT and CRU modules to
 * use and saves their addresses to ModuleAddress.txt in the SysFile folder under CommonDocuments.
 * The constructor checks Ver.txt for a CRU firmware entry to decide whether the CRU checkbox is
 * shown. It then presets the checkboxes from an existing address file and hides BERT for an
 * external PC. Each checkbox change re-runs buttonChangeEnable to gate the OK button.
 * buttonOK_Click writes the file and sets the close flag, the only way the FormClosing handler
 * lets a user-initiated close through.
 */
namespace MaintenanceTool
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// IP adress configurtion
    /// </summary>
    public class ModuleConfiguration : Form
    {
        // Data 通信アドレス記述ファイル名
        private const string ADDR_FILE = "ModuleAddress.txt";

        /// <summary>
        /// Module addresses: [ModuleAddress] in MP2100A.ini, or the default values
        /// </summary>
        private static readonly string ScopeAddr = IniAddress("Scope", "169.254.1.155");
        /// <summary>
        /// These static initializers run once, when the type is first used, so later edits to the
        /// ini setting are not picked up by an open process.
        /// </summary>
        private static readonly string BERTAddr = IniAddress("BERT", "169.254.1.20");
        private static readonly string CRUAddr = IniAddress("CRU", "169.254.1.120");

        /// <summary>
        /// File Name
        /// </summary>
        private const string VER_FILE = "Ver.txt";

        /// <summary>
        /// Module Name
        /// </summary>
        private const string MODULE_NAME_CRU_FIRM = "MP2110A_CRU_CPU";

        /// <summary>
        /// Folder address
        /// </summary>
        private String addrFolder;

        /// <summary>
        /// flg of exist CRU
        /// </summary>
        private bool isCRUBoard;

        /// <summary>
        /// Communication Instance
        /// </summary>
        private Communication com;

        /// <summary>
        /// Flg of close
        /// </summary>
        private bool close;

        private IContainer components;
        private CheckBox checkBoxScope;
        private CheckBox checkBoxBERT;
        private Button buttonOK;
        private CheckBox checkBoxCRU;
        private Button buttonTest;
        private Label LabelScopeStatus;
        private Label LabelBERTStatus;
        private Label LabelCRUStatus;

        /// <summary>
        /// Scope is available
        /// </summary>
        private bool Scope { get; set; }

        /// <summary>
        /// BERT is available
        /// </summary>
        private bool BERT { get; set; }

        /// <summary>
        /// CRU is available
        /// </summary>
        private bool CRU { get; set; }

        /// <summary>
        /// Initializes a new instance of the ModuleConfiguration class.
        /// </summary>
        /// <param name="autoUpdate"></param>
        /// <param name="externalPC"></param>
        public ModuleConfiguration(bool autoUpdate = false, bool externalPC = false)
        {
            this.InitializeComponent();

            // MainForm should be set in the center of the screen.
            this.StartPosition = FormStartPosition.CenterScreen;

            // Attribute of the MainForm is set.
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // The message is shown while the constructor reads files and is closed at its end; in
            // autoUpdate mode it is closed at once and never shown.
            MainteMessage m = new MainteMessage(this.Text, autoUpdate);
            if (!autoUpdate)
            {
                m.Show();
                m.Update();
            }
            else
            {
                m.Close();
            }

            this.com = Communication.getInstance(false);

            // Define the folder in CommonDocuments where the address file and version information file are stored
            this.addrFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Rendalor\MX210000A\SysFile";

            // check exists VER_FILE about CRU
            this.ExistsCRUVer();
            // The CRU checkbox is visible only when ExistsCRUVer found the CRU firmware line in
            // Ver.txt.
            this.checkBoxCRU.Visible = isCRUBoard;
            if (this.buttonTest.Visible)
            {
                this.LabelCRUStatus.Visible = isCRUBoard;
            }

            // Check whether there is an address file.
            if (!autoUpdate && this.CheckIPAddress())
            {
                // Runs only when the address file parsed; in autoUpdate mode the file is not read
                // at all and every box keeps its unchecked default.
                this.SetCheckBox();
            }

            // This comes after SetCheckBox, so for an external PC it overrides a BERT preset read
            // from the file.
            if (externalPC)
            {
                this.checkBoxBERT.Checked = false;
            }

            this.checkBoxBERT.Visible = !externalPC;

            if (!autoUpdate)
            {
                m.Close();
            }
        }

        /// <summary>
        /// Address of a module from MP2100A.ini, or the default value when it is not set.
        /// </summary>
        private static string IniAddress(string module, string defaultAddress)
        {
            // A null or empty setting falls back to the default; for example, with no CRU entry
            // the CRU address is 169.254.1.120.
            string address = Common.getInstance().GetIniVal("ModuleAddress", module);
            return string.IsNullOrEmpty(address) ? defaultAddress : address;
        }

        /// <summary>
        /// Check whether there is an address file.
        /// </summary>
        /// <returns></returns>
        public bool CheckIPAddress()
        {
            try
            {
                // A missing file returns false, so no checkbox is preset.
                if (File.Exists(this.addrFolder + @"\" + ADDR_FILE))
                {
                    using (StreamReader sr = File.OpenText(this.addrFolder + @"\" + ADDR_FILE))
                    {
                        // Lines are positional, with BERT first, Scope second and CRU third. A
                        // missing line becomes empty, and anything from "//" onward is a trailing
                        // comment.
                        string bertAddr = sr.EndOfStream ? string.Empty : sr.ReadLine().Trim();
                        if (bertAddr.IndexOf("//") >= 0)
                        {
                            bertAddr = bertAddr == null ? string.Empty : bertAddr.Substring(0, bertAddr.IndexOf("//")).Trim();
                        }

                        string scopeAddr = sr.EndOfStream ? string.Empty : sr.ReadLine().Trim();
                        if (scopeAddr.IndexOf("//") >= 0)
                        {
                            scopeAddr = scopeAddr == null ? string.Empty : scopeAddr.Substring(0, scopeAddr.IndexOf("//")).Trim();
                        }

                        string cruAddr = sr.EndOfStream ? string.Empty : sr.ReadLine().Trim();
                        if (cruAddr.IndexOf("//") >= 0)
                        {
                            cruAddr = cruAddr == null ? string.Empty : cruAddr.Substring(0, cruAddr.IndexOf("//")).Trim();
                        }

                        // A file whose three lines are all empty counts as no configuration.
                        if (string.IsNullOrEmpty(bertAddr) && string.IsNullOrEmpty(scopeAddr) && string.IsNullOrEmpty(cruAddr))
                        {
                            return false;
                        }

                        Regex ipStr = new Regex(@"^[0-9.]+$");
                        if ((!ipStr.IsMatch(bertAddr) && !string.IsNullOrEmpty(bertAddr))
                            || (!ipStr.IsMatch(scopeAddr) && !string.IsNullOrEmpty(scopeAddr))
                            || (!ipStr.IsMatch(cruAddr) && !string.IsNullOrEmpty(cruAddr)))
                        {
                            return false;
                        }

                        this.BERT = !string.IsNullOrEmpty(bertAddr);
                        this.Scope = !string.IsNullOrEmpty(scopeAddr);
                        this.CRU = !string.IsNullOrEmpty(cruAddr);
                    } 

                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                // Any read error is treated like a missing file.
                return false;
            }
        }

        /// <summary>
        /// set check box
        /// </summary>
        private void SetCheckBox()
        {
            this.checkBoxBERT.Checked = this.BERT;
            this.checkBoxScope.Checked = this.Scope;
            // When no CRU board was found the CRU box stays unchecked, so the hidden box can never
            // add a CRU line to the file.
            this.checkBoxCRU.Checked = this.isCRUBoard ? this.CRU : false;
        }

        private void buttonChangeEnable()
        {
            bool anyChecked = this.checkBoxBERT.Checked || this.checkBoxScope.Checked || this.checkBoxCRU.Checked;
            // Allows at most two selected modules; with all three checked the count is 3 and OK is
            // disabled.
            bool canChecked = new bool[] { this.checkBoxBERT.Checked, this.checkBoxScope.Checked, this.checkBoxCRU.Checked }.Where((check) => check).Count() <= 2;
            // BERT and CRU may not be chosen together: BERT+Scope enables OK, BERT+CRU disables
            // it.
            bool conflict = !this.checkBoxBERT.Checked || !this.checkBoxCRU.Checked;

            this.buttonOK.Enabled = anyChecked && canChecked && conflict;
        }

        /// <summary>
        /// Event that occurs when the OK button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // チェックされていない場合は保存しない。
            if (!this.checkBoxBERT.Checked && !this.checkBoxScope.Checked && !this.checkBoxCRU.Checked)
            {
                // This mirrors the anyChecked rule of buttonChangeEnable, so an empty selection is
                // never written.
                MessageBox.Show("Module is not selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Source Regeneration
            String inputData = (this.checkBoxBERT.Checked ? BERTAddr + " //BERT" : string.Empty) + "\r\n" +
                               (this.checkBoxScope.Checked ? ScopeAddr + " //Scope" : string.Empty) + "\r\n" +
                               (this.checkBoxCRU.Checked ? CRUAddr + " //CRU" : string.Empty);

            // Try to write a file.
            try
            {
                // Make folder if it don't exists.
                if (!Directory.Exists(this.addrFolder))
                {
                    // CreateDirectory also creates any missing parent folders of the path.
                    Directory.CreateDirectory(this.addrFolder);
                }

                using (StreamWriter sw = new StreamWriter(this.addrFolder + @"\" + ADDR_FILE, false, Encoding.Default))
                {
                    sw.Write(inputData);
                }
            }
            catch
            {
                // On failure the close flag stays false and the dialog remains open for another
                // try.
                MessageBox.Show("Failed to write file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The flag must be set before Close, or the FormClosing handler would cancel this
            // close.
            this.close = true;
            this.Close();
        }

        /// <summary>
        /// Event when Connct Test button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTest_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every checkbox change, including ones made in code by SetCheckBox, re-evaluates the OK
        /// button.
        /// </summary>
        private void checkBoxScope_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonChangeEnable();
        }

        private void checkBoxBERT_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonChangeEnable();
        }

        /// <summary>
        /// Sets the OK button state once the form loads, after the constructor's presets.
        /// </summary>
        private void ModuleConfiguration_Load(object sender, EventArgs e)
        {
            this.buttonChangeEnable();
        }

        private void ModuleConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With ControlBox off there is no close button, and this also blocks user closes such
            // as Alt+F4 until a save succeeds. Closes for other reasons are not cancelled.
            if (e.CloseReason == CloseReason.UserClosing && !this.close)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxCRU_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonChangeEnable();
        }

        /// <summary>
        /// Check if there is a CRU board.
        /// </summary>
        private void ExistsCRUVer()
        {
            // default of CRU board
            this.isCRUBoard = false;

            // A missing or unreadable Ver.txt is ignored and leaves isCRUBoard false.
            try
            {
                // Read version file
                using (StreamReader sr = File.OpenText(System.Windows.Forms.Application.StartupPath + @"\" + VER_FILE))
                {
                    // Reading stops at the first matching line.
                    while (!sr.EndOfStream)
                    {
                        string[] version;

                        // 1行ずつ読み込みとスペース除去
                        string ver = sr.ReadLine().Trim();

                        // コメントの記述があるとき、対応
                        if (ver.IndexOf(";") >= 0)
                        {
                            // Text after ";" is a comment and is dropped before splitting.
                            ver = ver.Substring(0, ver.IndexOf(";")).Trim();
                        }

                        // Devide version information. (separator which is used for devide is comma)
                        version = ver.Split(new char[] { ',' });

                        // fileName is correct name and version information is valid
                        if (version.Length == 4 && version[0].Trim(new char[] { '"' }).Trim() == MODULE_NAME_CRU_FIRM)
                        {
                            // A line matches only with exactly four comma-separated fields whose
                            // first field, quotes removed, equals MODULE_NAME_CRU_FIRM. For
                            // example "\"MP2110A_CRU_CPU\",a,b,c ;note" has four fields and
                            // matches, while the same line with three fields does not.
                            this.isCRUBoard = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The base class is always disposed, whether or not the container exists.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: three stacked checkboxes with their status labels to the right, OK
        /// below them, and a test button that starts hidden. It also wires the CheckedChanged,
        /// Click, Load and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModuleConfiguration));
            this.checkBoxScope = new CheckBox();
            this.checkBoxBERT = new CheckBox();
            this.buttonOK = new Button();
            this.checkBoxCRU = new CheckBox();
            this.buttonTest = new Button();
            this.LabelScopeStatus = new Label();
            this.LabelBERTStatus = new Label();
            this.LabelCRUStatus = new Label();
            this.SuspendLayout();

            // checkBoxScope
            this.checkBoxScope.AutoSize = true;
            this.checkBoxScope.Font = new Font("Arial", 12F);
            this.checkBoxScope.Location = new Point(26, 31);
            this.checkBoxScope.Name = "checkBoxScope";
            this.checkBoxScope.Size = new Size(73, 22);
            this.checkBoxScope.TabIndex = 0;
            this.checkBoxScope.Text = "Scope";
            this.checkBoxScope.UseVisualStyleBackColor = true;
            this.checkBoxScope.CheckedChanged += new EventHandler(this.checkBoxScope_CheckedChanged);

            // checkBoxBERT
            this.checkBoxBERT.AutoSize = true;
            this.checkBoxBERT.Font = new Font("Arial", 12F);
            this.checkBoxBERT.Location = new Point(26, 59);
            this.checkBoxBERT.Name = "checkBoxBERT";
            this.checkBoxBERT.Size = new Size(69, 22);
            this.checkBoxBERT.TabIndex = 1;
            this.checkBoxBERT.Text = "BERT";
            this.checkBoxBERT.UseVisualStyleBackColor = true;
            this.checkBoxBERT.CheckedChanged += new EventHandler(this.checkBoxBERT_CheckedChanged);

            // buttonOK
            this.buttonOK.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.buttonOK.Location = new Point(26, 121);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(100, 35);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);

            // checkBoxCRU
            this.checkBoxCRU.AutoSize = true;
            this.checkBoxCRU.Font = new Font("Arial", 12F);
            this.checkBoxCRU.Location = new Point(26, 87);
            this.checkBoxCRU.Name = "checkBoxCRU";
            this.checkBoxCRU.Size = new Size(61, 22);
            this.checkBoxCRU.TabIndex = 3;
            this.checkBoxCRU.Text = "CRU";
            this.checkBoxCRU.UseVisualStyleBackColor = true;
            this.checkBoxCRU.CheckedChanged += new EventHandler(this.checkBoxCRU_CheckedChanged);

            // buttonTest
            this.buttonTest.Font = new Font("Arial", 9.75F);
            this.buttonTest.Location = new Point(108, 4);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new Size(103, 27);
            this.buttonTest.TabIndex = 4;
            this.buttonTest.Text = "Connect Test";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Visible = false;
            this.buttonTest.Click += new EventHandler(this.buttonTest_Click);

            // LabelScopeStatus
            this.LabelScopeStatus.AutoSize = true;
            this.LabelScopeStatus.Font = new Font("Arial", 9.75F);
            this.LabelScopeStatus.ForeColor = Color.Black;
            this.LabelScopeStatus.Location = new Point(115, 34);
            this.LabelScopeStatus.Name = "LabelScopeStatus";
            this.LabelScopeStatus.Size = new Size(36, 16);
            this.LabelScopeStatus.TabIndex = 12;
            this.LabelScopeStatus.Text = "(-----)";
            this.LabelScopeStatus.Visible = false;

            // LabelBERTStatus
            this.LabelBERTStatus.AutoSize = true;
            this.LabelBERTStatus.Font = new Font("Arial", 9.75F);
            this.LabelBERTStatus.ForeColor = Color.Black;
            this.LabelBERTStatus.Location = new Point(115, 62);
            this.LabelBERTStatus.Name = "LabelBERTStatus";
            this.LabelBERTStatus.Size = new Size(36, 16);
            this.LabelBERTStatus.TabIndex = 13;
            this.LabelBERTStatus.Text = "(-----)";
            this.LabelBERTStatus.Visible = false;

            // LabelCRUStatus
            this.LabelCRUStatus.AutoSize = true;
            this.LabelCRUStatus.Font = new Font("Arial", 9.75F);
            this.LabelCRUStatus.ForeColor = Color.Black;
            this.LabelCRUStatus.Location = new Point(115, 90);
            this.LabelCRUStatus.Name = "LabelCRUStatus";
            this.LabelCRUStatus.Size = new Size(36, 16);
            this.LabelCRUStatus.TabIndex = 14;
            this.LabelCRUStatus.Text = "(-----)";
            this.LabelCRUStatus.Visible = false;

            // ModuleConfiguration
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(185, 168);
            this.Controls.Add(this.LabelCRUStatus);
            this.Controls.Add(this.LabelBERTStatus);
            this.Controls.Add(this.LabelScopeStatus);
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.checkBoxCRU);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxBERT);
            this.Controls.Add(this.checkBoxScope);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ModuleConfiguration";
            this.Text = "Module Configuration";
            this.FormClosing += new FormClosingEventHandler(this.ModuleConfiguration_FormClosing);
            this.Load += new EventHandler(this.ModuleConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
