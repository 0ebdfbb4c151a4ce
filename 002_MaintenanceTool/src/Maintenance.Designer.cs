namespace MaintenanceTool
{
    partial class Maintenance
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Maintenance));
            this.GroupMainframe = new System.Windows.Forms.GroupBox();
            this.CheckOption074 = new System.Windows.Forms.CheckBox();
            this.CheckOption069 = new System.Windows.Forms.CheckBox();
            this.CheckOption068 = new System.Windows.Forms.CheckBox();
            this.CheckOption067 = new System.Windows.Forms.CheckBox();
            this.CheckOption066 = new System.Windows.Forms.CheckBox();
            this.CheckOption065 = new System.Windows.Forms.CheckBox();
            this.CheckOption064 = new System.Windows.Forms.CheckBox();
            this.PanelHardOption = new System.Windows.Forms.Panel();
            this.CheckOption002 = new System.Windows.Forms.CheckBox();
            this.LabelHardwareOptionResult = new System.Windows.Forms.Label();
            this.CheckOption001 = new System.Windows.Forms.CheckBox();
            this.LabelHardOpt = new System.Windows.Forms.Label();
            this.CheckOption063 = new System.Windows.Forms.CheckBox();
            this.CheckOption062 = new System.Windows.Forms.CheckBox();
            this.CheckOption098 = new System.Windows.Forms.CheckBox();
            this.TextBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.LabelHWResult = new System.Windows.Forms.Label();
            this.LabelHWVer = new System.Windows.Forms.Label();
            this.LabelHW = new System.Windows.Forms.Label();
            this.LabelSoftwareOptionResult = new System.Windows.Forms.Label();
            this.CheckOption096 = new System.Windows.Forms.CheckBox();
            this.CheckOption095 = new System.Windows.Forms.CheckBox();
            this.LabelSoftOpt = new System.Windows.Forms.Label();
            this.LabelSerialNumberResult = new System.Windows.Forms.Label();
            this.LabelValModuleName = new System.Windows.Forms.Label();
            this.LabelModuleName = new System.Windows.Forms.Label();
            this.LabelSerialNumber = new System.Windows.Forms.Label();
            this.GroupScope = new System.Windows.Forms.GroupBox();
            this.CheckOption061 = new System.Windows.Forms.CheckBox();
            this.CheckOption059 = new System.Windows.Forms.CheckBox();
            this.CheckOption060 = new System.Windows.Forms.CheckBox();
            this.LabelA26_2 = new System.Windows.Forms.Label();
            this.LabelA25_2 = new System.Windows.Forms.Label();
            this.CheckOption058 = new System.Windows.Forms.CheckBox();
            this.LabelScopeOption = new System.Windows.Forms.Label();
            this.CheckOption054 = new System.Windows.Forms.CheckBox();
            this.LabelScopeMacAddressResult = new System.Windows.Forms.Label();
            this.CheckOption024 = new System.Windows.Forms.CheckBox();
            this.PanelScopeOption1 = new System.Windows.Forms.Panel();
            this.RadioOption049 = new System.Windows.Forms.RadioButton();
            this.RadioOption040 = new System.Windows.Forms.RadioButton();
            this.RadioOption048 = new System.Windows.Forms.RadioButton();
            this.RadioOption047 = new System.Windows.Forms.RadioButton();
            this.RadioOption046 = new System.Windows.Forms.RadioButton();
            this.RadioOption045 = new System.Windows.Forms.RadioButton();
            this.RadioOption043 = new System.Windows.Forms.RadioButton();
            this.RadioOption042 = new System.Windows.Forms.RadioButton();
            this.RadioOption039 = new System.Windows.Forms.RadioButton();
            this.RadioOption030 = new System.Windows.Forms.RadioButton();
            this.RadioOption029 = new System.Windows.Forms.RadioButton();
            this.RadioOption020 = new System.Windows.Forms.RadioButton();
            this.RadioOption038 = new System.Windows.Forms.RadioButton();
            this.RadioOption037 = new System.Windows.Forms.RadioButton();
            this.RadioOption028 = new System.Windows.Forms.RadioButton();
            this.RadioOption027 = new System.Windows.Forms.RadioButton();
            this.RadioOption036 = new System.Windows.Forms.RadioButton();
            this.RadioOption035 = new System.Windows.Forms.RadioButton();
            this.RadioOption033 = new System.Windows.Forms.RadioButton();
            this.RadioOption032 = new System.Windows.Forms.RadioButton();
            this.RadioOptionNoneScope1 = new System.Windows.Forms.RadioButton();
            this.RadioOption026 = new System.Windows.Forms.RadioButton();
            this.RadioOption025 = new System.Windows.Forms.RadioButton();
            this.RadioOption023 = new System.Windows.Forms.RadioButton();
            this.RadioOption022 = new System.Windows.Forms.RadioButton();
            this.RadioOption021 = new System.Windows.Forms.RadioButton();
            this.TextBoxScopeMacAddress = new System.Windows.Forms.TextBox();
            this.LabelScopeMacAddress = new System.Windows.Forms.Label();
            this.GroupScopeVersion = new System.Windows.Forms.GroupBox();
            this.TextBoxValA25 = new System.Windows.Forms.TextBox();
            this.LabelA25Result = new System.Windows.Forms.Label();
            this.LabelA25 = new System.Windows.Forms.Label();
            this.LabelA21Result = new System.Windows.Forms.Label();
            this.LabelA24Result = new System.Windows.Forms.Label();
            this.LabelA23_1Result = new System.Windows.Forms.Label();
            this.LabelA23_2Result = new System.Windows.Forms.Label();
            this.LabelA22_1Result = new System.Windows.Forms.Label();
            this.LabelA22_2Resut = new System.Windows.Forms.Label();
            this.TextBoxValA22_2 = new System.Windows.Forms.TextBox();
            this.TextBoxValA22_1 = new System.Windows.Forms.TextBox();
            this.TextBoxValA23_2 = new System.Windows.Forms.TextBox();
            this.TextBoxValA23_1 = new System.Windows.Forms.TextBox();
            this.LabelValA24 = new System.Windows.Forms.Label();
            this.LabelValA21 = new System.Windows.Forms.Label();
            this.LabelA22_2 = new System.Windows.Forms.Label();
            this.LabelA22_1 = new System.Windows.Forms.Label();
            this.LabelA23_2 = new System.Windows.Forms.Label();
            this.LabelA23_1 = new System.Windows.Forms.Label();
            this.LabelA24 = new System.Windows.Forms.Label();
            this.LabelA21 = new System.Windows.Forms.Label();
            this.GroupBERT = new System.Windows.Forms.GroupBox();
            this.LabelBERTOption = new System.Windows.Forms.Label();
            this.LabelBERTMacAddressResult = new System.Windows.Forms.Label();
            this.GroupBERTVersion = new System.Windows.Forms.GroupBox();
            this.LabelA11Result = new System.Windows.Forms.Label();
            this.LabelA12_1Result = new System.Windows.Forms.Label();
            this.LabelA12_2Result = new System.Windows.Forms.Label();
            this.TextBoxValA12_2 = new System.Windows.Forms.TextBox();
            this.TextBoxValA12_1 = new System.Windows.Forms.TextBox();
            this.LabelValA11 = new System.Windows.Forms.Label();
            this.LabelA12_2 = new System.Windows.Forms.Label();
            this.LabelA12_1 = new System.Windows.Forms.Label();
            this.LabelA11 = new System.Windows.Forms.Label();
            this.CheckOption093 = new System.Windows.Forms.CheckBox();
            this.TextBoxBERTMacAddress = new System.Windows.Forms.TextBox();
            this.PanelBERTOption = new System.Windows.Forms.Panel();
            this.RadioOptionNoneBERT1 = new System.Windows.Forms.RadioButton();
            this.RadioOption014 = new System.Windows.Forms.RadioButton();
            this.RadioOption012 = new System.Windows.Forms.RadioButton();
            this.RadioOption011 = new System.Windows.Forms.RadioButton();
            this.LabelBERTMacAddress = new System.Windows.Forms.Label();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.ButtonApply = new System.Windows.Forms.Button();
            this.ButtonRunningTimer = new System.Windows.Forms.Button();
            this.groupBoxCRU = new System.Windows.Forms.GroupBox();
            this.LabelCRUOption = new System.Windows.Forms.Label();
            this.PanelCRUOption = new System.Windows.Forms.Panel();
            this.RadioOption057 = new System.Windows.Forms.RadioButton();
            this.RadioOptionNoneCRU = new System.Windows.Forms.RadioButton();
            this.RadioOption055 = new System.Windows.Forms.RadioButton();
            this.labelCRUMacAddressResult = new System.Windows.Forms.Label();
            this.groupBoxCRUVersion = new System.Windows.Forms.GroupBox();
            this.labelValA42 = new System.Windows.Forms.Label();
            this.labelA41Result = new System.Windows.Forms.Label();
            this.labelA42Result = new System.Windows.Forms.Label();
            this.labelA43Result = new System.Windows.Forms.Label();
            this.textBoxValA43 = new System.Windows.Forms.TextBox();
            this.labelValA41 = new System.Windows.Forms.Label();
            this.labelA43 = new System.Windows.Forms.Label();
            this.labelA42 = new System.Windows.Forms.Label();
            this.labelA41 = new System.Windows.Forms.Label();
            this.textBoxCRUMacAddress = new System.Windows.Forms.TextBox();
            this.labelCRUMacAddress = new System.Windows.Forms.Label();
            this.GroupScope60G = new System.Windows.Forms.GroupBox();
            this.CheckOption024_60G = new System.Windows.Forms.CheckBox();
            this.LabelScope60GOption = new System.Windows.Forms.Label();
            this.LabelScope60GMacAddressResult = new System.Windows.Forms.Label();
            this.PanelScope60GOption = new System.Windows.Forms.Panel();
            this.RadioOption085 = new System.Windows.Forms.RadioButton();
            this.RadioOption084 = new System.Windows.Forms.RadioButton();
            this.RadioOption021_60G = new System.Windows.Forms.RadioButton();
            this.RadioOption080 = new System.Windows.Forms.RadioButton();
            this.RadioOptionNoneScope60G = new System.Windows.Forms.RadioButton();
            this.TextBoxScope60GMacAddress = new System.Windows.Forms.TextBox();
            this.LabelScope60GMacAddress = new System.Windows.Forms.Label();
            this.GroupScope60GVersion = new System.Windows.Forms.GroupBox();
            this.LabelA51Result = new System.Windows.Forms.Label();
            this.LabelA54Result = new System.Windows.Forms.Label();
            this.LabelA52_1Result = new System.Windows.Forms.Label();
            this.LabelA52_2Result = new System.Windows.Forms.Label();
            this.TextBoxValA52_2 = new System.Windows.Forms.TextBox();
            this.TextBoxValA52_1 = new System.Windows.Forms.TextBox();
            this.LabelValA54 = new System.Windows.Forms.Label();
            this.LabelValA51 = new System.Windows.Forms.Label();
            this.LabelA52_2 = new System.Windows.Forms.Label();
            this.LabelA52_1 = new System.Windows.Forms.Label();
            this.LabelA54 = new System.Windows.Forms.Label();
            this.LabelA51 = new System.Windows.Forms.Label();
            this.GroupMainframe.SuspendLayout();
            this.PanelHardOption.SuspendLayout();
            this.GroupScope.SuspendLayout();
            this.PanelScopeOption1.SuspendLayout();
            this.GroupScopeVersion.SuspendLayout();
            this.GroupBERT.SuspendLayout();
            this.GroupBERTVersion.SuspendLayout();
            this.PanelBERTOption.SuspendLayout();
            this.groupBoxCRU.SuspendLayout();
            this.PanelCRUOption.SuspendLayout();
            this.groupBoxCRUVersion.SuspendLayout();
            this.GroupScope60G.SuspendLayout();
            this.PanelScope60GOption.SuspendLayout();
            this.GroupScope60GVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupMainframe
            // 
            this.GroupMainframe.Controls.Add(this.CheckOption074);
            this.GroupMainframe.Controls.Add(this.CheckOption069);
            this.GroupMainframe.Controls.Add(this.CheckOption068);
            this.GroupMainframe.Controls.Add(this.CheckOption067);
            this.GroupMainframe.Controls.Add(this.CheckOption066);
            this.GroupMainframe.Controls.Add(this.CheckOption065);
            this.GroupMainframe.Controls.Add(this.CheckOption064);
            this.GroupMainframe.Controls.Add(this.PanelHardOption);
            this.GroupMainframe.Controls.Add(this.CheckOption063);
            this.GroupMainframe.Controls.Add(this.CheckOption062);
            this.GroupMainframe.Controls.Add(this.CheckOption098);
            this.GroupMainframe.Controls.Add(this.TextBoxSerialNumber);
            this.GroupMainframe.Controls.Add(this.LabelHWResult);
            this.GroupMainframe.Controls.Add(this.LabelHWVer);
            this.GroupMainframe.Controls.Add(this.LabelHW);
            this.GroupMainframe.Controls.Add(this.LabelSoftwareOptionResult);
            this.GroupMainframe.Controls.Add(this.CheckOption096);
            this.GroupMainframe.Controls.Add(this.CheckOption095);
            this.GroupMainframe.Controls.Add(this.LabelSoftOpt);
            this.GroupMainframe.Controls.Add(this.LabelSerialNumberResult);
            this.GroupMainframe.Controls.Add(this.LabelValModuleName);
            this.GroupMainframe.Controls.Add(this.LabelModuleName);
            this.GroupMainframe.Controls.Add(this.LabelSerialNumber);
            this.GroupMainframe.Font = new System.Drawing.Font("Arial", 15.75F);
            this.GroupMainframe.Location = new System.Drawing.Point(15, 12);
            this.GroupMainframe.Name = "GroupMainframe";
            this.GroupMainframe.Size = new System.Drawing.Size(1084, 128);
            this.GroupMainframe.TabIndex = 0;
            this.GroupMainframe.TabStop = false;
            this.GroupMainframe.Text = "Mainframe";
            // 
            // CheckOption074
            // 
            this.CheckOption074.AutoSize = true;
            this.CheckOption074.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption074.Location = new System.Drawing.Point(1010, 68);
            this.CheckOption074.Name = "CheckOption074";
            this.CheckOption074.Size = new System.Drawing.Size(48, 20);
            this.CheckOption074.TabIndex = 25;
            this.CheckOption074.Text = "074";
            this.CheckOption074.UseVisualStyleBackColor = true;
            // 
            // CheckOption069
            // 
            this.CheckOption069.AutoSize = true;
            this.CheckOption069.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption069.Location = new System.Drawing.Point(1010, 87);
            this.CheckOption069.Name = "CheckOption069";
            this.CheckOption069.Size = new System.Drawing.Size(48, 20);
            this.CheckOption069.TabIndex = 24;
            this.CheckOption069.Text = "069";
            this.CheckOption069.UseVisualStyleBackColor = true;
            // 
            // CheckOption068
            // 
            this.CheckOption068.AutoSize = true;
            this.CheckOption068.Enabled = false;
            this.CheckOption068.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Strikeout);
            this.CheckOption068.Location = new System.Drawing.Point(955, 87);
            this.CheckOption068.Name = "CheckOption068";
            this.CheckOption068.Size = new System.Drawing.Size(48, 20);
            this.CheckOption068.TabIndex = 23;
            this.CheckOption068.Text = "068";
            this.CheckOption068.UseVisualStyleBackColor = true;
            // 
            // CheckOption067
            // 
            this.CheckOption067.AutoSize = true;
            this.CheckOption067.Enabled = false;
            this.CheckOption067.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Strikeout);
            this.CheckOption067.Location = new System.Drawing.Point(900, 87);
            this.CheckOption067.Name = "CheckOption067";
            this.CheckOption067.Size = new System.Drawing.Size(48, 20);
            this.CheckOption067.TabIndex = 22;
            this.CheckOption067.Text = "067";
            this.CheckOption067.UseVisualStyleBackColor = true;
            // 
            // CheckOption066
            // 
            this.CheckOption066.AutoSize = true;
            this.CheckOption066.Enabled = false;
            this.CheckOption066.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Strikeout);
            this.CheckOption066.Location = new System.Drawing.Point(845, 87);
            this.CheckOption066.Name = "CheckOption066";
            this.CheckOption066.Size = new System.Drawing.Size(48, 20);
            this.CheckOption066.TabIndex = 21;
            this.CheckOption066.Text = "066";
            this.CheckOption066.UseVisualStyleBackColor = true;
            // 
            // CheckOption065
            // 
            this.CheckOption065.AutoSize = true;
            this.CheckOption065.Enabled = false;
            this.CheckOption065.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Strikeout);
            this.CheckOption065.Location = new System.Drawing.Point(790, 87);
            this.CheckOption065.Name = "CheckOption065";
            this.CheckOption065.Size = new System.Drawing.Size(48, 20);
            this.CheckOption065.TabIndex = 20;
            this.CheckOption065.Text = "065";
            this.CheckOption065.UseVisualStyleBackColor = true;
            // 
            // CheckOption064
            // 
            this.CheckOption064.AutoSize = true;
            this.CheckOption064.Enabled = false;
            this.CheckOption064.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Strikeout);
            this.CheckOption064.Location = new System.Drawing.Point(735, 87);
            this.CheckOption064.Name = "CheckOption064";
            this.CheckOption064.Size = new System.Drawing.Size(48, 20);
            this.CheckOption064.TabIndex = 19;
            this.CheckOption064.Text = "064";
            this.CheckOption064.UseVisualStyleBackColor = true;
            // 
            // PanelHardOption
            // 
            this.PanelHardOption.Controls.Add(this.CheckOption002);
            this.PanelHardOption.Controls.Add(this.LabelHardwareOptionResult);
            this.PanelHardOption.Controls.Add(this.CheckOption001);
            this.PanelHardOption.Controls.Add(this.LabelHardOpt);
            this.PanelHardOption.Location = new System.Drawing.Point(752, 23);
            this.PanelHardOption.Name = "PanelHardOption";
            this.PanelHardOption.Size = new System.Drawing.Size(316, 42);
            this.PanelHardOption.TabIndex = 18;
            // 
            // CheckOption002
            // 
            this.CheckOption002.AutoSize = true;
            this.CheckOption002.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption002.Location = new System.Drawing.Point(183, 3);
            this.CheckOption002.Name = "CheckOption002";
            this.CheckOption002.Size = new System.Drawing.Size(48, 20);
            this.CheckOption002.TabIndex = 21;
            this.CheckOption002.Text = "002";
            this.CheckOption002.UseVisualStyleBackColor = true;
            // 
            // LabelHardwareOptionResult
            // 
            this.LabelHardwareOptionResult.AutoSize = true;
            this.LabelHardwareOptionResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelHardwareOptionResult.ForeColor = System.Drawing.Color.Red;
            this.LabelHardwareOptionResult.Location = new System.Drawing.Point(234, 12);
            this.LabelHardwareOptionResult.Name = "LabelHardwareOptionResult";
            this.LabelHardwareOptionResult.Size = new System.Drawing.Size(80, 17);
            this.LabelHardwareOptionResult.TabIndex = 20;
            this.LabelHardwareOptionResult.Text = "Read Error";
            // 
            // CheckOption001
            // 
            this.CheckOption001.AutoSize = true;
            this.CheckOption001.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption001.Location = new System.Drawing.Point(137, 3);
            this.CheckOption001.Name = "CheckOption001";
            this.CheckOption001.Size = new System.Drawing.Size(48, 20);
            this.CheckOption001.TabIndex = 19;
            this.CheckOption001.Text = "001";
            this.CheckOption001.UseVisualStyleBackColor = true;
            // 
            // LabelHardOpt
            // 
            this.LabelHardOpt.AutoSize = true;
            this.LabelHardOpt.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelHardOpt.Location = new System.Drawing.Point(1, 11);
            this.LabelHardOpt.Name = "LabelHardOpt";
            this.LabelHardOpt.Size = new System.Drawing.Size(126, 18);
            this.LabelHardOpt.TabIndex = 18;
            this.LabelHardOpt.Text = "Hardware Option";
            // 
            // CheckOption063
            // 
            this.CheckOption063.AutoSize = true;
            this.CheckOption063.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption063.Location = new System.Drawing.Point(680, 87);
            this.CheckOption063.Name = "CheckOption063";
            this.CheckOption063.Size = new System.Drawing.Size(48, 20);
            this.CheckOption063.TabIndex = 14;
            this.CheckOption063.Text = "063";
            this.CheckOption063.UseVisualStyleBackColor = true;
            // 
            // CheckOption062
            // 
            this.CheckOption062.AutoSize = true;
            this.CheckOption062.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption062.Location = new System.Drawing.Point(625, 87);
            this.CheckOption062.Name = "CheckOption062";
            this.CheckOption062.Size = new System.Drawing.Size(48, 20);
            this.CheckOption062.TabIndex = 13;
            this.CheckOption062.Text = "062";
            this.CheckOption062.UseVisualStyleBackColor = true;
            this.CheckOption062.CheckedChanged += new System.EventHandler(this.CheckOption062_CheckedChanged);
            // 
            // CheckOption098
            // 
            this.CheckOption098.AutoSize = true;
            this.CheckOption098.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption098.Location = new System.Drawing.Point(735, 68);
            this.CheckOption098.Name = "CheckOption098";
            this.CheckOption098.Size = new System.Drawing.Size(48, 20);
            this.CheckOption098.TabIndex = 11;
            this.CheckOption098.Text = "098";
            this.CheckOption098.UseVisualStyleBackColor = true;
            // 
            // TextBoxSerialNumber
            // 
            this.TextBoxSerialNumber.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TextBoxSerialNumber.Location = new System.Drawing.Point(188, 65);
            this.TextBoxSerialNumber.MaxLength = 10;
            this.TextBoxSerialNumber.Name = "TextBoxSerialNumber";
            this.TextBoxSerialNumber.Size = new System.Drawing.Size(140, 25);
            this.TextBoxSerialNumber.TabIndex = 3;
            this.TextBoxSerialNumber.Text = "0000000000";
            this.TextBoxSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxSerialNumber_KeyPress);
            // 
            // LabelHWResult
            // 
            this.LabelHWResult.AutoSize = true;
            this.LabelHWResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelHWResult.ForeColor = System.Drawing.Color.Red;
            this.LabelHWResult.Location = new System.Drawing.Point(664, 35);
            this.LabelHWResult.Name = "LabelHWResult";
            this.LabelHWResult.Size = new System.Drawing.Size(80, 17);
            this.LabelHWResult.TabIndex = 7;
            this.LabelHWResult.Text = "Read Error";
            // 
            // LabelHWVer
            // 
            this.LabelHWVer.AutoSize = true;
            this.LabelHWVer.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelHWVer.Location = new System.Drawing.Point(622, 34);
            this.LabelHWVer.Name = "LabelHWVer";
            this.LabelHWVer.Size = new System.Drawing.Size(26, 18);
            this.LabelHWVer.TabIndex = 6;
            this.LabelHWVer.Text = "00";
            // 
            // LabelHW
            // 
            this.LabelHW.AutoSize = true;
            this.LabelHW.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelHW.Location = new System.Drawing.Point(501, 34);
            this.LabelHW.Name = "LabelHW";
            this.LabelHW.Size = new System.Drawing.Size(98, 17);
            this.LabelHW.TabIndex = 5;
            this.LabelHW.Text = "FPGA Version";
            // 
            // LabelSoftwareOptionResult
            // 
            this.LabelSoftwareOptionResult.AutoSize = true;
            this.LabelSoftwareOptionResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelSoftwareOptionResult.ForeColor = System.Drawing.Color.Red;
            this.LabelSoftwareOptionResult.Location = new System.Drawing.Point(789, 68);
            this.LabelSoftwareOptionResult.Name = "LabelSoftwareOptionResult";
            this.LabelSoftwareOptionResult.Size = new System.Drawing.Size(80, 17);
            this.LabelSoftwareOptionResult.TabIndex = 12;
            this.LabelSoftwareOptionResult.Text = "Read Error";
            // 
            // CheckOption096
            // 
            this.CheckOption096.AutoSize = true;
            this.CheckOption096.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption096.Location = new System.Drawing.Point(680, 68);
            this.CheckOption096.Name = "CheckOption096";
            this.CheckOption096.Size = new System.Drawing.Size(48, 20);
            this.CheckOption096.TabIndex = 10;
            this.CheckOption096.Text = "096";
            this.CheckOption096.UseVisualStyleBackColor = true;
            // 
            // CheckOption095
            // 
            this.CheckOption095.AutoSize = true;
            this.CheckOption095.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption095.Location = new System.Drawing.Point(625, 68);
            this.CheckOption095.Name = "CheckOption095";
            this.CheckOption095.Size = new System.Drawing.Size(48, 20);
            this.CheckOption095.TabIndex = 9;
            this.CheckOption095.Text = "095";
            this.CheckOption095.UseVisualStyleBackColor = true;
            // 
            // LabelSoftOpt
            // 
            this.LabelSoftOpt.AutoSize = true;
            this.LabelSoftOpt.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelSoftOpt.Location = new System.Drawing.Point(479, 67);
            this.LabelSoftOpt.Name = "LabelSoftOpt";
            this.LabelSoftOpt.Size = new System.Drawing.Size(120, 18);
            this.LabelSoftOpt.TabIndex = 8;
            this.LabelSoftOpt.Text = "Software Option";
            // 
            // LabelSerialNumberResult
            // 
            this.LabelSerialNumberResult.AutoSize = true;
            this.LabelSerialNumberResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelSerialNumberResult.ForeColor = System.Drawing.Color.Red;
            this.LabelSerialNumberResult.Location = new System.Drawing.Point(334, 68);
            this.LabelSerialNumberResult.Name = "LabelSerialNumberResult";
            this.LabelSerialNumberResult.Size = new System.Drawing.Size(80, 17);
            this.LabelSerialNumberResult.TabIndex = 4;
            this.LabelSerialNumberResult.Text = "Read Error";
            // 
            // LabelValModuleName
            // 
            this.LabelValModuleName.AutoSize = true;
            this.LabelValModuleName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelValModuleName.Location = new System.Drawing.Point(188, 38);
            this.LabelValModuleName.Name = "LabelValModuleName";
            this.LabelValModuleName.Size = new System.Drawing.Size(72, 17);
            this.LabelValModuleName.TabIndex = 1;
            this.LabelValModuleName.Text = "MP21XXA";
            // 
            // LabelModuleName
            // 
            this.LabelModuleName.AutoSize = true;
            this.LabelModuleName.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelModuleName.Location = new System.Drawing.Point(80, 37);
            this.LabelModuleName.Name = "LabelModuleName";
            this.LabelModuleName.Size = new System.Drawing.Size(102, 18);
            this.LabelModuleName.TabIndex = 0;
            this.LabelModuleName.Text = "Module name";
            // 
            // LabelSerialNumber
            // 
            this.LabelSerialNumber.AutoSize = true;
            this.LabelSerialNumber.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelSerialNumber.Location = new System.Drawing.Point(77, 67);
            this.LabelSerialNumber.Name = "LabelSerialNumber";
            this.LabelSerialNumber.Size = new System.Drawing.Size(105, 18);
            this.LabelSerialNumber.TabIndex = 2;
            this.LabelSerialNumber.Text = "Serial number";
            // 
            // GroupScope
            // 
            this.GroupScope.Controls.Add(this.CheckOption061);
            this.GroupScope.Controls.Add(this.CheckOption059);
            this.GroupScope.Controls.Add(this.CheckOption060);
            this.GroupScope.Controls.Add(this.LabelA26_2);
            this.GroupScope.Controls.Add(this.LabelA25_2);
            this.GroupScope.Controls.Add(this.CheckOption058);
            this.GroupScope.Controls.Add(this.LabelScopeOption);
            this.GroupScope.Controls.Add(this.CheckOption054);
            this.GroupScope.Controls.Add(this.LabelScopeMacAddressResult);
            this.GroupScope.Controls.Add(this.CheckOption024);
            this.GroupScope.Controls.Add(this.PanelScopeOption1);
            this.GroupScope.Controls.Add(this.TextBoxScopeMacAddress);
            this.GroupScope.Controls.Add(this.LabelScopeMacAddress);
            this.GroupScope.Controls.Add(this.GroupScopeVersion);
            this.GroupScope.Font = new System.Drawing.Font("Arial", 15.75F);
            this.GroupScope.Location = new System.Drawing.Point(15, 156);
            this.GroupScope.Name = "GroupScope";
            this.GroupScope.Size = new System.Drawing.Size(584, 424);
            this.GroupScope.TabIndex = 1;
            this.GroupScope.TabStop = false;
            this.GroupScope.Text = "A21(Scope)";
            // 
            // CheckOption061
            // 
            this.CheckOption061.AutoSize = true;
            this.CheckOption061.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption061.Location = new System.Drawing.Point(382, 190);
            this.CheckOption061.Name = "CheckOption061";
            this.CheckOption061.Size = new System.Drawing.Size(48, 20);
            this.CheckOption061.TabIndex = 10;
            this.CheckOption061.Text = "061";
            this.CheckOption061.UseVisualStyleBackColor = true;
            // 
            // CheckOption059
            // 
            this.CheckOption059.AutoSize = true;
            this.CheckOption059.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption059.Location = new System.Drawing.Point(260, 190);
            this.CheckOption059.Name = "CheckOption059";
            this.CheckOption059.Size = new System.Drawing.Size(48, 20);
            this.CheckOption059.TabIndex = 8;
            this.CheckOption059.Text = "059";
            this.CheckOption059.UseVisualStyleBackColor = true;
            // 
            // CheckOption060
            // 
            this.CheckOption060.AutoSize = true;
            this.CheckOption060.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption060.Location = new System.Drawing.Point(324, 190);
            this.CheckOption060.Name = "CheckOption060";
            this.CheckOption060.Size = new System.Drawing.Size(48, 20);
            this.CheckOption060.TabIndex = 9;
            this.CheckOption060.Text = "060";
            this.CheckOption060.UseVisualStyleBackColor = true;
            // 
            // LabelA26_2
            // 
            this.LabelA26_2.AutoSize = true;
            this.LabelA26_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelA26_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelA26_2.Location = new System.Drawing.Point(163, 215);
            this.LabelA26_2.Name = "LabelA26_2";
            this.LabelA26_2.Size = new System.Drawing.Size(34, 15);
            this.LabelA26_2.TabIndex = 10;
            this.LabelA26_2.Text = "[A26]";
            // 
            // LabelA25_2
            // 
            this.LabelA25_2.AutoSize = true;
            this.LabelA25_2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelA25_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelA25_2.Location = new System.Drawing.Point(163, 192);
            this.LabelA25_2.Name = "LabelA25_2";
            this.LabelA25_2.Size = new System.Drawing.Size(34, 15);
            this.LabelA25_2.TabIndex = 6;
            this.LabelA25_2.Text = "[A25]";
            // 
            // CheckOption058
            // 
            this.CheckOption058.AutoSize = true;
            this.CheckOption058.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption058.Location = new System.Drawing.Point(206, 213);
            this.CheckOption058.Name = "CheckOption058";
            this.CheckOption058.Size = new System.Drawing.Size(48, 20);
            this.CheckOption058.TabIndex = 11;
            this.CheckOption058.Text = "058";
            this.CheckOption058.UseVisualStyleBackColor = true;
            this.CheckOption058.CheckedChanged += new System.EventHandler(this.CheckOption058_CheckedChanged);
            // 
            // LabelScopeOption
            // 
            this.LabelScopeOption.AutoSize = true;
            this.LabelScopeOption.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelScopeOption.Location = new System.Drawing.Point(36, 85);
            this.LabelScopeOption.Name = "LabelScopeOption";
            this.LabelScopeOption.Size = new System.Drawing.Size(54, 18);
            this.LabelScopeOption.TabIndex = 3;
            this.LabelScopeOption.Text = "Option";
            // 
            // CheckOption054
            // 
            this.CheckOption054.AutoSize = true;
            this.CheckOption054.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption054.Location = new System.Drawing.Point(206, 190);
            this.CheckOption054.Name = "CheckOption054";
            this.CheckOption054.Size = new System.Drawing.Size(48, 20);
            this.CheckOption054.TabIndex = 7;
            this.CheckOption054.Text = "054";
            this.CheckOption054.UseVisualStyleBackColor = true;
            this.CheckOption054.CheckedChanged += new System.EventHandler(this.CheckOption054_CheckedChanged);
            // 
            // LabelScopeMacAddressResult
            // 
            this.LabelScopeMacAddressResult.AutoSize = true;
            this.LabelScopeMacAddressResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelScopeMacAddressResult.ForeColor = System.Drawing.Color.Red;
            this.LabelScopeMacAddressResult.Location = new System.Drawing.Point(389, 45);
            this.LabelScopeMacAddressResult.Name = "LabelScopeMacAddressResult";
            this.LabelScopeMacAddressResult.Size = new System.Drawing.Size(80, 17);
            this.LabelScopeMacAddressResult.TabIndex = 2;
            this.LabelScopeMacAddressResult.Text = "Read Error";
            // 
            // CheckOption024
            // 
            this.CheckOption024.AutoSize = true;
            this.CheckOption024.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption024.Location = new System.Drawing.Point(102, 190);
            this.CheckOption024.Name = "CheckOption024";
            this.CheckOption024.Size = new System.Drawing.Size(48, 20);
            this.CheckOption024.TabIndex = 5;
            this.CheckOption024.Text = "024";
            this.CheckOption024.UseVisualStyleBackColor = true;
            // 
            // PanelScopeOption1
            // 
            this.PanelScopeOption1.Controls.Add(this.RadioOption049);
            this.PanelScopeOption1.Controls.Add(this.RadioOption040);
            this.PanelScopeOption1.Controls.Add(this.RadioOption048);
            this.PanelScopeOption1.Controls.Add(this.RadioOption047);
            this.PanelScopeOption1.Controls.Add(this.RadioOption046);
            this.PanelScopeOption1.Controls.Add(this.RadioOption045);
            this.PanelScopeOption1.Controls.Add(this.RadioOption043);
            this.PanelScopeOption1.Controls.Add(this.RadioOption042);
            this.PanelScopeOption1.Controls.Add(this.RadioOption039);
            this.PanelScopeOption1.Controls.Add(this.RadioOption030);
            this.PanelScopeOption1.Controls.Add(this.RadioOption029);
            this.PanelScopeOption1.Controls.Add(this.RadioOption020);
            this.PanelScopeOption1.Controls.Add(this.RadioOption038);
            this.PanelScopeOption1.Controls.Add(this.RadioOption037);
            this.PanelScopeOption1.Controls.Add(this.RadioOption028);
            this.PanelScopeOption1.Controls.Add(this.RadioOption027);
            this.PanelScopeOption1.Controls.Add(this.RadioOption036);
            this.PanelScopeOption1.Controls.Add(this.RadioOption035);
            this.PanelScopeOption1.Controls.Add(this.RadioOption033);
            this.PanelScopeOption1.Controls.Add(this.RadioOption032);
            this.PanelScopeOption1.Controls.Add(this.RadioOptionNoneScope1);
            this.PanelScopeOption1.Controls.Add(this.RadioOption026);
            this.PanelScopeOption1.Controls.Add(this.RadioOption025);
            this.PanelScopeOption1.Controls.Add(this.RadioOption023);
            this.PanelScopeOption1.Controls.Add(this.RadioOption022);
            this.PanelScopeOption1.Controls.Add(this.RadioOption021);
            this.PanelScopeOption1.Location = new System.Drawing.Point(93, 73);
            this.PanelScopeOption1.Name = "PanelScopeOption1";
            this.PanelScopeOption1.Size = new System.Drawing.Size(485, 110);
            this.PanelScopeOption1.TabIndex = 4;
            // 
            // RadioOption049
            // 
            this.RadioOption049.AutoSize = true;
            this.RadioOption049.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption049.Location = new System.Drawing.Point(426, 60);
            this.RadioOption049.Name = "RadioOption049";
            this.RadioOption049.Size = new System.Drawing.Size(47, 20);
            this.RadioOption049.TabIndex = 24;
            this.RadioOption049.TabStop = true;
            this.RadioOption049.Text = "049";
            this.RadioOption049.UseVisualStyleBackColor = true;
            this.RadioOption049.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption040
            // 
            this.RadioOption040.AutoSize = true;
            this.RadioOption040.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption040.Location = new System.Drawing.Point(9, 60);
            this.RadioOption040.Name = "RadioOption040";
            this.RadioOption040.Size = new System.Drawing.Size(47, 20);
            this.RadioOption040.TabIndex = 17;
            this.RadioOption040.TabStop = true;
            this.RadioOption040.Text = "040";
            this.RadioOption040.UseVisualStyleBackColor = true;
            this.RadioOption040.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption048
            // 
            this.RadioOption048.AutoSize = true;
            this.RadioOption048.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption048.Location = new System.Drawing.Point(374, 60);
            this.RadioOption048.Name = "RadioOption048";
            this.RadioOption048.Size = new System.Drawing.Size(47, 20);
            this.RadioOption048.TabIndex = 23;
            this.RadioOption048.TabStop = true;
            this.RadioOption048.Text = "048";
            this.RadioOption048.UseVisualStyleBackColor = true;
            // 
            // RadioOption047
            // 
            this.RadioOption047.AutoSize = true;
            this.RadioOption047.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption047.Location = new System.Drawing.Point(322, 60);
            this.RadioOption047.Name = "RadioOption047";
            this.RadioOption047.Size = new System.Drawing.Size(47, 20);
            this.RadioOption047.TabIndex = 22;
            this.RadioOption047.TabStop = true;
            this.RadioOption047.Text = "047";
            this.RadioOption047.UseVisualStyleBackColor = true;
            this.RadioOption047.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption046
            // 
            this.RadioOption046.AutoSize = true;
            this.RadioOption046.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption046.Location = new System.Drawing.Point(270, 60);
            this.RadioOption046.Name = "RadioOption046";
            this.RadioOption046.Size = new System.Drawing.Size(47, 20);
            this.RadioOption046.TabIndex = 21;
            this.RadioOption046.TabStop = true;
            this.RadioOption046.Text = "046";
            this.RadioOption046.UseVisualStyleBackColor = true;
            // 
            // RadioOption045
            // 
            this.RadioOption045.AutoSize = true;
            this.RadioOption045.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption045.Location = new System.Drawing.Point(218, 60);
            this.RadioOption045.Name = "RadioOption045";
            this.RadioOption045.Size = new System.Drawing.Size(47, 20);
            this.RadioOption045.TabIndex = 20;
            this.RadioOption045.TabStop = true;
            this.RadioOption045.Text = "045";
            this.RadioOption045.UseVisualStyleBackColor = true;
            this.RadioOption045.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption043
            // 
            this.RadioOption043.AutoSize = true;
            this.RadioOption043.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption043.Location = new System.Drawing.Point(166, 60);
            this.RadioOption043.Name = "RadioOption043";
            this.RadioOption043.Size = new System.Drawing.Size(47, 20);
            this.RadioOption043.TabIndex = 19;
            this.RadioOption043.TabStop = true;
            this.RadioOption043.Text = "043";
            this.RadioOption043.UseVisualStyleBackColor = true;
            this.RadioOption043.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption042
            // 
            this.RadioOption042.AutoSize = true;
            this.RadioOption042.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption042.Location = new System.Drawing.Point(114, 60);
            this.RadioOption042.Name = "RadioOption042";
            this.RadioOption042.Size = new System.Drawing.Size(47, 20);
            this.RadioOption042.TabIndex = 18;
            this.RadioOption042.TabStop = true;
            this.RadioOption042.Text = "042";
            this.RadioOption042.UseVisualStyleBackColor = true;
            this.RadioOption042.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption039
            // 
            this.RadioOption039.AutoSize = true;
            this.RadioOption039.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption039.Location = new System.Drawing.Point(426, 36);
            this.RadioOption039.Name = "RadioOption039";
            this.RadioOption039.Size = new System.Drawing.Size(47, 20);
            this.RadioOption039.TabIndex = 16;
            this.RadioOption039.TabStop = true;
            this.RadioOption039.Text = "039";
            this.RadioOption039.UseVisualStyleBackColor = true;
            this.RadioOption039.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption030
            // 
            this.RadioOption030.AutoSize = true;
            this.RadioOption030.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption030.Location = new System.Drawing.Point(9, 36);
            this.RadioOption030.Name = "RadioOption030";
            this.RadioOption030.Size = new System.Drawing.Size(47, 20);
            this.RadioOption030.TabIndex = 9;
            this.RadioOption030.TabStop = true;
            this.RadioOption030.Text = "030";
            this.RadioOption030.UseVisualStyleBackColor = true;
            this.RadioOption030.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption029
            // 
            this.RadioOption029.AutoSize = true;
            this.RadioOption029.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption029.Location = new System.Drawing.Point(426, 12);
            this.RadioOption029.Name = "RadioOption029";
            this.RadioOption029.Size = new System.Drawing.Size(47, 20);
            this.RadioOption029.TabIndex = 8;
            this.RadioOption029.TabStop = true;
            this.RadioOption029.Text = "029";
            this.RadioOption029.UseVisualStyleBackColor = true;
            this.RadioOption029.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption020
            // 
            this.RadioOption020.AutoSize = true;
            this.RadioOption020.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption020.Location = new System.Drawing.Point(9, 12);
            this.RadioOption020.Name = "RadioOption020";
            this.RadioOption020.Size = new System.Drawing.Size(47, 20);
            this.RadioOption020.TabIndex = 0;
            this.RadioOption020.TabStop = true;
            this.RadioOption020.Text = "020";
            this.RadioOption020.UseVisualStyleBackColor = true;
            this.RadioOption020.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption038
            // 
            this.RadioOption038.AutoSize = true;
            this.RadioOption038.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption038.Location = new System.Drawing.Point(374, 36);
            this.RadioOption038.Name = "RadioOption038";
            this.RadioOption038.Size = new System.Drawing.Size(47, 20);
            this.RadioOption038.TabIndex = 15;
            this.RadioOption038.TabStop = true;
            this.RadioOption038.Text = "038";
            this.RadioOption038.UseVisualStyleBackColor = true;
            // 
            // RadioOption037
            // 
            this.RadioOption037.AutoSize = true;
            this.RadioOption037.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption037.Location = new System.Drawing.Point(322, 36);
            this.RadioOption037.Name = "RadioOption037";
            this.RadioOption037.Size = new System.Drawing.Size(47, 20);
            this.RadioOption037.TabIndex = 14;
            this.RadioOption037.TabStop = true;
            this.RadioOption037.Text = "037";
            this.RadioOption037.UseVisualStyleBackColor = true;
            this.RadioOption037.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption028
            // 
            this.RadioOption028.AutoSize = true;
            this.RadioOption028.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption028.Location = new System.Drawing.Point(374, 12);
            this.RadioOption028.Name = "RadioOption028";
            this.RadioOption028.Size = new System.Drawing.Size(47, 20);
            this.RadioOption028.TabIndex = 7;
            this.RadioOption028.TabStop = true;
            this.RadioOption028.Text = "028";
            this.RadioOption028.UseVisualStyleBackColor = true;
            // 
            // RadioOption027
            // 
            this.RadioOption027.AutoSize = true;
            this.RadioOption027.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption027.Location = new System.Drawing.Point(322, 12);
            this.RadioOption027.Name = "RadioOption027";
            this.RadioOption027.Size = new System.Drawing.Size(47, 20);
            this.RadioOption027.TabIndex = 6;
            this.RadioOption027.TabStop = true;
            this.RadioOption027.Text = "027";
            this.RadioOption027.UseVisualStyleBackColor = true;
            this.RadioOption027.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption036
            // 
            this.RadioOption036.AutoSize = true;
            this.RadioOption036.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption036.Location = new System.Drawing.Point(270, 36);
            this.RadioOption036.Name = "RadioOption036";
            this.RadioOption036.Size = new System.Drawing.Size(47, 20);
            this.RadioOption036.TabIndex = 13;
            this.RadioOption036.TabStop = true;
            this.RadioOption036.Text = "036";
            this.RadioOption036.UseVisualStyleBackColor = true;
            // 
            // RadioOption035
            // 
            this.RadioOption035.AutoSize = true;
            this.RadioOption035.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption035.Location = new System.Drawing.Point(218, 36);
            this.RadioOption035.Name = "RadioOption035";
            this.RadioOption035.Size = new System.Drawing.Size(47, 20);
            this.RadioOption035.TabIndex = 12;
            this.RadioOption035.TabStop = true;
            this.RadioOption035.Text = "035";
            this.RadioOption035.UseVisualStyleBackColor = true;
            this.RadioOption035.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption033
            // 
            this.RadioOption033.AutoSize = true;
            this.RadioOption033.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption033.Location = new System.Drawing.Point(166, 36);
            this.RadioOption033.Name = "RadioOption033";
            this.RadioOption033.Size = new System.Drawing.Size(47, 20);
            this.RadioOption033.TabIndex = 11;
            this.RadioOption033.TabStop = true;
            this.RadioOption033.Text = "033";
            this.RadioOption033.UseVisualStyleBackColor = true;
            this.RadioOption033.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption032
            // 
            this.RadioOption032.AutoSize = true;
            this.RadioOption032.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption032.Location = new System.Drawing.Point(114, 36);
            this.RadioOption032.Name = "RadioOption032";
            this.RadioOption032.Size = new System.Drawing.Size(47, 20);
            this.RadioOption032.TabIndex = 10;
            this.RadioOption032.TabStop = true;
            this.RadioOption032.Text = "032";
            this.RadioOption032.UseVisualStyleBackColor = true;
            this.RadioOption032.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOptionNoneScope1
            // 
            this.RadioOptionNoneScope1.AutoSize = true;
            this.RadioOptionNoneScope1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOptionNoneScope1.Location = new System.Drawing.Point(9, 84);
            this.RadioOptionNoneScope1.Name = "RadioOptionNoneScope1";
            this.RadioOptionNoneScope1.Size = new System.Drawing.Size(30, 20);
            this.RadioOptionNoneScope1.TabIndex = 25;
            this.RadioOptionNoneScope1.TabStop = true;
            this.RadioOptionNoneScope1.Text = "-";
            this.RadioOptionNoneScope1.UseVisualStyleBackColor = true;
            this.RadioOptionNoneScope1.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption026
            // 
            this.RadioOption026.AutoSize = true;
            this.RadioOption026.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption026.Location = new System.Drawing.Point(270, 12);
            this.RadioOption026.Name = "RadioOption026";
            this.RadioOption026.Size = new System.Drawing.Size(47, 20);
            this.RadioOption026.TabIndex = 5;
            this.RadioOption026.TabStop = true;
            this.RadioOption026.Text = "026";
            this.RadioOption026.UseVisualStyleBackColor = true;
            // 
            // RadioOption025
            // 
            this.RadioOption025.AutoSize = true;
            this.RadioOption025.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption025.Location = new System.Drawing.Point(218, 12);
            this.RadioOption025.Name = "RadioOption025";
            this.RadioOption025.Size = new System.Drawing.Size(47, 20);
            this.RadioOption025.TabIndex = 4;
            this.RadioOption025.TabStop = true;
            this.RadioOption025.Text = "025";
            this.RadioOption025.UseVisualStyleBackColor = true;
            this.RadioOption025.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption023
            // 
            this.RadioOption023.AutoSize = true;
            this.RadioOption023.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption023.Location = new System.Drawing.Point(166, 12);
            this.RadioOption023.Name = "RadioOption023";
            this.RadioOption023.Size = new System.Drawing.Size(47, 20);
            this.RadioOption023.TabIndex = 3;
            this.RadioOption023.TabStop = true;
            this.RadioOption023.Text = "023";
            this.RadioOption023.UseVisualStyleBackColor = true;
            this.RadioOption023.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption022
            // 
            this.RadioOption022.AutoSize = true;
            this.RadioOption022.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption022.Location = new System.Drawing.Point(114, 12);
            this.RadioOption022.Name = "RadioOption022";
            this.RadioOption022.Size = new System.Drawing.Size(47, 20);
            this.RadioOption022.TabIndex = 2;
            this.RadioOption022.TabStop = true;
            this.RadioOption022.Text = "022";
            this.RadioOption022.UseVisualStyleBackColor = true;
            this.RadioOption022.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope1_CheckedChanged);
            // 
            // RadioOption021
            // 
            this.RadioOption021.AutoSize = true;
            this.RadioOption021.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption021.Location = new System.Drawing.Point(62, 12);
            this.RadioOption021.Name = "RadioOption021";
            this.RadioOption021.Size = new System.Drawing.Size(47, 20);
            this.RadioOption021.TabIndex = 1;
            this.RadioOption021.TabStop = true;
            this.RadioOption021.Text = "021";
            this.RadioOption021.UseVisualStyleBackColor = true;
            // 
            // TextBoxScopeMacAddress
            // 
            this.TextBoxScopeMacAddress.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxScopeMacAddress.Location = new System.Drawing.Point(188, 42);
            this.TextBoxScopeMacAddress.MaxLength = 12;
            this.TextBoxScopeMacAddress.Name = "TextBoxScopeMacAddress";
            this.TextBoxScopeMacAddress.Size = new System.Drawing.Size(195, 25);
            this.TextBoxScopeMacAddress.TabIndex = 1;
            this.TextBoxScopeMacAddress.Text = "000000000000";
            this.TextBoxScopeMacAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxScopeMacAddress_KeyPress);
            // 
            // LabelScopeMacAddress
            // 
            this.LabelScopeMacAddress.AutoSize = true;
            this.LabelScopeMacAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelScopeMacAddress.Location = new System.Drawing.Point(6, 44);
            this.LabelScopeMacAddress.Name = "LabelScopeMacAddress";
            this.LabelScopeMacAddress.Size = new System.Drawing.Size(176, 18);
            this.LabelScopeMacAddress.TabIndex = 0;
            this.LabelScopeMacAddress.Text = "Firmware MAC Address";
            // 
            // GroupScopeVersion
            // 
            this.GroupScopeVersion.Controls.Add(this.TextBoxValA25);
            this.GroupScopeVersion.Controls.Add(this.LabelA25Result);
            this.GroupScopeVersion.Controls.Add(this.LabelA25);
            this.GroupScopeVersion.Controls.Add(this.LabelA21Result);
            this.GroupScopeVersion.Controls.Add(this.LabelA24Result);
            this.GroupScopeVersion.Controls.Add(this.LabelA23_1Result);
            this.GroupScopeVersion.Controls.Add(this.LabelA23_2Result);
            this.GroupScopeVersion.Controls.Add(this.LabelA22_1Result);
            this.GroupScopeVersion.Controls.Add(this.LabelA22_2Resut);
            this.GroupScopeVersion.Controls.Add(this.TextBoxValA22_2);
            this.GroupScopeVersion.Controls.Add(this.TextBoxValA22_1);
            this.GroupScopeVersion.Controls.Add(this.TextBoxValA23_2);
            this.GroupScopeVersion.Controls.Add(this.TextBoxValA23_1);
            this.GroupScopeVersion.Controls.Add(this.LabelValA24);
            this.GroupScopeVersion.Controls.Add(this.LabelValA21);
            this.GroupScopeVersion.Controls.Add(this.LabelA22_2);
            this.GroupScopeVersion.Controls.Add(this.LabelA22_1);
            this.GroupScopeVersion.Controls.Add(this.LabelA23_2);
            this.GroupScopeVersion.Controls.Add(this.LabelA23_1);
            this.GroupScopeVersion.Controls.Add(this.LabelA24);
            this.GroupScopeVersion.Controls.Add(this.LabelA21);
            this.GroupScopeVersion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupScopeVersion.Location = new System.Drawing.Point(14, 236);
            this.GroupScopeVersion.Name = "GroupScopeVersion";
            this.GroupScopeVersion.Size = new System.Drawing.Size(448, 178);
            this.GroupScopeVersion.TabIndex = 12;
            this.GroupScopeVersion.TabStop = false;
            this.GroupScopeVersion.Text = "Version";
            // 
            // TextBoxValA25
            // 
            this.TextBoxValA25.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA25.Location = new System.Drawing.Point(310, 22);
            this.TextBoxValA25.MaxLength = 2;
            this.TextBoxValA25.Name = "TextBoxValA25";
            this.TextBoxValA25.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA25.TabIndex = 19;
            this.TextBoxValA25.Text = "00";
            this.TextBoxValA25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA25_KeyPress);
            // 
            // LabelA25Result
            // 
            this.LabelA25Result.AutoSize = true;
            this.LabelA25Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA25Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA25Result.Location = new System.Drawing.Point(346, 25);
            this.LabelA25Result.Name = "LabelA25Result";
            this.LabelA25Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA25Result.TabIndex = 20;
            this.LabelA25Result.Text = "Read Error";
            // 
            // LabelA25
            // 
            this.LabelA25.AutoSize = true;
            this.LabelA25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelA25.Location = new System.Drawing.Point(234, 25);
            this.LabelA25.Name = "LabelA25";
            this.LabelA25.Size = new System.Drawing.Size(58, 16);
            this.LabelA25.TabIndex = 18;
            this.LabelA25.Text = "A25/A26";
            // 
            // LabelA21Result
            // 
            this.LabelA21Result.AutoSize = true;
            this.LabelA21Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA21Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA21Result.Location = new System.Drawing.Point(124, 25);
            this.LabelA21Result.Name = "LabelA21Result";
            this.LabelA21Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA21Result.TabIndex = 2;
            this.LabelA21Result.Text = "Read Error";
            // 
            // LabelA24Result
            // 
            this.LabelA24Result.AutoSize = true;
            this.LabelA24Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA24Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA24Result.Location = new System.Drawing.Point(124, 41);
            this.LabelA24Result.Name = "LabelA24Result";
            this.LabelA24Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA24Result.TabIndex = 5;
            this.LabelA24Result.Text = "Read Error";
            // 
            // LabelA23_1Result
            // 
            this.LabelA23_1Result.AutoSize = true;
            this.LabelA23_1Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA23_1Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA23_1Result.Location = new System.Drawing.Point(124, 64);
            this.LabelA23_1Result.Name = "LabelA23_1Result";
            this.LabelA23_1Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA23_1Result.TabIndex = 8;
            this.LabelA23_1Result.Text = "Read Error";
            // 
            // LabelA23_2Result
            // 
            this.LabelA23_2Result.AutoSize = true;
            this.LabelA23_2Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA23_2Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA23_2Result.Location = new System.Drawing.Point(124, 92);
            this.LabelA23_2Result.Name = "LabelA23_2Result";
            this.LabelA23_2Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA23_2Result.TabIndex = 11;
            this.LabelA23_2Result.Text = "Read Error";
            // 
            // LabelA22_1Result
            // 
            this.LabelA22_1Result.AutoSize = true;
            this.LabelA22_1Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA22_1Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA22_1Result.Location = new System.Drawing.Point(124, 123);
            this.LabelA22_1Result.Name = "LabelA22_1Result";
            this.LabelA22_1Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA22_1Result.TabIndex = 14;
            this.LabelA22_1Result.Text = "Read Error";
            // 
            // LabelA22_2Resut
            // 
            this.LabelA22_2Resut.AutoSize = true;
            this.LabelA22_2Resut.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA22_2Resut.ForeColor = System.Drawing.Color.Red;
            this.LabelA22_2Resut.Location = new System.Drawing.Point(124, 148);
            this.LabelA22_2Resut.Name = "LabelA22_2Resut";
            this.LabelA22_2Resut.Size = new System.Drawing.Size(70, 16);
            this.LabelA22_2Resut.TabIndex = 17;
            this.LabelA22_2Resut.Text = "Read Error";
            // 
            // TextBoxValA22_2
            // 
            this.TextBoxValA22_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA22_2.Location = new System.Drawing.Point(88, 145);
            this.TextBoxValA22_2.MaxLength = 2;
            this.TextBoxValA22_2.Name = "TextBoxValA22_2";
            this.TextBoxValA22_2.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA22_2.TabIndex = 16;
            this.TextBoxValA22_2.Text = "00";
            this.TextBoxValA22_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA22_2_KeyPress);
            // 
            // TextBoxValA22_1
            // 
            this.TextBoxValA22_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA22_1.Location = new System.Drawing.Point(88, 117);
            this.TextBoxValA22_1.MaxLength = 2;
            this.TextBoxValA22_1.Name = "TextBoxValA22_1";
            this.TextBoxValA22_1.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA22_1.TabIndex = 13;
            this.TextBoxValA22_1.Text = "00";
            this.TextBoxValA22_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA22_1_KeyPress);
            // 
            // TextBoxValA23_2
            // 
            this.TextBoxValA23_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA23_2.Location = new System.Drawing.Point(88, 89);
            this.TextBoxValA23_2.MaxLength = 2;
            this.TextBoxValA23_2.Name = "TextBoxValA23_2";
            this.TextBoxValA23_2.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA23_2.TabIndex = 10;
            this.TextBoxValA23_2.Text = "00";
            this.TextBoxValA23_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA23_2_KeyPress);
            // 
            // TextBoxValA23_1
            // 
            this.TextBoxValA23_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA23_1.Location = new System.Drawing.Point(88, 61);
            this.TextBoxValA23_1.MaxLength = 2;
            this.TextBoxValA23_1.Name = "TextBoxValA23_1";
            this.TextBoxValA23_1.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA23_1.TabIndex = 7;
            this.TextBoxValA23_1.Text = "00";
            this.TextBoxValA23_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA23_1_KeyPress);
            // 
            // LabelValA24
            // 
            this.LabelValA24.AutoSize = true;
            this.LabelValA24.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelValA24.Location = new System.Drawing.Point(88, 41);
            this.LabelValA24.Name = "LabelValA24";
            this.LabelValA24.Size = new System.Drawing.Size(22, 16);
            this.LabelValA24.TabIndex = 4;
            this.LabelValA24.Text = "00";
            // 
            // LabelValA21
            // 
            this.LabelValA21.AutoSize = true;
            this.LabelValA21.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelValA21.Location = new System.Drawing.Point(88, 25);
            this.LabelValA21.Name = "LabelValA21";
            this.LabelValA21.Size = new System.Drawing.Size(22, 16);
            this.LabelValA21.TabIndex = 1;
            this.LabelValA21.Text = "00";
            // 
            // LabelA22_2
            // 
            this.LabelA22_2.AutoSize = true;
            this.LabelA22_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA22_2.Location = new System.Drawing.Point(22, 148);
            this.LabelA22_2.Name = "LabelA22_2";
            this.LabelA22_2.Size = new System.Drawing.Size(45, 16);
            this.LabelA22_2.TabIndex = 15;
            this.LabelA22_2.Text = "A22#2";
            // 
            // LabelA22_1
            // 
            this.LabelA22_1.AutoSize = true;
            this.LabelA22_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA22_1.Location = new System.Drawing.Point(22, 120);
            this.LabelA22_1.Name = "LabelA22_1";
            this.LabelA22_1.Size = new System.Drawing.Size(45, 16);
            this.LabelA22_1.TabIndex = 12;
            this.LabelA22_1.Text = "A22#1";
            // 
            // LabelA23_2
            // 
            this.LabelA23_2.AutoSize = true;
            this.LabelA23_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA23_2.Location = new System.Drawing.Point(22, 92);
            this.LabelA23_2.Name = "LabelA23_2";
            this.LabelA23_2.Size = new System.Drawing.Size(45, 16);
            this.LabelA23_2.TabIndex = 9;
            this.LabelA23_2.Text = "A23#2";
            // 
            // LabelA23_1
            // 
            this.LabelA23_1.AutoSize = true;
            this.LabelA23_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA23_1.Location = new System.Drawing.Point(22, 64);
            this.LabelA23_1.Name = "LabelA23_1";
            this.LabelA23_1.Size = new System.Drawing.Size(45, 16);
            this.LabelA23_1.TabIndex = 6;
            this.LabelA23_1.Text = "A23#1";
            // 
            // LabelA24
            // 
            this.LabelA24.AutoSize = true;
            this.LabelA24.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA24.Location = new System.Drawing.Point(36, 41);
            this.LabelA24.Name = "LabelA24";
            this.LabelA24.Size = new System.Drawing.Size(31, 16);
            this.LabelA24.TabIndex = 3;
            this.LabelA24.Text = "A24";
            // 
            // LabelA21
            // 
            this.LabelA21.AutoSize = true;
            this.LabelA21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelA21.Location = new System.Drawing.Point(36, 25);
            this.LabelA21.Name = "LabelA21";
            this.LabelA21.Size = new System.Drawing.Size(31, 16);
            this.LabelA21.TabIndex = 0;
            this.LabelA21.Text = "A21";
            // 
            // GroupBERT
            // 
            this.GroupBERT.Controls.Add(this.LabelBERTOption);
            this.GroupBERT.Controls.Add(this.LabelBERTMacAddressResult);
            this.GroupBERT.Controls.Add(this.GroupBERTVersion);
            this.GroupBERT.Controls.Add(this.CheckOption093);
            this.GroupBERT.Controls.Add(this.TextBoxBERTMacAddress);
            this.GroupBERT.Controls.Add(this.PanelBERTOption);
            this.GroupBERT.Controls.Add(this.LabelBERTMacAddress);
            this.GroupBERT.Font = new System.Drawing.Font("Arial", 15.75F);
            this.GroupBERT.Location = new System.Drawing.Point(614, 156);
            this.GroupBERT.Name = "GroupBERT";
            this.GroupBERT.Size = new System.Drawing.Size(485, 280);
            this.GroupBERT.TabIndex = 2;
            this.GroupBERT.TabStop = false;
            this.GroupBERT.Text = "A11(BERT)";
            // 
            // LabelBERTOption
            // 
            this.LabelBERTOption.AutoSize = true;
            this.LabelBERTOption.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelBERTOption.Location = new System.Drawing.Point(36, 85);
            this.LabelBERTOption.Name = "LabelBERTOption";
            this.LabelBERTOption.Size = new System.Drawing.Size(54, 18);
            this.LabelBERTOption.TabIndex = 3;
            this.LabelBERTOption.Text = "Option";
            // 
            // LabelBERTMacAddressResult
            // 
            this.LabelBERTMacAddressResult.AutoSize = true;
            this.LabelBERTMacAddressResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelBERTMacAddressResult.ForeColor = System.Drawing.Color.Red;
            this.LabelBERTMacAddressResult.Location = new System.Drawing.Point(389, 45);
            this.LabelBERTMacAddressResult.Name = "LabelBERTMacAddressResult";
            this.LabelBERTMacAddressResult.Size = new System.Drawing.Size(80, 17);
            this.LabelBERTMacAddressResult.TabIndex = 2;
            this.LabelBERTMacAddressResult.Text = "Read Error";
            // 
            // GroupBERTVersion
            // 
            this.GroupBERTVersion.Controls.Add(this.LabelA11Result);
            this.GroupBERTVersion.Controls.Add(this.LabelA12_1Result);
            this.GroupBERTVersion.Controls.Add(this.LabelA12_2Result);
            this.GroupBERTVersion.Controls.Add(this.TextBoxValA12_2);
            this.GroupBERTVersion.Controls.Add(this.TextBoxValA12_1);
            this.GroupBERTVersion.Controls.Add(this.LabelValA11);
            this.GroupBERTVersion.Controls.Add(this.LabelA12_2);
            this.GroupBERTVersion.Controls.Add(this.LabelA12_1);
            this.GroupBERTVersion.Controls.Add(this.LabelA11);
            this.GroupBERTVersion.Font = new System.Drawing.Font("Arial", 12F);
            this.GroupBERTVersion.Location = new System.Drawing.Point(12, 143);
            this.GroupBERTVersion.Name = "GroupBERTVersion";
            this.GroupBERTVersion.Size = new System.Drawing.Size(371, 131);
            this.GroupBERTVersion.TabIndex = 6;
            this.GroupBERTVersion.TabStop = false;
            this.GroupBERTVersion.Text = "Version";
            // 
            // LabelA11Result
            // 
            this.LabelA11Result.AutoSize = true;
            this.LabelA11Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA11Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA11Result.Location = new System.Drawing.Point(133, 33);
            this.LabelA11Result.Name = "LabelA11Result";
            this.LabelA11Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA11Result.TabIndex = 2;
            this.LabelA11Result.Text = "Read Error";
            // 
            // LabelA12_1Result
            // 
            this.LabelA12_1Result.AutoSize = true;
            this.LabelA12_1Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA12_1Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA12_1Result.Location = new System.Drawing.Point(133, 58);
            this.LabelA12_1Result.Name = "LabelA12_1Result";
            this.LabelA12_1Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA12_1Result.TabIndex = 5;
            this.LabelA12_1Result.Text = "Read Error";
            // 
            // LabelA12_2Result
            // 
            this.LabelA12_2Result.AutoSize = true;
            this.LabelA12_2Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA12_2Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA12_2Result.Location = new System.Drawing.Point(133, 85);
            this.LabelA12_2Result.Name = "LabelA12_2Result";
            this.LabelA12_2Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA12_2Result.TabIndex = 8;
            this.LabelA12_2Result.Text = "Read Error";
            // 
            // TextBoxValA12_2
            // 
            this.TextBoxValA12_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA12_2.Location = new System.Drawing.Point(97, 82);
            this.TextBoxValA12_2.MaxLength = 2;
            this.TextBoxValA12_2.Name = "TextBoxValA12_2";
            this.TextBoxValA12_2.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA12_2.TabIndex = 7;
            this.TextBoxValA12_2.Text = "00";
            this.TextBoxValA12_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA12_2_KeyPress);
            // 
            // TextBoxValA12_1
            // 
            this.TextBoxValA12_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA12_1.Location = new System.Drawing.Point(97, 55);
            this.TextBoxValA12_1.MaxLength = 2;
            this.TextBoxValA12_1.Name = "TextBoxValA12_1";
            this.TextBoxValA12_1.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA12_1.TabIndex = 4;
            this.TextBoxValA12_1.Text = "00";
            this.TextBoxValA12_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA12_1_KeyPress);
            // 
            // LabelValA11
            // 
            this.LabelValA11.AutoSize = true;
            this.LabelValA11.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelValA11.Location = new System.Drawing.Point(97, 33);
            this.LabelValA11.Name = "LabelValA11";
            this.LabelValA11.Size = new System.Drawing.Size(22, 16);
            this.LabelValA11.TabIndex = 1;
            this.LabelValA11.Text = "00";
            // 
            // LabelA12_2
            // 
            this.LabelA12_2.AutoSize = true;
            this.LabelA12_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA12_2.Location = new System.Drawing.Point(14, 85);
            this.LabelA12_2.Name = "LabelA12_2";
            this.LabelA12_2.Size = new System.Drawing.Size(65, 16);
            this.LabelA12_2.TabIndex = 6;
            this.LabelA12_2.Text = "A12Ch3/4";
            // 
            // LabelA12_1
            // 
            this.LabelA12_1.AutoSize = true;
            this.LabelA12_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA12_1.Location = new System.Drawing.Point(14, 60);
            this.LabelA12_1.Name = "LabelA12_1";
            this.LabelA12_1.Size = new System.Drawing.Size(65, 16);
            this.LabelA12_1.TabIndex = 3;
            this.LabelA12_1.Text = "A12Ch1/2";
            // 
            // LabelA11
            // 
            this.LabelA11.AutoSize = true;
            this.LabelA11.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA11.Location = new System.Drawing.Point(49, 33);
            this.LabelA11.Name = "LabelA11";
            this.LabelA11.Size = new System.Drawing.Size(30, 16);
            this.LabelA11.TabIndex = 0;
            this.LabelA11.Text = "A11";
            // 
            // CheckOption093
            // 
            this.CheckOption093.AutoSize = true;
            this.CheckOption093.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption093.Location = new System.Drawing.Point(109, 121);
            this.CheckOption093.Name = "CheckOption093";
            this.CheckOption093.Size = new System.Drawing.Size(48, 20);
            this.CheckOption093.TabIndex = 5;
            this.CheckOption093.Text = "093";
            this.CheckOption093.UseVisualStyleBackColor = true;
            // 
            // TextBoxBERTMacAddress
            // 
            this.TextBoxBERTMacAddress.Font = new System.Drawing.Font("Arial", 11.25F);
            this.TextBoxBERTMacAddress.Location = new System.Drawing.Point(188, 42);
            this.TextBoxBERTMacAddress.MaxLength = 12;
            this.TextBoxBERTMacAddress.Name = "TextBoxBERTMacAddress";
            this.TextBoxBERTMacAddress.Size = new System.Drawing.Size(195, 25);
            this.TextBoxBERTMacAddress.TabIndex = 1;
            this.TextBoxBERTMacAddress.Text = "000000000000";
            this.TextBoxBERTMacAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxBERTMacAddress_KeyPress);
            // 
            // PanelBERTOption
            // 
            this.PanelBERTOption.Controls.Add(this.RadioOptionNoneBERT1);
            this.PanelBERTOption.Controls.Add(this.RadioOption014);
            this.PanelBERTOption.Controls.Add(this.RadioOption012);
            this.PanelBERTOption.Controls.Add(this.RadioOption011);
            this.PanelBERTOption.Location = new System.Drawing.Point(93, 73);
            this.PanelBERTOption.Name = "PanelBERTOption";
            this.PanelBERTOption.Size = new System.Drawing.Size(291, 42);
            this.PanelBERTOption.TabIndex = 4;
            // 
            // RadioOptionNoneBERT1
            // 
            this.RadioOptionNoneBERT1.AutoSize = true;
            this.RadioOptionNoneBERT1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOptionNoneBERT1.Location = new System.Drawing.Point(173, 12);
            this.RadioOptionNoneBERT1.Name = "RadioOptionNoneBERT1";
            this.RadioOptionNoneBERT1.Size = new System.Drawing.Size(30, 20);
            this.RadioOptionNoneBERT1.TabIndex = 3;
            this.RadioOptionNoneBERT1.TabStop = true;
            this.RadioOptionNoneBERT1.Text = "-";
            this.RadioOptionNoneBERT1.UseVisualStyleBackColor = true;
            this.RadioOptionNoneBERT1.CheckedChanged += new System.EventHandler(this.RadioOptionNoneBERT1_CheckedChanged);
            // 
            // RadioOption014
            // 
            this.RadioOption014.AutoSize = true;
            this.RadioOption014.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption014.Location = new System.Drawing.Point(120, 12);
            this.RadioOption014.Name = "RadioOption014";
            this.RadioOption014.Size = new System.Drawing.Size(47, 20);
            this.RadioOption014.TabIndex = 2;
            this.RadioOption014.TabStop = true;
            this.RadioOption014.Text = "014";
            this.RadioOption014.UseVisualStyleBackColor = true;
            // 
            // RadioOption012
            // 
            this.RadioOption012.AutoSize = true;
            this.RadioOption012.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption012.Location = new System.Drawing.Point(67, 12);
            this.RadioOption012.Name = "RadioOption012";
            this.RadioOption012.Size = new System.Drawing.Size(47, 20);
            this.RadioOption012.TabIndex = 1;
            this.RadioOption012.TabStop = true;
            this.RadioOption012.Text = "012";
            this.RadioOption012.UseVisualStyleBackColor = true;
            // 
            // RadioOption011
            // 
            this.RadioOption011.AutoSize = true;
            this.RadioOption011.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption011.Location = new System.Drawing.Point(16, 12);
            this.RadioOption011.Name = "RadioOption011";
            this.RadioOption011.Size = new System.Drawing.Size(46, 20);
            this.RadioOption011.TabIndex = 0;
            this.RadioOption011.TabStop = true;
            this.RadioOption011.Text = "011";
            this.RadioOption011.UseVisualStyleBackColor = true;
            // 
            // LabelBERTMacAddress
            // 
            this.LabelBERTMacAddress.AutoSize = true;
            this.LabelBERTMacAddress.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelBERTMacAddress.Location = new System.Drawing.Point(6, 44);
            this.LabelBERTMacAddress.Name = "LabelBERTMacAddress";
            this.LabelBERTMacAddress.Size = new System.Drawing.Size(176, 18);
            this.LabelBERTMacAddress.TabIndex = 0;
            this.LabelBERTMacAddress.Text = "Firmware MAC Address";
            // 
            // ButtonExit
            // 
            this.ButtonExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonExit.Location = new System.Drawing.Point(451, 644);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(130, 40);
            this.ButtonExit.TabIndex = 6;
            this.ButtonExit.Text = "Exit";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // ButtonApply
            // 
            this.ButtonApply.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonApply.Location = new System.Drawing.Point(315, 644);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(130, 40);
            this.ButtonApply.TabIndex = 5;
            this.ButtonApply.Text = "Apply";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // ButtonRunningTimer
            // 
            this.ButtonRunningTimer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRunningTimer.Location = new System.Drawing.Point(179, 644);
            this.ButtonRunningTimer.Name = "ButtonRunningTimer";
            this.ButtonRunningTimer.Size = new System.Drawing.Size(130, 40);
            this.ButtonRunningTimer.TabIndex = 4;
            this.ButtonRunningTimer.Text = "Running Timer";
            this.ButtonRunningTimer.UseVisualStyleBackColor = true;
            this.ButtonRunningTimer.Click += new System.EventHandler(this.ButtonRunningTimer_Click);
            // 
            // groupBoxCRU
            // 
            this.groupBoxCRU.Controls.Add(this.LabelCRUOption);
            this.groupBoxCRU.Controls.Add(this.PanelCRUOption);
            this.groupBoxCRU.Controls.Add(this.labelCRUMacAddressResult);
            this.groupBoxCRU.Controls.Add(this.groupBoxCRUVersion);
            this.groupBoxCRU.Controls.Add(this.textBoxCRUMacAddress);
            this.groupBoxCRU.Controls.Add(this.labelCRUMacAddress);
            this.groupBoxCRU.Font = new System.Drawing.Font("Arial", 15.75F);
            this.groupBoxCRU.Location = new System.Drawing.Point(614, 442);
            this.groupBoxCRU.Name = "groupBoxCRU";
            this.groupBoxCRU.Size = new System.Drawing.Size(485, 245);
            this.groupBoxCRU.TabIndex = 3;
            this.groupBoxCRU.TabStop = false;
            this.groupBoxCRU.Text = "A41(CRU)";
            // 
            // LabelCRUOption
            // 
            this.LabelCRUOption.AutoSize = true;
            this.LabelCRUOption.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelCRUOption.Location = new System.Drawing.Point(35, 85);
            this.LabelCRUOption.Name = "LabelCRUOption";
            this.LabelCRUOption.Size = new System.Drawing.Size(54, 18);
            this.LabelCRUOption.TabIndex = 3;
            this.LabelCRUOption.Text = "Option";
            // 
            // PanelCRUOption
            // 
            this.PanelCRUOption.Controls.Add(this.RadioOption057);
            this.PanelCRUOption.Controls.Add(this.RadioOptionNoneCRU);
            this.PanelCRUOption.Controls.Add(this.RadioOption055);
            this.PanelCRUOption.Location = new System.Drawing.Point(93, 73);
            this.PanelCRUOption.Name = "PanelCRUOption";
            this.PanelCRUOption.Size = new System.Drawing.Size(291, 42);
            this.PanelCRUOption.TabIndex = 4;
            // 
            // RadioOption057
            // 
            this.RadioOption057.AutoSize = true;
            this.RadioOption057.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption057.Location = new System.Drawing.Point(67, 12);
            this.RadioOption057.Name = "RadioOption057";
            this.RadioOption057.Size = new System.Drawing.Size(47, 20);
            this.RadioOption057.TabIndex = 1;
            this.RadioOption057.TabStop = true;
            this.RadioOption057.Text = "057";
            this.RadioOption057.UseVisualStyleBackColor = true;
            // 
            // RadioOptionNoneCRU
            // 
            this.RadioOptionNoneCRU.AutoSize = true;
            this.RadioOptionNoneCRU.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOptionNoneCRU.Location = new System.Drawing.Point(173, 12);
            this.RadioOptionNoneCRU.Name = "RadioOptionNoneCRU";
            this.RadioOptionNoneCRU.Size = new System.Drawing.Size(30, 20);
            this.RadioOptionNoneCRU.TabIndex = 2;
            this.RadioOptionNoneCRU.TabStop = true;
            this.RadioOptionNoneCRU.Text = "-";
            this.RadioOptionNoneCRU.UseVisualStyleBackColor = true;
            // 
            // RadioOption055
            // 
            this.RadioOption055.AutoSize = true;
            this.RadioOption055.Font = new System.Drawing.Font("Arial", 9.75F);
            this.RadioOption055.Location = new System.Drawing.Point(16, 12);
            this.RadioOption055.Name = "RadioOption055";
            this.RadioOption055.Size = new System.Drawing.Size(47, 20);
            this.RadioOption055.TabIndex = 0;
            this.RadioOption055.TabStop = true;
            this.RadioOption055.Text = "055";
            this.RadioOption055.UseVisualStyleBackColor = true;
            // 
            // labelCRUMacAddressResult
            // 
            this.labelCRUMacAddressResult.AutoSize = true;
            this.labelCRUMacAddressResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.labelCRUMacAddressResult.ForeColor = System.Drawing.Color.Red;
            this.labelCRUMacAddressResult.Location = new System.Drawing.Point(389, 45);
            this.labelCRUMacAddressResult.Name = "labelCRUMacAddressResult";
            this.labelCRUMacAddressResult.Size = new System.Drawing.Size(80, 17);
            this.labelCRUMacAddressResult.TabIndex = 2;
            this.labelCRUMacAddressResult.Text = "Read Error";
            // 
            // groupBoxCRUVersion
            // 
            this.groupBoxCRUVersion.Controls.Add(this.labelValA42);
            this.groupBoxCRUVersion.Controls.Add(this.labelA41Result);
            this.groupBoxCRUVersion.Controls.Add(this.labelA42Result);
            this.groupBoxCRUVersion.Controls.Add(this.labelA43Result);
            this.groupBoxCRUVersion.Controls.Add(this.textBoxValA43);
            this.groupBoxCRUVersion.Controls.Add(this.labelValA41);
            this.groupBoxCRUVersion.Controls.Add(this.labelA43);
            this.groupBoxCRUVersion.Controls.Add(this.labelA42);
            this.groupBoxCRUVersion.Controls.Add(this.labelA41);
            this.groupBoxCRUVersion.Font = new System.Drawing.Font("Arial", 12F);
            this.groupBoxCRUVersion.Location = new System.Drawing.Point(12, 123);
            this.groupBoxCRUVersion.Name = "groupBoxCRUVersion";
            this.groupBoxCRUVersion.Size = new System.Drawing.Size(371, 113);
            this.groupBoxCRUVersion.TabIndex = 5;
            this.groupBoxCRUVersion.TabStop = false;
            this.groupBoxCRUVersion.Text = "Version";
            // 
            // labelValA42
            // 
            this.labelValA42.AutoSize = true;
            this.labelValA42.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelValA42.Location = new System.Drawing.Point(97, 58);
            this.labelValA42.Name = "labelValA42";
            this.labelValA42.Size = new System.Drawing.Size(22, 16);
            this.labelValA42.TabIndex = 9;
            this.labelValA42.Text = "00";
            // 
            // labelA41Result
            // 
            this.labelA41Result.AutoSize = true;
            this.labelA41Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelA41Result.ForeColor = System.Drawing.Color.Red;
            this.labelA41Result.Location = new System.Drawing.Point(133, 33);
            this.labelA41Result.Name = "labelA41Result";
            this.labelA41Result.Size = new System.Drawing.Size(70, 16);
            this.labelA41Result.TabIndex = 2;
            this.labelA41Result.Text = "Read Error";
            // 
            // labelA42Result
            // 
            this.labelA42Result.AutoSize = true;
            this.labelA42Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelA42Result.ForeColor = System.Drawing.Color.Red;
            this.labelA42Result.Location = new System.Drawing.Point(133, 58);
            this.labelA42Result.Name = "labelA42Result";
            this.labelA42Result.Size = new System.Drawing.Size(70, 16);
            this.labelA42Result.TabIndex = 5;
            this.labelA42Result.Text = "Read Error";
            // 
            // labelA43Result
            // 
            this.labelA43Result.AutoSize = true;
            this.labelA43Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelA43Result.ForeColor = System.Drawing.Color.Red;
            this.labelA43Result.Location = new System.Drawing.Point(133, 85);
            this.labelA43Result.Name = "labelA43Result";
            this.labelA43Result.Size = new System.Drawing.Size(70, 16);
            this.labelA43Result.TabIndex = 8;
            this.labelA43Result.Text = "Read Error";
            // 
            // textBoxValA43
            // 
            this.textBoxValA43.Font = new System.Drawing.Font("Arial", 9.75F);
            this.textBoxValA43.Location = new System.Drawing.Point(97, 82);
            this.textBoxValA43.MaxLength = 2;
            this.textBoxValA43.Name = "textBoxValA43";
            this.textBoxValA43.Size = new System.Drawing.Size(30, 22);
            this.textBoxValA43.TabIndex = 7;
            this.textBoxValA43.Text = "00";
            this.textBoxValA43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValA43_KeyPress);
            // 
            // labelValA41
            // 
            this.labelValA41.AutoSize = true;
            this.labelValA41.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelValA41.Location = new System.Drawing.Point(97, 33);
            this.labelValA41.Name = "labelValA41";
            this.labelValA41.Size = new System.Drawing.Size(22, 16);
            this.labelValA41.TabIndex = 1;
            this.labelValA41.Text = "00";
            // 
            // labelA43
            // 
            this.labelA43.AutoSize = true;
            this.labelA43.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelA43.Location = new System.Drawing.Point(49, 85);
            this.labelA43.Name = "labelA43";
            this.labelA43.Size = new System.Drawing.Size(31, 16);
            this.labelA43.TabIndex = 6;
            this.labelA43.Text = "A43";
            // 
            // labelA42
            // 
            this.labelA42.AutoSize = true;
            this.labelA42.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelA42.Location = new System.Drawing.Point(49, 58);
            this.labelA42.Name = "labelA42";
            this.labelA42.Size = new System.Drawing.Size(31, 16);
            this.labelA42.TabIndex = 3;
            this.labelA42.Text = "A42";
            // 
            // labelA41
            // 
            this.labelA41.AutoSize = true;
            this.labelA41.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelA41.Location = new System.Drawing.Point(49, 33);
            this.labelA41.Name = "labelA41";
            this.labelA41.Size = new System.Drawing.Size(31, 16);
            this.labelA41.TabIndex = 0;
            this.labelA41.Text = "A41";
            // 
            // textBoxCRUMacAddress
            // 
            this.textBoxCRUMacAddress.Font = new System.Drawing.Font("Arial", 11.25F);
            this.textBoxCRUMacAddress.Location = new System.Drawing.Point(188, 42);
            this.textBoxCRUMacAddress.MaxLength = 12;
            this.textBoxCRUMacAddress.Name = "textBoxCRUMacAddress";
            this.textBoxCRUMacAddress.Size = new System.Drawing.Size(195, 25);
            this.textBoxCRUMacAddress.TabIndex = 1;
            this.textBoxCRUMacAddress.Text = "000000000000";
            this.textBoxCRUMacAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCRUMacAddress_KeyPress);
            // 
            // labelCRUMacAddress
            // 
            this.labelCRUMacAddress.AutoSize = true;
            this.labelCRUMacAddress.Font = new System.Drawing.Font("Arial", 12F);
            this.labelCRUMacAddress.Location = new System.Drawing.Point(6, 44);
            this.labelCRUMacAddress.Name = "labelCRUMacAddress";
            this.labelCRUMacAddress.Size = new System.Drawing.Size(176, 18);
            this.labelCRUMacAddress.TabIndex = 0;
            this.labelCRUMacAddress.Text = "Firmware MAC Address";
            // 
            // GroupScope60G
            // 
            this.GroupScope60G.Controls.Add(this.CheckOption024_60G);
            this.GroupScope60G.Controls.Add(this.LabelScope60GOption);
            this.GroupScope60G.Controls.Add(this.LabelScope60GMacAddressResult);
            this.GroupScope60G.Controls.Add(this.PanelScope60GOption);
            this.GroupScope60G.Controls.Add(this.TextBoxScope60GMacAddress);
            this.GroupScope60G.Controls.Add(this.LabelScope60GMacAddress);
            this.GroupScope60G.Controls.Add(this.GroupScope60GVersion);
            this.GroupScope60G.Font = new System.Drawing.Font("Arial", 15.75F);
            this.GroupScope60G.Location = new System.Drawing.Point(212, 150);
            this.GroupScope60G.Name = "GroupScope60G";
            this.GroupScope60G.Size = new System.Drawing.Size(584, 424);
            this.GroupScope60G.TabIndex = 9;
            this.GroupScope60G.TabStop = false;
            this.GroupScope60G.Text = "A51(Scope)";
            // 
            // CheckOption024_60G
            // 
            this.CheckOption024_60G.AutoSize = true;
            this.CheckOption024_60G.Font = new System.Drawing.Font("Arial", 9.75F);
            this.CheckOption024_60G.Location = new System.Drawing.Point(391, 121);
            this.CheckOption024_60G.Name = "CheckOption024_60G";
            this.CheckOption024_60G.Size = new System.Drawing.Size(137, 20);
            this.CheckOption024_60G.TabIndex = 13;
            this.CheckOption024_60G.Text = "024 (for Inspection)";
            this.CheckOption024_60G.UseVisualStyleBackColor = true;
            // 
            // LabelScope60GOption
            // 
            this.LabelScope60GOption.AutoSize = true;
            this.LabelScope60GOption.Font = new System.Drawing.Font("Arial", 12F);
            this.LabelScope60GOption.Location = new System.Drawing.Point(36, 85);
            this.LabelScope60GOption.Name = "LabelScope60GOption";
            this.LabelScope60GOption.Size = new System.Drawing.Size(54, 18);
            this.LabelScope60GOption.TabIndex = 3;
            this.LabelScope60GOption.Text = "Option";
            // 
            // LabelScope60GMacAddressResult
            // 
            this.LabelScope60GMacAddressResult.AutoSize = true;
            this.LabelScope60GMacAddressResult.Font = new System.Drawing.Font("Arial", 11.25F);
            this.LabelScope60GMacAddressResult.ForeColor = System.Drawing.Color.Red;
            this.LabelScope60GMacAddressResult.Location = new System.Drawing.Point(389, 45);
            this.LabelScope60GMacAddressResult.Name = "LabelScope60GMacAddressResult";
            this.LabelScope60GMacAddressResult.Size = new System.Drawing.Size(80, 17);
            this.LabelScope60GMacAddressResult.TabIndex = 2;
            this.LabelScope60GMacAddressResult.Text = "Read Error";
            // 
            // PanelScope60GOption
            // 
            this.PanelScope60GOption.Controls.Add(this.RadioOption085);
            this.PanelScope60GOption.Controls.Add(this.RadioOption084);
            this.PanelScope60GOption.Controls.Add(this.RadioOption021_60G);
            this.PanelScope60GOption.Controls.Add(this.RadioOption080);
            this.PanelScope60GOption.Controls.Add(this.RadioOptionNoneScope60G);
            this.PanelScope60GOption.Location = new System.Drawing.Point(93, 73);
            this.PanelScope60GOption.Name = "PanelScope60GOption";
            this.PanelScope60GOption.Size = new System.Drawing.Size(485, 42);
            this.PanelScope60GOption.TabIndex = 4;
            // 
            // RadioOption085
            // 
            this.RadioOption085.AutoSize = true;
            this.RadioOption085.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption085.Location = new System.Drawing.Point(119, 12);
            this.RadioOption085.Name = "RadioOption085";
            this.RadioOption085.Size = new System.Drawing.Size(47, 20);
            this.RadioOption085.TabIndex = 4;
            this.RadioOption085.TabStop = true;
            this.RadioOption085.Text = "085";
            this.RadioOption085.UseVisualStyleBackColor = true;
            this.RadioOption085.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope60G_CheckedChanged);
            // 
            // RadioOption084
            // 
            this.RadioOption084.AutoSize = true;
            this.RadioOption084.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption084.Location = new System.Drawing.Point(64, 12);
            this.RadioOption084.Name = "RadioOption084";
            this.RadioOption084.Size = new System.Drawing.Size(47, 20);
            this.RadioOption084.TabIndex = 3;
            this.RadioOption084.TabStop = true;
            this.RadioOption084.Text = "084";
            this.RadioOption084.UseVisualStyleBackColor = true;
            this.RadioOption084.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope60G_CheckedChanged);
            // 
            // RadioOption021_60G
            // 
            this.RadioOption021_60G.AutoSize = true;
            this.RadioOption021_60G.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption021_60G.Location = new System.Drawing.Point(299, 12);
            this.RadioOption021_60G.Name = "RadioOption021_60G";
            this.RadioOption021_60G.Size = new System.Drawing.Size(136, 20);
            this.RadioOption021_60G.TabIndex = 2;
            this.RadioOption021_60G.TabStop = true;
            this.RadioOption021_60G.Text = "021 (for Inspection)";
            this.RadioOption021_60G.UseVisualStyleBackColor = true;
            this.RadioOption021_60G.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope60G_CheckedChanged);
            // 
            // RadioOption080
            // 
            this.RadioOption080.AutoSize = true;
            this.RadioOption080.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOption080.Location = new System.Drawing.Point(9, 12);
            this.RadioOption080.Name = "RadioOption080";
            this.RadioOption080.Size = new System.Drawing.Size(47, 20);
            this.RadioOption080.TabIndex = 0;
            this.RadioOption080.TabStop = true;
            this.RadioOption080.Text = "080";
            this.RadioOption080.UseVisualStyleBackColor = true;
            this.RadioOption080.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope60G_CheckedChanged);
            // 
            // RadioOptionNoneScope60G
            // 
            this.RadioOptionNoneScope60G.AutoSize = true;
            this.RadioOptionNoneScope60G.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioOptionNoneScope60G.Location = new System.Drawing.Point(174, 12);
            this.RadioOptionNoneScope60G.Name = "RadioOptionNoneScope60G";
            this.RadioOptionNoneScope60G.Size = new System.Drawing.Size(30, 20);
            this.RadioOptionNoneScope60G.TabIndex = 1;
            this.RadioOptionNoneScope60G.TabStop = true;
            this.RadioOptionNoneScope60G.Text = "-";
            this.RadioOptionNoneScope60G.UseVisualStyleBackColor = true;
            this.RadioOptionNoneScope60G.CheckedChanged += new System.EventHandler(this.RadioOptionNoneScope60G_CheckedChanged);
            // 
            // TextBoxScope60GMacAddress
            // 
            this.TextBoxScope60GMacAddress.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxScope60GMacAddress.Location = new System.Drawing.Point(188, 42);
            this.TextBoxScope60GMacAddress.MaxLength = 12;
            this.TextBoxScope60GMacAddress.Name = "TextBoxScope60GMacAddress";
            this.TextBoxScope60GMacAddress.Size = new System.Drawing.Size(195, 25);
            this.TextBoxScope60GMacAddress.TabIndex = 1;
            this.TextBoxScope60GMacAddress.Text = "000000000000";
            this.TextBoxScope60GMacAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxScope60GMacAddress_KeyPress);
            // 
            // LabelScope60GMacAddress
            // 
            this.LabelScope60GMacAddress.AutoSize = true;
            this.LabelScope60GMacAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelScope60GMacAddress.Location = new System.Drawing.Point(6, 44);
            this.LabelScope60GMacAddress.Name = "LabelScope60GMacAddress";
            this.LabelScope60GMacAddress.Size = new System.Drawing.Size(176, 18);
            this.LabelScope60GMacAddress.TabIndex = 0;
            this.LabelScope60GMacAddress.Text = "Firmware MAC Address";
            // 
            // GroupScope60GVersion
            // 
            this.GroupScope60GVersion.Controls.Add(this.LabelA51Result);
            this.GroupScope60GVersion.Controls.Add(this.LabelA54Result);
            this.GroupScope60GVersion.Controls.Add(this.LabelA52_1Result);
            this.GroupScope60GVersion.Controls.Add(this.LabelA52_2Result);
            this.GroupScope60GVersion.Controls.Add(this.TextBoxValA52_2);
            this.GroupScope60GVersion.Controls.Add(this.TextBoxValA52_1);
            this.GroupScope60GVersion.Controls.Add(this.LabelValA54);
            this.GroupScope60GVersion.Controls.Add(this.LabelValA51);
            this.GroupScope60GVersion.Controls.Add(this.LabelA52_2);
            this.GroupScope60GVersion.Controls.Add(this.LabelA52_1);
            this.GroupScope60GVersion.Controls.Add(this.LabelA54);
            this.GroupScope60GVersion.Controls.Add(this.LabelA51);
            this.GroupScope60GVersion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupScope60GVersion.Location = new System.Drawing.Point(14, 160);
            this.GroupScope60GVersion.Name = "GroupScope60GVersion";
            this.GroupScope60GVersion.Size = new System.Drawing.Size(371, 123);
            this.GroupScope60GVersion.TabIndex = 12;
            this.GroupScope60GVersion.TabStop = false;
            this.GroupScope60GVersion.Text = "Version";
            // 
            // LabelA51Result
            // 
            this.LabelA51Result.AutoSize = true;
            this.LabelA51Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA51Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA51Result.Location = new System.Drawing.Point(124, 25);
            this.LabelA51Result.Name = "LabelA51Result";
            this.LabelA51Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA51Result.TabIndex = 2;
            this.LabelA51Result.Text = "Read Error";
            // 
            // LabelA54Result
            // 
            this.LabelA54Result.AutoSize = true;
            this.LabelA54Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA54Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA54Result.Location = new System.Drawing.Point(124, 41);
            this.LabelA54Result.Name = "LabelA54Result";
            this.LabelA54Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA54Result.TabIndex = 5;
            this.LabelA54Result.Text = "Read Error";
            // 
            // LabelA52_1Result
            // 
            this.LabelA52_1Result.AutoSize = true;
            this.LabelA52_1Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA52_1Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA52_1Result.Location = new System.Drawing.Point(124, 64);
            this.LabelA52_1Result.Name = "LabelA52_1Result";
            this.LabelA52_1Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA52_1Result.TabIndex = 8;
            this.LabelA52_1Result.Text = "Read Error";
            // 
            // LabelA52_2Result
            // 
            this.LabelA52_2Result.AutoSize = true;
            this.LabelA52_2Result.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA52_2Result.ForeColor = System.Drawing.Color.Red;
            this.LabelA52_2Result.Location = new System.Drawing.Point(124, 92);
            this.LabelA52_2Result.Name = "LabelA52_2Result";
            this.LabelA52_2Result.Size = new System.Drawing.Size(70, 16);
            this.LabelA52_2Result.TabIndex = 11;
            this.LabelA52_2Result.Text = "Read Error";
            // 
            // TextBoxValA52_2
            // 
            this.TextBoxValA52_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA52_2.Location = new System.Drawing.Point(88, 89);
            this.TextBoxValA52_2.MaxLength = 2;
            this.TextBoxValA52_2.Name = "TextBoxValA52_2";
            this.TextBoxValA52_2.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA52_2.TabIndex = 10;
            this.TextBoxValA52_2.Text = "00";
            this.TextBoxValA52_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA52_2_KeyPress);
            // 
            // TextBoxValA52_1
            // 
            this.TextBoxValA52_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TextBoxValA52_1.Location = new System.Drawing.Point(88, 61);
            this.TextBoxValA52_1.MaxLength = 2;
            this.TextBoxValA52_1.Name = "TextBoxValA52_1";
            this.TextBoxValA52_1.Size = new System.Drawing.Size(30, 22);
            this.TextBoxValA52_1.TabIndex = 7;
            this.TextBoxValA52_1.Text = "00";
            this.TextBoxValA52_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxValA52_1_KeyPress);
            // 
            // LabelValA54
            // 
            this.LabelValA54.AutoSize = true;
            this.LabelValA54.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelValA54.Location = new System.Drawing.Point(88, 41);
            this.LabelValA54.Name = "LabelValA54";
            this.LabelValA54.Size = new System.Drawing.Size(22, 16);
            this.LabelValA54.TabIndex = 4;
            this.LabelValA54.Text = "00";
            // 
            // LabelValA51
            // 
            this.LabelValA51.AutoSize = true;
            this.LabelValA51.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelValA51.Location = new System.Drawing.Point(88, 25);
            this.LabelValA51.Name = "LabelValA51";
            this.LabelValA51.Size = new System.Drawing.Size(22, 16);
            this.LabelValA51.TabIndex = 1;
            this.LabelValA51.Text = "00";
            // 
            // LabelA52_2
            // 
            this.LabelA52_2.AutoSize = true;
            this.LabelA52_2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA52_2.Location = new System.Drawing.Point(22, 92);
            this.LabelA52_2.Name = "LabelA52_2";
            this.LabelA52_2.Size = new System.Drawing.Size(45, 16);
            this.LabelA52_2.TabIndex = 9;
            this.LabelA52_2.Text = "A52#2";
            // 
            // LabelA52_1
            // 
            this.LabelA52_1.AutoSize = true;
            this.LabelA52_1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA52_1.Location = new System.Drawing.Point(22, 64);
            this.LabelA52_1.Name = "LabelA52_1";
            this.LabelA52_1.Size = new System.Drawing.Size(45, 16);
            this.LabelA52_1.TabIndex = 6;
            this.LabelA52_1.Text = "A52#1";
            // 
            // LabelA54
            // 
            this.LabelA54.AutoSize = true;
            this.LabelA54.Font = new System.Drawing.Font("Arial", 9.75F);
            this.LabelA54.Location = new System.Drawing.Point(36, 41);
            this.LabelA54.Name = "LabelA54";
            this.LabelA54.Size = new System.Drawing.Size(31, 16);
            this.LabelA54.TabIndex = 3;
            this.LabelA54.Text = "A54";
            // 
            // LabelA51
            // 
            this.LabelA51.AutoSize = true;
            this.LabelA51.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelA51.Location = new System.Drawing.Point(36, 25);
            this.LabelA51.Name = "LabelA51";
            this.LabelA51.Size = new System.Drawing.Size(31, 16);
            this.LabelA51.TabIndex = 0;
            this.LabelA51.Text = "A51";
            // 
            // Maintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 697);
            this.Controls.Add(this.GroupScope60G);
            this.Controls.Add(this.groupBoxCRU);
            this.Controls.Add(this.ButtonRunningTimer);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.GroupBERT);
            this.Controls.Add(this.GroupScope);
            this.Controls.Add(this.GroupMainframe);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Maintenance";
            this.Text = "Maintenance Tool";
            this.GroupMainframe.ResumeLayout(false);
            this.GroupMainframe.PerformLayout();
            this.PanelHardOption.ResumeLayout(false);
            this.PanelHardOption.PerformLayout();
            this.GroupScope.ResumeLayout(false);
            this.GroupScope.PerformLayout();
            this.PanelScopeOption1.ResumeLayout(false);
            this.PanelScopeOption1.PerformLayout();
            this.GroupScopeVersion.ResumeLayout(false);
            this.GroupScopeVersion.PerformLayout();
            this.GroupBERT.ResumeLayout(false);
            this.GroupBERT.PerformLayout();
            this.GroupBERTVersion.ResumeLayout(false);
            this.GroupBERTVersion.PerformLayout();
            this.PanelBERTOption.ResumeLayout(false);
            this.PanelBERTOption.PerformLayout();
            this.groupBoxCRU.ResumeLayout(false);
            this.groupBoxCRU.PerformLayout();
            this.PanelCRUOption.ResumeLayout(false);
            this.PanelCRUOption.PerformLayout();
            this.groupBoxCRUVersion.ResumeLayout(false);
            this.groupBoxCRUVersion.PerformLayout();
            this.GroupScope60G.ResumeLayout(false);
            this.GroupScope60G.PerformLayout();
            this.PanelScope60GOption.ResumeLayout(false);
            this.PanelScope60GOption.PerformLayout();
            this.GroupScope60GVersion.ResumeLayout(false);
            this.GroupScope60GVersion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GroupMainframe;
        private System.Windows.Forms.GroupBox GroupScope;
        private System.Windows.Forms.GroupBox GroupBERT;
        private System.Windows.Forms.Button ButtonExit;
        private System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.Button ButtonRunningTimer;
        private System.Windows.Forms.Label LabelScopeMacAddress;
        private System.Windows.Forms.GroupBox GroupScopeVersion;
        private System.Windows.Forms.Label LabelScopeOption;
        private System.Windows.Forms.Panel PanelScopeOption1;
        private System.Windows.Forms.RadioButton RadioOption023;
        private System.Windows.Forms.RadioButton RadioOption022;
        private System.Windows.Forms.RadioButton RadioOption021;
        private System.Windows.Forms.RadioButton RadioOption026;
        private System.Windows.Forms.RadioButton RadioOption025;
        private System.Windows.Forms.Label LabelValA21;
        private System.Windows.Forms.Label LabelA22_2;
        private System.Windows.Forms.Label LabelA22_1;
        private System.Windows.Forms.Label LabelA23_2;
        private System.Windows.Forms.Label LabelA23_1;
        private System.Windows.Forms.Label LabelA24;
        private System.Windows.Forms.Label LabelA21;
        private System.Windows.Forms.Label LabelValA24;
        private System.Windows.Forms.TextBox TextBoxValA23_1;
        private System.Windows.Forms.TextBox TextBoxValA22_2;
        private System.Windows.Forms.TextBox TextBoxValA22_1;
        private System.Windows.Forms.TextBox TextBoxValA23_2;
        private System.Windows.Forms.TextBox TextBoxBERTMacAddress;
        private System.Windows.Forms.Panel PanelBERTOption;
        private System.Windows.Forms.Label LabelBERTOption;
        private System.Windows.Forms.Label LabelBERTMacAddress;
        private System.Windows.Forms.RadioButton RadioOption014;
        private System.Windows.Forms.RadioButton RadioOption012;
        private System.Windows.Forms.RadioButton RadioOption011;
        private System.Windows.Forms.CheckBox CheckOption093;
        private System.Windows.Forms.GroupBox GroupBERTVersion;
        private System.Windows.Forms.TextBox TextBoxValA12_1;
        private System.Windows.Forms.Label LabelValA11;
        private System.Windows.Forms.Label LabelA12_2;
        private System.Windows.Forms.Label LabelA12_1;
        private System.Windows.Forms.Label LabelA11;
        private System.Windows.Forms.TextBox TextBoxValA12_2;
        private System.Windows.Forms.TextBox TextBoxScopeMacAddress;
        private System.Windows.Forms.Label LabelSerialNumber;
        private System.Windows.Forms.TextBox TextBoxSerialNumber;
        private System.Windows.Forms.Label LabelValModuleName;
        private System.Windows.Forms.Label LabelModuleName;
        private System.Windows.Forms.CheckBox CheckOption024;
        private System.Windows.Forms.RadioButton RadioOptionNoneScope1;
        private System.Windows.Forms.RadioButton RadioOptionNoneBERT1;
        private System.Windows.Forms.Label LabelSerialNumberResult;
        private System.Windows.Forms.Label LabelScopeMacAddressResult;
        private System.Windows.Forms.Label LabelBERTMacAddressResult;
        private System.Windows.Forms.Label LabelA21Result;
        private System.Windows.Forms.Label LabelA24Result;
        private System.Windows.Forms.Label LabelA23_1Result;
        private System.Windows.Forms.Label LabelA23_2Result;
        private System.Windows.Forms.Label LabelA22_1Result;
        private System.Windows.Forms.Label LabelA22_2Resut;
        private System.Windows.Forms.Label LabelA11Result;
        private System.Windows.Forms.Label LabelA12_1Result;
        private System.Windows.Forms.Label LabelA12_2Result;
        private System.Windows.Forms.RadioButton RadioOption036;
        private System.Windows.Forms.RadioButton RadioOption035;
        private System.Windows.Forms.RadioButton RadioOption033;
        private System.Windows.Forms.RadioButton RadioOption032;
        private System.Windows.Forms.CheckBox CheckOption054;
        private System.Windows.Forms.Label LabelA25Result;
        private System.Windows.Forms.Label LabelA25;
        private System.Windows.Forms.CheckBox CheckOption096;
        private System.Windows.Forms.CheckBox CheckOption095;
        private System.Windows.Forms.Label LabelSoftOpt;
        private System.Windows.Forms.TextBox TextBoxValA25;
        private System.Windows.Forms.Label LabelSoftwareOptionResult;
        private System.Windows.Forms.RadioButton RadioOption038;
        private System.Windows.Forms.RadioButton RadioOption037;
        private System.Windows.Forms.RadioButton RadioOption028;
        private System.Windows.Forms.RadioButton RadioOption027;
        private System.Windows.Forms.RadioButton RadioOption029;
        private System.Windows.Forms.RadioButton RadioOption020;
        private System.Windows.Forms.RadioButton RadioOption039;
        private System.Windows.Forms.RadioButton RadioOption030;
        private System.Windows.Forms.Label LabelHWResult;
        private System.Windows.Forms.Label LabelHWVer;
        private System.Windows.Forms.Label LabelHW;
        private System.Windows.Forms.RadioButton RadioOption049;
        private System.Windows.Forms.RadioButton RadioOption040;
        private System.Windows.Forms.RadioButton RadioOption048;
        private System.Windows.Forms.RadioButton RadioOption047;
        private System.Windows.Forms.RadioButton RadioOption046;
        private System.Windows.Forms.RadioButton RadioOption045;
        private System.Windows.Forms.RadioButton RadioOption043;
        private System.Windows.Forms.RadioButton RadioOption042;
        private System.Windows.Forms.GroupBox groupBoxCRU;
        private System.Windows.Forms.Label labelCRUMacAddressResult;
        private System.Windows.Forms.GroupBox groupBoxCRUVersion;
        private System.Windows.Forms.Label labelA41Result;
        private System.Windows.Forms.Label labelA42Result;
        private System.Windows.Forms.Label labelA43Result;
        private System.Windows.Forms.TextBox textBoxValA43;
        private System.Windows.Forms.Label labelValA41;
        private System.Windows.Forms.Label labelA43;
        private System.Windows.Forms.Label labelA42;
        private System.Windows.Forms.Label labelA41;
        private System.Windows.Forms.TextBox textBoxCRUMacAddress;
        private System.Windows.Forms.Label labelCRUMacAddress;
        private System.Windows.Forms.Label LabelCRUOption;
        private System.Windows.Forms.Panel PanelCRUOption;
        private System.Windows.Forms.RadioButton RadioOptionNoneCRU;
        private System.Windows.Forms.RadioButton RadioOption055;
        private System.Windows.Forms.CheckBox CheckOption058;
        private System.Windows.Forms.RadioButton RadioOption057;
        private System.Windows.Forms.Label LabelA26_2;
        private System.Windows.Forms.Label LabelA25_2;
        private System.Windows.Forms.CheckBox CheckOption060;
        private System.Windows.Forms.Label labelValA42;
        private System.Windows.Forms.CheckBox CheckOption059;
        private System.Windows.Forms.CheckBox CheckOption098;
        private System.Windows.Forms.CheckBox CheckOption061;
        private System.Windows.Forms.CheckBox CheckOption063;
        private System.Windows.Forms.CheckBox CheckOption062;
        private System.Windows.Forms.GroupBox GroupScope60G;
        private System.Windows.Forms.CheckBox CheckOption024_60G;
        private System.Windows.Forms.Label LabelScope60GOption;
        private System.Windows.Forms.Label LabelScope60GMacAddressResult;
        private System.Windows.Forms.Panel PanelScope60GOption;
        private System.Windows.Forms.RadioButton RadioOption021_60G;
        private System.Windows.Forms.RadioButton RadioOption080;
        private System.Windows.Forms.RadioButton RadioOptionNoneScope60G;
        private System.Windows.Forms.TextBox TextBoxScope60GMacAddress;
        private System.Windows.Forms.Label LabelScope60GMacAddress;
        private System.Windows.Forms.GroupBox GroupScope60GVersion;
        private System.Windows.Forms.Label LabelA51Result;
        private System.Windows.Forms.Label LabelA54Result;
        private System.Windows.Forms.Label LabelA52_1Result;
        private System.Windows.Forms.Label LabelA52_2Result;
        private System.Windows.Forms.TextBox TextBoxValA52_2;
        private System.Windows.Forms.TextBox TextBoxValA52_1;
        private System.Windows.Forms.Label LabelValA54;
        private System.Windows.Forms.Label LabelValA51;
        private System.Windows.Forms.Label LabelA52_2;
        private System.Windows.Forms.Label LabelA52_1;
        private System.Windows.Forms.Label LabelA54;
        private System.Windows.Forms.Label LabelA51;
        private System.Windows.Forms.CheckBox CheckOption064;
        private System.Windows.Forms.CheckBox CheckOption069;
        private System.Windows.Forms.CheckBox CheckOption068;
        private System.Windows.Forms.CheckBox CheckOption067;
        private System.Windows.Forms.CheckBox CheckOption066;
        private System.Windows.Forms.CheckBox CheckOption065;
        private System.Windows.Forms.RadioButton RadioOption085;
        private System.Windows.Forms.RadioButton RadioOption084;
        private System.Windows.Forms.CheckBox CheckOption074;
        private System.Windows.Forms.Panel PanelHardOption;
        private System.Windows.Forms.CheckBox CheckOption002;
        private System.Windows.Forms.Label LabelHardwareOptionResult;
        private System.Windows.Forms.CheckBox CheckOption001;
        private System.Windows.Forms.Label LabelHardOpt;
    }
}
