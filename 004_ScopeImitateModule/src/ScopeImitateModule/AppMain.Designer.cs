using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

/// <summary>
/// Scopeモジュールイミテーションアプリケーション
/// </summary>
namespace ScopeImitateModule
{
    public partial class AppMain : Form
    {
        #region コンポネント変数
        private GroupBox groupBoxCRU_serial;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を、コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.checkBoxOldStyle = new System.Windows.Forms.CheckBox();
            this.groupBoxConvertFileType = new System.Windows.Forms.GroupBox();
            this.radioButtonSupportInformation = new System.Windows.Forms.RadioButton();
            this.radioButtonPixel = new System.Windows.Forms.RadioButton();
            this.groupBoxOption = new System.Windows.Forms.GroupBox();
            this.checkBoxSWDM4Opt061 = new System.Windows.Forms.CheckBox();
            this.labelEquipmentType = new System.Windows.Forms.Label();
            this.comboBoxEquipmentType = new System.Windows.Forms.ComboBox();
            this.checkBoxGalvorioSpecialOpt060 = new System.Windows.Forms.CheckBox();
            this.checkBoxCRUExtOpt059 = new System.Windows.Forms.CheckBox();
            this.checkBoxPrecisionTimeBaseOpt024 = new System.Windows.Forms.CheckBox();
            this.labelScopeOption = new System.Windows.Forms.Label();
            this.labelCRUOption = new System.Windows.Forms.Label();
            this.comboBoxScopeOption = new System.Windows.Forms.ComboBox();
            this.comboBoxCRUOption = new System.Windows.Forms.ComboBox();
            this.checkBoxServerStart = new System.Windows.Forms.CheckBox();
            this.panelEther = new System.Windows.Forms.Panel();
            this.panelPort = new System.Windows.Forms.Panel();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.panelIP = new System.Windows.Forms.Panel();
            this.textBoxIP4 = new System.Windows.Forms.TextBox();
            this.labelDot3 = new System.Windows.Forms.Label();
            this.textBoxIP3 = new System.Windows.Forms.TextBox();
            this.labelDot2 = new System.Windows.Forms.Label();
            this.textBoxIP2 = new System.Windows.Forms.TextBox();
            this.labelDot1 = new System.Windows.Forms.Label();
            this.textBoxIP1 = new System.Windows.Forms.TextBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.tabPageVersion = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panelFPGADDS = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox2FPGAVerF = new System.Windows.Forms.TextBox();
            this.textBox2FPGAVerL = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox2FPGAVerH = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.panelSampler2 = new System.Windows.Forms.Panel();
            this.textBox8HWVerL = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox8HWVerM = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox8HWVerH = new System.Windows.Forms.TextBox();
            this.panelSampler1 = new System.Windows.Forms.Panel();
            this.textBox7HWVerL = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox7HWVerM = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox7HWVerH = new System.Windows.Forms.TextBox();
            this.panelOE2 = new System.Windows.Forms.Panel();
            this.textBox6HWVerL = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox6HWVerM = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox6HWVerH = new System.Windows.Forms.TextBox();
            this.panelOE1 = new System.Windows.Forms.Panel();
            this.textBox5HWVerL = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox5HWVerM = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox5HWVerH = new System.Windows.Forms.TextBox();
            this.panelTrigger = new System.Windows.Forms.Panel();
            this.textBox4HWVerL = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox4HWVerM = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox4HWVerH = new System.Windows.Forms.TextBox();
            this.panelCRU = new System.Windows.Forms.Panel();
            this.textBox3HWVerL = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox3HWVerM = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox3HWVerH = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.panelFPGAScope = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxFPGAVerF = new System.Windows.Forms.TextBox();
            this.textBoxFPGAVerL = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxFPGAVerH = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxFWVerL = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxFWVerH = new System.Windows.Forms.TextBox();
            this.textBoxFWVerF = new System.Windows.Forms.TextBox();
            this.panelScope = new System.Windows.Forms.Panel();
            this.textBoxHWVerL = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxHWVerM = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxHWVerH = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageFunction = new System.Windows.Forms.TabPage();
            this.groupBoxRate = new System.Windows.Forms.GroupBox();
            this.txtFrequencyMultiplier = new System.Windows.Forms.MaskedTextBox();
            this.lblFrequencyMultiplier = new System.Windows.Forms.Label();
            this.txtInputFreqency = new System.Windows.Forms.MaskedTextBox();
            this.lblInputFrequency = new System.Windows.Forms.Label();
            this.groupBoxCRU = new System.Windows.Forms.GroupBox();
            this.checkBoxCRURate = new System.Windows.Forms.CheckBox();
            this.checkBoxCRUStatus = new System.Windows.Forms.CheckBox();
            this.textCRUClockRate = new System.Windows.Forms.MaskedTextBox();
            this.lblCRUClockRate = new System.Windows.Forms.Label();
            this.checkBoxCRURecoveryLocked = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDownCalTempr = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCurrTempr = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabPagePixel = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBoxWaveformDetailChD = new System.Windows.Forms.GroupBox();
            this.labelWaveformXOffsetSkewChD = new System.Windows.Forms.Label();
            this.numericUpDownXOffsetSkewChD = new System.Windows.Forms.NumericUpDown();
            this.label57 = new System.Windows.Forms.Label();
            this.buttonAdjustYScalseCenterChD = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.numericUpDownYScaleCenterChD = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYScaleConvRatioChD = new System.Windows.Forms.NumericUpDown();
            this.groupBoxWaveformDetailChC = new System.Windows.Forms.GroupBox();
            this.numericUpDownXOffsetSkewChC = new System.Windows.Forms.NumericUpDown();
            this.labelWaveformXOffsetSkewChC = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.buttonAdjustYScalseCenterChC = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.numericUpDownYScaleCenterChC = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYScaleConvRatioChC = new System.Windows.Forms.NumericUpDown();
            this.groupBoxWaveformDetailChB = new System.Windows.Forms.GroupBox();
            this.labelWaveformXOffsetSkewChB = new System.Windows.Forms.Label();
            this.numericUpDownXOffsetSkewChB = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.buttonAdjustYScalseCenterChB = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.numericUpDownYScaleCenterChB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYScaleConvRatioChB = new System.Windows.Forms.NumericUpDown();
            this.groupBoxWaveformDetailChA = new System.Windows.Forms.GroupBox();
            this.labelWaveformXOffsetSkewChA = new System.Windows.Forms.Label();
            this.numericUpDownXOffsetSkewChA = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.buttonAdjustYScalseCenterChA = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.numericUpDownYScaleCenterChA = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownYScaleConvRatioChA = new System.Windows.Forms.NumericUpDown();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.buttonSelectPixelFile = new System.Windows.Forms.Button();
            this.textBoxPixelFile = new System.Windows.Forms.TextBox();
            this.tabPageSupportInfo = new System.Windows.Forms.TabPage();
            this.groupBoxSupportInfo = new System.Windows.Forms.GroupBox();
            this.groupBoxSupportInfoCHD = new System.Windows.Forms.GroupBox();
            this.numericUpDownAttenuatorCHD = new System.Windows.Forms.NumericUpDown();
            this.label1AttenuatorCHD = new System.Windows.Forms.Label();
            this.label1SupportInfoCHD = new System.Windows.Forms.Label();
            this.buttonSelectSupportInfoCHD = new System.Windows.Forms.Button();
            this.textBoxSupportInfoFileCHD = new System.Windows.Forms.TextBox();
            this.groupBoxSupportInfoCHC = new System.Windows.Forms.GroupBox();
            this.numericUpDownAttenuatorCHC = new System.Windows.Forms.NumericUpDown();
            this.labelAttenuatorCHC = new System.Windows.Forms.Label();
            this.labelSupportInfoCHC = new System.Windows.Forms.Label();
            this.buttonSelectSupportInfoCHC = new System.Windows.Forms.Button();
            this.textBoxSupportInfoFileCHC = new System.Windows.Forms.TextBox();
            this.groupBoxSupportInfoCHB = new System.Windows.Forms.GroupBox();
            this.numericUpDownAttenuatorCHB = new System.Windows.Forms.NumericUpDown();
            this.labelAttenuatorCHB = new System.Windows.Forms.Label();
            this.labelSupportInfoCHB = new System.Windows.Forms.Label();
            this.buttonSelectSupportInfoCHB = new System.Windows.Forms.Button();
            this.textBoxSupportInfoFileCHB = new System.Windows.Forms.TextBox();
            this.groupBoxSupportInfoCHA = new System.Windows.Forms.GroupBox();
            this.numericUpDownAttenuatorCHA = new System.Windows.Forms.NumericUpDown();
            this.labelAttenuatorCHA = new System.Windows.Forms.Label();
            this.labelSupportInfoFileCHA = new System.Windows.Forms.Label();
            this.buttonSelectSupportInfoFileCHA = new System.Windows.Forms.Button();
            this.textBoxSupportInfoFileCHA = new System.Windows.Forms.TextBox();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.buttonDbgDumpFile = new System.Windows.Forms.Button();
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.checkBoxLogEnable = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxLogReceive = new System.Windows.Forms.CheckBox();
            this.checkBoxLogSend = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDivedeSize = new System.Windows.Forms.ComboBox();
            this.textBoxLogFile = new System.Windows.Forms.TextBox();
            this.buttonSelectLogFile = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxConnectStatus = new System.Windows.Forms.PictureBox();
            this.openFileDialogWaveformFile = new System.Windows.Forms.OpenFileDialog();
            this.checkBox60GScope = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.groupBoxConvertFileType.SuspendLayout();
            this.groupBoxOption.SuspendLayout();
            this.panelEther.SuspendLayout();
            this.panelPort.SuspendLayout();
            this.panelIP.SuspendLayout();
            this.tabPageVersion.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panelFPGADDS.SuspendLayout();
            this.panelSampler2.SuspendLayout();
            this.panelSampler1.SuspendLayout();
            this.panelOE2.SuspendLayout();
            this.panelOE1.SuspendLayout();
            this.panelTrigger.SuspendLayout();
            this.panelCRU.SuspendLayout();
            this.panelFPGAScope.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelScope.SuspendLayout();
            this.tabPageFunction.SuspendLayout();
            this.groupBoxRate.SuspendLayout();
            this.groupBoxCRU.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalTempr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrTempr)).BeginInit();
            this.tabPagePixel.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBoxWaveformDetailChD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChD)).BeginInit();
            this.groupBoxWaveformDetailChC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChC)).BeginInit();
            this.groupBoxWaveformDetailChB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChB)).BeginInit();
            this.groupBoxWaveformDetailChA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChA)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tabPageSupportInfo.SuspendLayout();
            this.groupBoxSupportInfo.SuspendLayout();
            this.groupBoxSupportInfoCHD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHD)).BeginInit();
            this.groupBoxSupportInfoCHC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHC)).BeginInit();
            this.groupBoxSupportInfoCHB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHB)).BeginInit();
            this.groupBoxSupportInfoCHA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHA)).BeginInit();
            this.tabPageLog.SuspendLayout();
            this.groupBoxLog.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSystem);
            this.tabControl1.Controls.Add(this.tabPageVersion);
            this.tabControl1.Controls.Add(this.tabPageFunction);
            this.tabControl1.Controls.Add(this.tabPagePixel);
            this.tabControl1.Controls.Add(this.tabPageSupportInfo);
            this.tabControl1.Controls.Add(this.tabPageLog);
            this.tabControl1.Location = new System.Drawing.Point(11, 91);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(304, 520);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Controls.Add(this.checkBox60GScope);
            this.tabPageSystem.Controls.Add(this.checkBoxOldStyle);
            this.tabPageSystem.Controls.Add(this.groupBoxConvertFileType);
            this.tabPageSystem.Controls.Add(this.groupBoxOption);
            this.tabPageSystem.Controls.Add(this.checkBoxServerStart);
            this.tabPageSystem.Controls.Add(this.panelEther);
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(296, 494);
            this.tabPageSystem.TabIndex = 0;
            this.tabPageSystem.Text = "System";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // checkBoxOldStyle
            // 
            this.checkBoxOldStyle.AutoSize = true;
            this.checkBoxOldStyle.Location = new System.Drawing.Point(26, 287);
            this.checkBoxOldStyle.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxOldStyle.Name = "checkBoxOldStyle";
            this.checkBoxOldStyle.Size = new System.Drawing.Size(169, 16);
            this.checkBoxOldStyle.TabIndex = 9;
            this.checkBoxOldStyle.Text = "Waveform Convert Old Style";
            this.checkBoxOldStyle.UseVisualStyleBackColor = true;
            this.checkBoxOldStyle.CheckedChanged += new System.EventHandler(this.checkBoxOldStyle_CheckedChanged);
            // 
            // groupBoxConvertFileType
            // 
            this.groupBoxConvertFileType.Controls.Add(this.radioButtonSupportInformation);
            this.groupBoxConvertFileType.Controls.Add(this.radioButtonPixel);
            this.groupBoxConvertFileType.Location = new System.Drawing.Point(27, 309);
            this.groupBoxConvertFileType.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxConvertFileType.Name = "groupBoxConvertFileType";
            this.groupBoxConvertFileType.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxConvertFileType.Size = new System.Drawing.Size(240, 42);
            this.groupBoxConvertFileType.TabIndex = 8;
            this.groupBoxConvertFileType.TabStop = false;
            this.groupBoxConvertFileType.Text = "Sampling Data Convert File Type";
            // 
            // radioButtonSupportInformation
            // 
            this.radioButtonSupportInformation.AutoSize = true;
            this.radioButtonSupportInformation.Location = new System.Drawing.Point(104, 17);
            this.radioButtonSupportInformation.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonSupportInformation.Name = "radioButtonSupportInformation";
            this.radioButtonSupportInformation.Size = new System.Drawing.Size(123, 16);
            this.radioButtonSupportInformation.TabIndex = 1;
            this.radioButtonSupportInformation.Text = "Support Information";
            this.radioButtonSupportInformation.UseVisualStyleBackColor = true;
            this.radioButtonSupportInformation.CheckedChanged += new System.EventHandler(this.radioButtonConvertFile_CheckedChanged);
            // 
            // radioButtonPixel
            // 
            this.radioButtonPixel.AutoSize = true;
            this.radioButtonPixel.Location = new System.Drawing.Point(13, 18);
            this.radioButtonPixel.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonPixel.Name = "radioButtonPixel";
            this.radioButtonPixel.Size = new System.Drawing.Size(48, 16);
            this.radioButtonPixel.TabIndex = 0;
            this.radioButtonPixel.Text = "Pixel";
            this.radioButtonPixel.UseVisualStyleBackColor = true;
            this.radioButtonPixel.CheckedChanged += new System.EventHandler(this.radioButtonConvertFile_CheckedChanged);
            // 
            // groupBoxOption
            // 
            this.groupBoxOption.Controls.Add(this.checkBoxSWDM4Opt061);
            this.groupBoxOption.Controls.Add(this.labelEquipmentType);
            this.groupBoxOption.Controls.Add(this.comboBoxEquipmentType);
            this.groupBoxOption.Controls.Add(this.checkBoxGalvorioSpecialOpt060);
            this.groupBoxOption.Controls.Add(this.checkBoxCRUExtOpt059);
            this.groupBoxOption.Controls.Add(this.checkBoxPrecisionTimeBaseOpt024);
            this.groupBoxOption.Controls.Add(this.labelScopeOption);
            this.groupBoxOption.Controls.Add(this.labelCRUOption);
            this.groupBoxOption.Controls.Add(this.comboBoxScopeOption);
            this.groupBoxOption.Controls.Add(this.comboBoxCRUOption);
            this.groupBoxOption.Location = new System.Drawing.Point(27, 102);
            this.groupBoxOption.Name = "groupBoxOption";
            this.groupBoxOption.Size = new System.Drawing.Size(240, 180);
            this.groupBoxOption.TabIndex = 7;
            this.groupBoxOption.TabStop = false;
            this.groupBoxOption.Text = "Equipment";
            // 
            // checkBoxSWDM4Opt061
            // 
            this.checkBoxSWDM4Opt061.AutoSize = true;
            this.checkBoxSWDM4Opt061.Location = new System.Drawing.Point(23, 153);
            this.checkBoxSWDM4Opt061.Name = "checkBoxSWDM4Opt061";
            this.checkBoxSWDM4Opt061.Size = new System.Drawing.Size(117, 16);
            this.checkBoxSWDM4Opt061.TabIndex = 15;
            this.checkBoxSWDM4Opt061.Text = "SWDM4 (Opt-061)";
            this.checkBoxSWDM4Opt061.UseVisualStyleBackColor = true;
            this.checkBoxSWDM4Opt061.CheckedChanged += new System.EventHandler(this.checkBoxSWDM4Opt061_CheckedChanged);
            // 
            // labelEquipmentType
            // 
            this.labelEquipmentType.AutoSize = true;
            this.labelEquipmentType.Location = new System.Drawing.Point(21, 14);
            this.labelEquipmentType.Name = "labelEquipmentType";
            this.labelEquipmentType.Size = new System.Drawing.Size(87, 12);
            this.labelEquipmentType.TabIndex = 14;
            this.labelEquipmentType.Text = "Equipment Type";
            // 
            // comboBoxEquipmentType
            // 
            this.comboBoxEquipmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEquipmentType.FormattingEnabled = true;
            this.comboBoxEquipmentType.Location = new System.Drawing.Point(131, 11);
            this.comboBoxEquipmentType.Name = "comboBoxEquipmentType";
            this.comboBoxEquipmentType.Size = new System.Drawing.Size(98, 20);
            this.comboBoxEquipmentType.TabIndex = 13;
            this.comboBoxEquipmentType.SelectedValueChanged += new System.EventHandler(this.comboBoxEquipmentType_SelectedValueChanged);
            // 
            // checkBoxGalvorioSpecialOpt060
            // 
            this.checkBoxGalvorioSpecialOpt060.AutoSize = true;
            this.checkBoxGalvorioSpecialOpt060.Location = new System.Drawing.Point(23, 131);
            this.checkBoxGalvorioSpecialOpt060.Name = "checkBoxGalvorioSpecialOpt060";
            this.checkBoxGalvorioSpecialOpt060.Size = new System.Drawing.Size(156, 16);
            this.checkBoxGalvorioSpecialOpt060.TabIndex = 12;
            this.checkBoxGalvorioSpecialOpt060.Text = "Galvorio Special (Opt-060)";
            this.checkBoxGalvorioSpecialOpt060.UseVisualStyleBackColor = true;
            this.checkBoxGalvorioSpecialOpt060.CheckedChanged += new System.EventHandler(this.checkBoxGalvorioOpt060_CheckedChanged);
            // 
            // checkBoxCRUExtOpt059
            // 
            this.checkBoxCRUExtOpt059.AutoSize = true;
            this.checkBoxCRUExtOpt059.Location = new System.Drawing.Point(23, 109);
            this.checkBoxCRUExtOpt059.Name = "checkBoxCRUExtOpt059";
            this.checkBoxCRUExtOpt059.Size = new System.Drawing.Size(134, 16);
            this.checkBoxCRUExtOpt059.TabIndex = 11;
            this.checkBoxCRUExtOpt059.Text = "CRU 28.9G (Opt-059)";
            this.checkBoxCRUExtOpt059.UseVisualStyleBackColor = true;
            this.checkBoxCRUExtOpt059.CheckedChanged += new System.EventHandler(this.checkBoxCRUExtOpt059_CheckedChanged);
            // 
            // checkBoxPrecisionTimeBaseOpt024
            // 
            this.checkBoxPrecisionTimeBaseOpt024.AutoSize = true;
            this.checkBoxPrecisionTimeBaseOpt024.Location = new System.Drawing.Point(23, 87);
            this.checkBoxPrecisionTimeBaseOpt024.Name = "checkBoxPrecisionTimeBaseOpt024";
            this.checkBoxPrecisionTimeBaseOpt024.Size = new System.Drawing.Size(165, 16);
            this.checkBoxPrecisionTimeBaseOpt024.TabIndex = 10;
            this.checkBoxPrecisionTimeBaseOpt024.Text = "Precision Trigger (Opt-024)";
            this.checkBoxPrecisionTimeBaseOpt024.UseVisualStyleBackColor = true;
            this.checkBoxPrecisionTimeBaseOpt024.CheckedChanged += new System.EventHandler(this.checkBoxPrecisionTimeBaseOpt024_CheckedChanged);
            // 
            // labelScopeOption
            // 
            this.labelScopeOption.AutoSize = true;
            this.labelScopeOption.Location = new System.Drawing.Point(21, 40);
            this.labelScopeOption.Name = "labelScopeOption";
            this.labelScopeOption.Size = new System.Drawing.Size(73, 12);
            this.labelScopeOption.TabIndex = 0;
            this.labelScopeOption.Text = "Scope Option";
            // 
            // labelCRUOption
            // 
            this.labelCRUOption.AutoSize = true;
            this.labelCRUOption.Location = new System.Drawing.Point(21, 66);
            this.labelCRUOption.Name = "labelCRUOption";
            this.labelCRUOption.Size = new System.Drawing.Size(66, 12);
            this.labelCRUOption.TabIndex = 0;
            this.labelCRUOption.Text = "CRU Option";
            // 
            // comboBoxScopeOption
            // 
            this.comboBoxScopeOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScopeOption.FormattingEnabled = true;
            this.comboBoxScopeOption.Location = new System.Drawing.Point(131, 37);
            this.comboBoxScopeOption.Name = "comboBoxScopeOption";
            this.comboBoxScopeOption.Size = new System.Drawing.Size(98, 20);
            this.comboBoxScopeOption.TabIndex = 0;
            this.comboBoxScopeOption.SelectedIndexChanged += new System.EventHandler(this.comboBoxModuleOption_SelectedIndexChanged);
            // 
            // comboBoxCRUOption
            // 
            this.comboBoxCRUOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCRUOption.FormattingEnabled = true;
            this.comboBoxCRUOption.Location = new System.Drawing.Point(131, 63);
            this.comboBoxCRUOption.Name = "comboBoxCRUOption";
            this.comboBoxCRUOption.Size = new System.Drawing.Size(98, 20);
            this.comboBoxCRUOption.TabIndex = 1;
            this.comboBoxCRUOption.SelectedIndexChanged += new System.EventHandler(this.comboBoxCRUOption_SelectedIndexChanged);
            // 
            // checkBoxServerStart
            // 
            this.checkBoxServerStart.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxServerStart.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxServerStart.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.checkBoxServerStart.Location = new System.Drawing.Point(18, 9);
            this.checkBoxServerStart.Name = "checkBoxServerStart";
            this.checkBoxServerStart.Size = new System.Drawing.Size(261, 37);
            this.checkBoxServerStart.TabIndex = 0;
            this.checkBoxServerStart.Text = "Start Server";
            this.checkBoxServerStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxServerStart.UseVisualStyleBackColor = true;
            this.checkBoxServerStart.CheckedChanged += new System.EventHandler(this.checkBoxServerStart_CheckedChanged);
            // 
            // panelEther
            // 
            this.panelEther.BackColor = System.Drawing.Color.Gainsboro;
            this.panelEther.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEther.Controls.Add(this.panelPort);
            this.panelEther.Controls.Add(this.labelPort);
            this.panelEther.Controls.Add(this.panelIP);
            this.panelEther.Controls.Add(this.labelIP);
            this.panelEther.Location = new System.Drawing.Point(18, 54);
            this.panelEther.Name = "panelEther";
            this.panelEther.Size = new System.Drawing.Size(261, 32);
            this.panelEther.TabIndex = 1;
            // 
            // panelPort
            // 
            this.panelPort.BackColor = System.Drawing.Color.White;
            this.panelPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPort.Controls.Add(this.textBoxPort);
            this.panelPort.Location = new System.Drawing.Point(186, 6);
            this.panelPort.Name = "panelPort";
            this.panelPort.Size = new System.Drawing.Size(42, 18);
            this.panelPort.TabIndex = 10;
            // 
            // textBoxPort
            // 
            this.textBoxPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPort.Location = new System.Drawing.Point(3, 2);
            this.textBoxPort.MaxLength = 5;
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(34, 12);
            this.textBoxPort.TabIndex = 4;
            this.textBoxPort.Text = "63802";
            this.textBoxPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPort.TextChanged += new System.EventHandler(this.textBoxCommIpPort_TextChanged);
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(158, 9);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 12);
            this.labelPort.TabIndex = 9;
            this.labelPort.Text = "Port";
            // 
            // panelIP
            // 
            this.panelIP.BackColor = System.Drawing.Color.White;
            this.panelIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelIP.Controls.Add(this.textBoxIP4);
            this.panelIP.Controls.Add(this.labelDot3);
            this.panelIP.Controls.Add(this.textBoxIP3);
            this.panelIP.Controls.Add(this.labelDot2);
            this.panelIP.Controls.Add(this.textBoxIP2);
            this.panelIP.Controls.Add(this.labelDot1);
            this.panelIP.Controls.Add(this.textBoxIP1);
            this.panelIP.Location = new System.Drawing.Point(21, 6);
            this.panelIP.Name = "panelIP";
            this.panelIP.Size = new System.Drawing.Size(98, 18);
            this.panelIP.TabIndex = 0;
            // 
            // textBoxIP4
            // 
            this.textBoxIP4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIP4.Location = new System.Drawing.Point(75, 2);
            this.textBoxIP4.MaxLength = 3;
            this.textBoxIP4.Name = "textBoxIP4";
            this.textBoxIP4.Size = new System.Drawing.Size(18, 12);
            this.textBoxIP4.TabIndex = 3;
            this.textBoxIP4.Text = "1";
            this.textBoxIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIP4.TextChanged += new System.EventHandler(this.textBoxCommIpPort_TextChanged);
            // 
            // labelDot3
            // 
            this.labelDot3.AutoSize = true;
            this.labelDot3.Location = new System.Drawing.Point(69, 2);
            this.labelDot3.Name = "labelDot3";
            this.labelDot3.Size = new System.Drawing.Size(7, 12);
            this.labelDot3.TabIndex = 13;
            this.labelDot3.Text = ".";
            // 
            // textBoxIP3
            // 
            this.textBoxIP3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIP3.Location = new System.Drawing.Point(51, 2);
            this.textBoxIP3.MaxLength = 3;
            this.textBoxIP3.Name = "textBoxIP3";
            this.textBoxIP3.Size = new System.Drawing.Size(18, 12);
            this.textBoxIP3.TabIndex = 2;
            this.textBoxIP3.Text = "0";
            this.textBoxIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIP3.TextChanged += new System.EventHandler(this.textBoxCommIpPort_TextChanged);
            // 
            // labelDot2
            // 
            this.labelDot2.AutoSize = true;
            this.labelDot2.Location = new System.Drawing.Point(45, 2);
            this.labelDot2.Name = "labelDot2";
            this.labelDot2.Size = new System.Drawing.Size(7, 12);
            this.labelDot2.TabIndex = 11;
            this.labelDot2.Text = ".";
            // 
            // textBoxIP2
            // 
            this.textBoxIP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIP2.Location = new System.Drawing.Point(27, 2);
            this.textBoxIP2.MaxLength = 3;
            this.textBoxIP2.Name = "textBoxIP2";
            this.textBoxIP2.Size = new System.Drawing.Size(18, 12);
            this.textBoxIP2.TabIndex = 1;
            this.textBoxIP2.Text = "0";
            this.textBoxIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIP2.TextChanged += new System.EventHandler(this.textBoxCommIpPort_TextChanged);
            // 
            // labelDot1
            // 
            this.labelDot1.AutoSize = true;
            this.labelDot1.Location = new System.Drawing.Point(21, 2);
            this.labelDot1.Name = "labelDot1";
            this.labelDot1.Size = new System.Drawing.Size(7, 12);
            this.labelDot1.TabIndex = 9;
            this.labelDot1.Text = ".";
            // 
            // textBoxIP1
            // 
            this.textBoxIP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxIP1.Location = new System.Drawing.Point(3, 2);
            this.textBoxIP1.MaxLength = 3;
            this.textBoxIP1.Name = "textBoxIP1";
            this.textBoxIP1.Size = new System.Drawing.Size(18, 12);
            this.textBoxIP1.TabIndex = 0;
            this.textBoxIP1.Text = "127";
            this.textBoxIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxIP1.TextChanged += new System.EventHandler(this.textBoxCommIpPort_TextChanged);
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Location = new System.Drawing.Point(6, 9);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(15, 12);
            this.labelIP.TabIndex = 7;
            this.labelIP.Text = "IP";
            // 
            // tabPageVersion
            // 
            this.tabPageVersion.Controls.Add(this.groupBox8);
            this.tabPageVersion.Location = new System.Drawing.Point(4, 22);
            this.tabPageVersion.Name = "tabPageVersion";
            this.tabPageVersion.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVersion.Size = new System.Drawing.Size(296, 494);
            this.tabPageVersion.TabIndex = 1;
            this.tabPageVersion.Text = "Version";
            this.tabPageVersion.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.panelFPGADDS);
            this.groupBox8.Controls.Add(this.label54);
            this.groupBox8.Controls.Add(this.label53);
            this.groupBox8.Controls.Add(this.panelSampler2);
            this.groupBox8.Controls.Add(this.panelSampler1);
            this.groupBox8.Controls.Add(this.panelOE2);
            this.groupBox8.Controls.Add(this.panelOE1);
            this.groupBox8.Controls.Add(this.panelTrigger);
            this.groupBox8.Controls.Add(this.panelCRU);
            this.groupBox8.Controls.Add(this.label52);
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.Controls.Add(this.label50);
            this.groupBox8.Controls.Add(this.label49);
            this.groupBox8.Controls.Add(this.label48);
            this.groupBox8.Controls.Add(this.label47);
            this.groupBox8.Controls.Add(this.label45);
            this.groupBox8.Controls.Add(this.panelFPGAScope);
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.panel2);
            this.groupBox8.Controls.Add(this.panelScope);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Location = new System.Drawing.Point(18, 10);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(261, 270);
            this.groupBox8.TabIndex = 13;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Maintenance";
            // 
            // panelFPGADDS
            // 
            this.panelFPGADDS.BackColor = System.Drawing.Color.White;
            this.panelFPGADDS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFPGADDS.Controls.Add(this.label46);
            this.panelFPGADDS.Controls.Add(this.textBox2FPGAVerF);
            this.panelFPGADDS.Controls.Add(this.textBox2FPGAVerL);
            this.panelFPGADDS.Controls.Add(this.label44);
            this.panelFPGADDS.Controls.Add(this.textBox2FPGAVerH);
            this.panelFPGADDS.Location = new System.Drawing.Point(166, 237);
            this.panelFPGADDS.Name = "panelFPGADDS";
            this.panelFPGADDS.Size = new System.Drawing.Size(77, 18);
            this.panelFPGADDS.TabIndex = 45;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(19, 2);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(7, 12);
            this.label46.TabIndex = 14;
            this.label46.Text = ".";
            // 
            // textBox2FPGAVerF
            // 
            this.textBox2FPGAVerF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2FPGAVerF.Location = new System.Drawing.Point(1, 2);
            this.textBox2FPGAVerF.MaxLength = 3;
            this.textBox2FPGAVerF.Name = "textBox2FPGAVerF";
            this.textBox2FPGAVerF.Size = new System.Drawing.Size(18, 12);
            this.textBox2FPGAVerF.TabIndex = 13;
            this.textBox2FPGAVerF.Text = "0";
            this.textBox2FPGAVerF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox2FPGAVerL
            // 
            this.textBox2FPGAVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2FPGAVerL.Location = new System.Drawing.Point(47, 2);
            this.textBox2FPGAVerL.MaxLength = 3;
            this.textBox2FPGAVerL.Name = "textBox2FPGAVerL";
            this.textBox2FPGAVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox2FPGAVerL.TabIndex = 12;
            this.textBox2FPGAVerL.Text = "0";
            this.textBox2FPGAVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(41, 2);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(7, 12);
            this.label44.TabIndex = 11;
            this.label44.Text = ".";
            // 
            // textBox2FPGAVerH
            // 
            this.textBox2FPGAVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2FPGAVerH.Location = new System.Drawing.Point(23, 2);
            this.textBox2FPGAVerH.MaxLength = 3;
            this.textBox2FPGAVerH.Name = "textBox2FPGAVerH";
            this.textBox2FPGAVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox2FPGAVerH.TabIndex = 10;
            this.textBox2FPGAVerH.Text = "0";
            this.textBox2FPGAVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(121, 240);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(28, 12);
            this.label54.TabIndex = 44;
            this.label54.Text = "DDS";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(121, 217);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(36, 12);
            this.label53.TabIndex = 43;
            this.label53.Text = "Scope";
            // 
            // panelSampler2
            // 
            this.panelSampler2.BackColor = System.Drawing.Color.White;
            this.panelSampler2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSampler2.Controls.Add(this.textBox8HWVerL);
            this.panelSampler2.Controls.Add(this.label42);
            this.panelSampler2.Controls.Add(this.textBox8HWVerM);
            this.panelSampler2.Controls.Add(this.label43);
            this.panelSampler2.Controls.Add(this.textBox8HWVerH);
            this.panelSampler2.Location = new System.Drawing.Point(166, 162);
            this.panelSampler2.Name = "panelSampler2";
            this.panelSampler2.Size = new System.Drawing.Size(77, 18);
            this.panelSampler2.TabIndex = 42;
            // 
            // textBox8HWVerL
            // 
            this.textBox8HWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox8HWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBox8HWVerL.MaxLength = 3;
            this.textBox8HWVerL.Name = "textBox8HWVerL";
            this.textBox8HWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox8HWVerL.TabIndex = 12;
            this.textBox8HWVerL.Text = "00";
            this.textBox8HWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(45, 2);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(7, 12);
            this.label42.TabIndex = 11;
            this.label42.Text = ".";
            // 
            // textBox8HWVerM
            // 
            this.textBox8HWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox8HWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBox8HWVerM.MaxLength = 3;
            this.textBox8HWVerM.Name = "textBox8HWVerM";
            this.textBox8HWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBox8HWVerM.TabIndex = 10;
            this.textBox8HWVerM.Text = "00";
            this.textBox8HWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(21, 2);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(7, 12);
            this.label43.TabIndex = 9;
            this.label43.Text = ".";
            // 
            // textBox8HWVerH
            // 
            this.textBox8HWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox8HWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBox8HWVerH.MaxLength = 2;
            this.textBox8HWVerH.Name = "textBox8HWVerH";
            this.textBox8HWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox8HWVerH.TabIndex = 9;
            this.textBox8HWVerH.Text = "00";
            this.textBox8HWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelSampler1
            // 
            this.panelSampler1.BackColor = System.Drawing.Color.White;
            this.panelSampler1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSampler1.Controls.Add(this.textBox7HWVerL);
            this.panelSampler1.Controls.Add(this.label40);
            this.panelSampler1.Controls.Add(this.textBox7HWVerM);
            this.panelSampler1.Controls.Add(this.label41);
            this.panelSampler1.Controls.Add(this.textBox7HWVerH);
            this.panelSampler1.Location = new System.Drawing.Point(166, 138);
            this.panelSampler1.Name = "panelSampler1";
            this.panelSampler1.Size = new System.Drawing.Size(77, 18);
            this.panelSampler1.TabIndex = 41;
            // 
            // textBox7HWVerL
            // 
            this.textBox7HWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox7HWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBox7HWVerL.MaxLength = 3;
            this.textBox7HWVerL.Name = "textBox7HWVerL";
            this.textBox7HWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox7HWVerL.TabIndex = 12;
            this.textBox7HWVerL.Text = "00";
            this.textBox7HWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(45, 2);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(7, 12);
            this.label40.TabIndex = 11;
            this.label40.Text = ".";
            // 
            // textBox7HWVerM
            // 
            this.textBox7HWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox7HWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBox7HWVerM.MaxLength = 3;
            this.textBox7HWVerM.Name = "textBox7HWVerM";
            this.textBox7HWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBox7HWVerM.TabIndex = 10;
            this.textBox7HWVerM.Text = "00";
            this.textBox7HWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(21, 2);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(7, 12);
            this.label41.TabIndex = 9;
            this.label41.Text = ".";
            // 
            // textBox7HWVerH
            // 
            this.textBox7HWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox7HWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBox7HWVerH.MaxLength = 2;
            this.textBox7HWVerH.Name = "textBox7HWVerH";
            this.textBox7HWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox7HWVerH.TabIndex = 9;
            this.textBox7HWVerH.Text = "00";
            this.textBox7HWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelOE2
            // 
            this.panelOE2.BackColor = System.Drawing.Color.White;
            this.panelOE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOE2.Controls.Add(this.textBox6HWVerL);
            this.panelOE2.Controls.Add(this.label38);
            this.panelOE2.Controls.Add(this.textBox6HWVerM);
            this.panelOE2.Controls.Add(this.label39);
            this.panelOE2.Controls.Add(this.textBox6HWVerH);
            this.panelOE2.Location = new System.Drawing.Point(166, 114);
            this.panelOE2.Name = "panelOE2";
            this.panelOE2.Size = new System.Drawing.Size(77, 18);
            this.panelOE2.TabIndex = 40;
            // 
            // textBox6HWVerL
            // 
            this.textBox6HWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox6HWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBox6HWVerL.MaxLength = 3;
            this.textBox6HWVerL.Name = "textBox6HWVerL";
            this.textBox6HWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox6HWVerL.TabIndex = 12;
            this.textBox6HWVerL.Text = "00";
            this.textBox6HWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(45, 2);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(7, 12);
            this.label38.TabIndex = 11;
            this.label38.Text = ".";
            // 
            // textBox6HWVerM
            // 
            this.textBox6HWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox6HWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBox6HWVerM.MaxLength = 3;
            this.textBox6HWVerM.Name = "textBox6HWVerM";
            this.textBox6HWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBox6HWVerM.TabIndex = 10;
            this.textBox6HWVerM.Text = "00";
            this.textBox6HWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(21, 2);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(7, 12);
            this.label39.TabIndex = 9;
            this.label39.Text = ".";
            // 
            // textBox6HWVerH
            // 
            this.textBox6HWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox6HWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBox6HWVerH.MaxLength = 2;
            this.textBox6HWVerH.Name = "textBox6HWVerH";
            this.textBox6HWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox6HWVerH.TabIndex = 9;
            this.textBox6HWVerH.Text = "00";
            this.textBox6HWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelOE1
            // 
            this.panelOE1.BackColor = System.Drawing.Color.White;
            this.panelOE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOE1.Controls.Add(this.textBox5HWVerL);
            this.panelOE1.Controls.Add(this.label36);
            this.panelOE1.Controls.Add(this.textBox5HWVerM);
            this.panelOE1.Controls.Add(this.label37);
            this.panelOE1.Controls.Add(this.textBox5HWVerH);
            this.panelOE1.Location = new System.Drawing.Point(166, 90);
            this.panelOE1.Name = "panelOE1";
            this.panelOE1.Size = new System.Drawing.Size(77, 18);
            this.panelOE1.TabIndex = 39;
            // 
            // textBox5HWVerL
            // 
            this.textBox5HWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5HWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBox5HWVerL.MaxLength = 3;
            this.textBox5HWVerL.Name = "textBox5HWVerL";
            this.textBox5HWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox5HWVerL.TabIndex = 12;
            this.textBox5HWVerL.Text = "00";
            this.textBox5HWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(45, 2);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(7, 12);
            this.label36.TabIndex = 11;
            this.label36.Text = ".";
            // 
            // textBox5HWVerM
            // 
            this.textBox5HWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5HWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBox5HWVerM.MaxLength = 3;
            this.textBox5HWVerM.Name = "textBox5HWVerM";
            this.textBox5HWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBox5HWVerM.TabIndex = 10;
            this.textBox5HWVerM.Text = "00";
            this.textBox5HWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(21, 2);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(7, 12);
            this.label37.TabIndex = 9;
            this.label37.Text = ".";
            // 
            // textBox5HWVerH
            // 
            this.textBox5HWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5HWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBox5HWVerH.MaxLength = 2;
            this.textBox5HWVerH.Name = "textBox5HWVerH";
            this.textBox5HWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox5HWVerH.TabIndex = 9;
            this.textBox5HWVerH.Text = "00";
            this.textBox5HWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelTrigger
            // 
            this.panelTrigger.BackColor = System.Drawing.Color.White;
            this.panelTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTrigger.Controls.Add(this.textBox4HWVerL);
            this.panelTrigger.Controls.Add(this.label34);
            this.panelTrigger.Controls.Add(this.textBox4HWVerM);
            this.panelTrigger.Controls.Add(this.label35);
            this.panelTrigger.Controls.Add(this.textBox4HWVerH);
            this.panelTrigger.Location = new System.Drawing.Point(166, 66);
            this.panelTrigger.Name = "panelTrigger";
            this.panelTrigger.Size = new System.Drawing.Size(77, 18);
            this.panelTrigger.TabIndex = 38;
            // 
            // textBox4HWVerL
            // 
            this.textBox4HWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4HWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBox4HWVerL.MaxLength = 3;
            this.textBox4HWVerL.Name = "textBox4HWVerL";
            this.textBox4HWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox4HWVerL.TabIndex = 12;
            this.textBox4HWVerL.Text = "00";
            this.textBox4HWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(45, 2);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(7, 12);
            this.label34.TabIndex = 11;
            this.label34.Text = ".";
            // 
            // textBox4HWVerM
            // 
            this.textBox4HWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4HWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBox4HWVerM.MaxLength = 3;
            this.textBox4HWVerM.Name = "textBox4HWVerM";
            this.textBox4HWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBox4HWVerM.TabIndex = 10;
            this.textBox4HWVerM.Text = "00";
            this.textBox4HWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(21, 2);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(7, 12);
            this.label35.TabIndex = 9;
            this.label35.Text = ".";
            // 
            // textBox4HWVerH
            // 
            this.textBox4HWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4HWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBox4HWVerH.MaxLength = 2;
            this.textBox4HWVerH.Name = "textBox4HWVerH";
            this.textBox4HWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox4HWVerH.TabIndex = 9;
            this.textBox4HWVerH.Text = "00";
            this.textBox4HWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelCRU
            // 
            this.panelCRU.BackColor = System.Drawing.Color.White;
            this.panelCRU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCRU.Controls.Add(this.textBox3HWVerL);
            this.panelCRU.Controls.Add(this.label32);
            this.panelCRU.Controls.Add(this.textBox3HWVerM);
            this.panelCRU.Controls.Add(this.label33);
            this.panelCRU.Controls.Add(this.textBox3HWVerH);
            this.panelCRU.Location = new System.Drawing.Point(166, 42);
            this.panelCRU.Name = "panelCRU";
            this.panelCRU.Size = new System.Drawing.Size(77, 18);
            this.panelCRU.TabIndex = 37;
            // 
            // textBox3HWVerL
            // 
            this.textBox3HWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3HWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBox3HWVerL.MaxLength = 3;
            this.textBox3HWVerL.Name = "textBox3HWVerL";
            this.textBox3HWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBox3HWVerL.TabIndex = 12;
            this.textBox3HWVerL.Text = "00";
            this.textBox3HWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(45, 2);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(7, 12);
            this.label32.TabIndex = 11;
            this.label32.Text = ".";
            // 
            // textBox3HWVerM
            // 
            this.textBox3HWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3HWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBox3HWVerM.MaxLength = 3;
            this.textBox3HWVerM.Name = "textBox3HWVerM";
            this.textBox3HWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBox3HWVerM.TabIndex = 10;
            this.textBox3HWVerM.Text = "00";
            this.textBox3HWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(21, 2);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(7, 12);
            this.label33.TabIndex = 9;
            this.label33.Text = ".";
            // 
            // textBox3HWVerH
            // 
            this.textBox3HWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3HWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBox3HWVerH.MaxLength = 2;
            this.textBox3HWVerH.Name = "textBox3HWVerH";
            this.textBox3HWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBox3HWVerH.TabIndex = 9;
            this.textBox3HWVerH.Text = "00";
            this.textBox3HWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(105, 167);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(58, 12);
            this.label52.TabIndex = 35;
            this.label52.Text = "Sampler#2";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(105, 143);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(58, 12);
            this.label51.TabIndex = 34;
            this.label51.Text = "Sampler#1";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(105, 119);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(32, 12);
            this.label50.TabIndex = 33;
            this.label50.Text = "OE#2";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(105, 95);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(32, 12);
            this.label49.TabIndex = 32;
            this.label49.Text = "OE#1";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(105, 71);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(41, 12);
            this.label48.TabIndex = 31;
            this.label48.Text = "Trigger";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(105, 47);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(29, 12);
            this.label47.TabIndex = 30;
            this.label47.Text = "CRU";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(105, 24);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(36, 12);
            this.label45.TabIndex = 28;
            this.label45.Text = "Scope";
            // 
            // panelFPGAScope
            // 
            this.panelFPGAScope.BackColor = System.Drawing.Color.White;
            this.panelFPGAScope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFPGAScope.Controls.Add(this.label31);
            this.panelFPGAScope.Controls.Add(this.textBoxFPGAVerF);
            this.panelFPGAScope.Controls.Add(this.textBoxFPGAVerL);
            this.panelFPGAScope.Controls.Add(this.label24);
            this.panelFPGAScope.Controls.Add(this.textBoxFPGAVerH);
            this.panelFPGAScope.Location = new System.Drawing.Point(166, 213);
            this.panelFPGAScope.Name = "panelFPGAScope";
            this.panelFPGAScope.Size = new System.Drawing.Size(77, 18);
            this.panelFPGAScope.TabIndex = 5;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(19, 2);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(7, 12);
            this.label31.TabIndex = 14;
            this.label31.Text = ".";
            // 
            // textBoxFPGAVerF
            // 
            this.textBoxFPGAVerF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFPGAVerF.Location = new System.Drawing.Point(1, 2);
            this.textBoxFPGAVerF.MaxLength = 3;
            this.textBoxFPGAVerF.Name = "textBoxFPGAVerF";
            this.textBoxFPGAVerF.Size = new System.Drawing.Size(18, 12);
            this.textBoxFPGAVerF.TabIndex = 13;
            this.textBoxFPGAVerF.Text = "0";
            this.textBoxFPGAVerF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxFPGAVerL
            // 
            this.textBoxFPGAVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFPGAVerL.Location = new System.Drawing.Point(47, 2);
            this.textBoxFPGAVerL.MaxLength = 3;
            this.textBoxFPGAVerL.Name = "textBoxFPGAVerL";
            this.textBoxFPGAVerL.Size = new System.Drawing.Size(18, 12);
            this.textBoxFPGAVerL.TabIndex = 12;
            this.textBoxFPGAVerL.Text = "0";
            this.textBoxFPGAVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(41, 2);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(7, 12);
            this.label24.TabIndex = 11;
            this.label24.Text = ".";
            // 
            // textBoxFPGAVerH
            // 
            this.textBoxFPGAVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFPGAVerH.Location = new System.Drawing.Point(23, 2);
            this.textBoxFPGAVerH.MaxLength = 3;
            this.textBoxFPGAVerH.Name = "textBoxFPGAVerH";
            this.textBoxFPGAVerH.Size = new System.Drawing.Size(18, 12);
            this.textBoxFPGAVerH.TabIndex = 10;
            this.textBoxFPGAVerH.Text = "0";
            this.textBoxFPGAVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 216);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 12);
            this.label25.TabIndex = 11;
            this.label25.Text = "FPGA version";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.textBoxFWVerL);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.textBoxFWVerH);
            this.panel2.Controls.Add(this.textBoxFWVerF);
            this.panel2.Location = new System.Drawing.Point(166, 188);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(77, 18);
            this.panel2.TabIndex = 4;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(18, 2);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(7, 12);
            this.label30.TabIndex = 13;
            this.label30.Text = ".";
            // 
            // textBoxFWVerL
            // 
            this.textBoxFWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFWVerL.Location = new System.Drawing.Point(47, 2);
            this.textBoxFWVerL.MaxLength = 3;
            this.textBoxFWVerL.Name = "textBoxFWVerL";
            this.textBoxFWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBoxFWVerL.TabIndex = 12;
            this.textBoxFWVerL.Text = "0";
            this.textBoxFWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(41, 2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(7, 12);
            this.label15.TabIndex = 11;
            this.label15.Text = ".";
            // 
            // textBoxFWVerH
            // 
            this.textBoxFWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFWVerH.Location = new System.Drawing.Point(23, 2);
            this.textBoxFWVerH.MaxLength = 3;
            this.textBoxFWVerH.Name = "textBoxFWVerH";
            this.textBoxFWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBoxFWVerH.TabIndex = 10;
            this.textBoxFWVerH.Text = "0";
            this.textBoxFWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxFWVerF
            // 
            this.textBoxFWVerF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFWVerF.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textBoxFWVerF.Location = new System.Drawing.Point(1, 2);
            this.textBoxFWVerF.MaxLength = 3;
            this.textBoxFWVerF.Name = "textBoxFWVerF";
            this.textBoxFWVerF.Size = new System.Drawing.Size(18, 12);
            this.textBoxFWVerF.TabIndex = 9;
            this.textBoxFWVerF.Text = "0";
            this.textBoxFWVerF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelScope
            // 
            this.panelScope.BackColor = System.Drawing.Color.White;
            this.panelScope.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelScope.Controls.Add(this.textBoxHWVerL);
            this.panelScope.Controls.Add(this.label10);
            this.panelScope.Controls.Add(this.textBoxHWVerM);
            this.panelScope.Controls.Add(this.label11);
            this.panelScope.Controls.Add(this.textBoxHWVerH);
            this.panelScope.Location = new System.Drawing.Point(166, 18);
            this.panelScope.Name = "panelScope";
            this.panelScope.Size = new System.Drawing.Size(77, 18);
            this.panelScope.TabIndex = 3;
            // 
            // textBoxHWVerL
            // 
            this.textBoxHWVerL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHWVerL.Location = new System.Drawing.Point(51, 2);
            this.textBoxHWVerL.MaxLength = 3;
            this.textBoxHWVerL.Name = "textBoxHWVerL";
            this.textBoxHWVerL.Size = new System.Drawing.Size(18, 12);
            this.textBoxHWVerL.TabIndex = 12;
            this.textBoxHWVerL.Text = "00";
            this.textBoxHWVerL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(45, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(7, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = ".";
            // 
            // textBoxHWVerM
            // 
            this.textBoxHWVerM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHWVerM.Location = new System.Drawing.Point(27, 2);
            this.textBoxHWVerM.MaxLength = 3;
            this.textBoxHWVerM.Name = "textBoxHWVerM";
            this.textBoxHWVerM.Size = new System.Drawing.Size(18, 12);
            this.textBoxHWVerM.TabIndex = 10;
            this.textBoxHWVerM.Text = "00";
            this.textBoxHWVerM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(7, 12);
            this.label11.TabIndex = 9;
            this.label11.Text = ".";
            // 
            // textBoxHWVerH
            // 
            this.textBoxHWVerH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxHWVerH.Location = new System.Drawing.Point(3, 2);
            this.textBoxHWVerH.MaxLength = 2;
            this.textBoxHWVerH.Name = "textBoxHWVerH";
            this.textBoxHWVerH.Size = new System.Drawing.Size(18, 12);
            this.textBoxHWVerH.TabIndex = 9;
            this.textBoxHWVerH.Text = "00";
            this.textBoxHWVerH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxHWVerH.TextChanged += new System.EventHandler(this.textBoxHWVerH_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 191);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "Firmware version";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "H/W version";
            // 
            // tabPageFunction
            // 
            this.tabPageFunction.Controls.Add(this.groupBoxRate);
            this.tabPageFunction.Controls.Add(this.groupBoxCRU);
            this.tabPageFunction.Controls.Add(this.label22);
            this.tabPageFunction.Controls.Add(this.groupBox5);
            this.tabPageFunction.Location = new System.Drawing.Point(4, 22);
            this.tabPageFunction.Name = "tabPageFunction";
            this.tabPageFunction.Size = new System.Drawing.Size(296, 494);
            this.tabPageFunction.TabIndex = 2;
            this.tabPageFunction.Text = "Function";
            this.tabPageFunction.UseVisualStyleBackColor = true;
            // 
            // groupBoxRate
            // 
            this.groupBoxRate.Controls.Add(this.txtFrequencyMultiplier);
            this.groupBoxRate.Controls.Add(this.lblFrequencyMultiplier);
            this.groupBoxRate.Controls.Add(this.txtInputFreqency);
            this.groupBoxRate.Controls.Add(this.lblInputFrequency);
            this.groupBoxRate.Location = new System.Drawing.Point(18, 198);
            this.groupBoxRate.Name = "groupBoxRate";
            this.groupBoxRate.Size = new System.Drawing.Size(261, 84);
            this.groupBoxRate.TabIndex = 7;
            this.groupBoxRate.TabStop = false;
            this.groupBoxRate.Text = "Rate";
            // 
            // txtFrequencyMultiplier
            // 
            this.txtFrequencyMultiplier.Location = new System.Drawing.Point(165, 41);
            this.txtFrequencyMultiplier.Name = "txtFrequencyMultiplier";
            this.txtFrequencyMultiplier.Size = new System.Drawing.Size(69, 19);
            this.txtFrequencyMultiplier.TabIndex = 4;
            this.txtFrequencyMultiplier.Text = "4";
            this.txtFrequencyMultiplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFrequencyMultiplier
            // 
            this.lblFrequencyMultiplier.AutoSize = true;
            this.lblFrequencyMultiplier.Location = new System.Drawing.Point(17, 44);
            this.lblFrequencyMultiplier.Name = "lblFrequencyMultiplier";
            this.lblFrequencyMultiplier.Size = new System.Drawing.Size(109, 12);
            this.lblFrequencyMultiplier.TabIndex = 3;
            this.lblFrequencyMultiplier.Text = "Frequency Multiplier";
            // 
            // txtInputFreqency
            // 
            this.txtInputFreqency.Location = new System.Drawing.Point(165, 17);
            this.txtInputFreqency.Name = "txtInputFreqency";
            this.txtInputFreqency.Size = new System.Drawing.Size(69, 19);
            this.txtInputFreqency.TabIndex = 2;
            this.txtInputFreqency.Text = "25500000";
            this.txtInputFreqency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInputFrequency
            // 
            this.lblInputFrequency.AutoSize = true;
            this.lblInputFrequency.Location = new System.Drawing.Point(17, 20);
            this.lblInputFrequency.Name = "lblInputFrequency";
            this.lblInputFrequency.Size = new System.Drawing.Size(122, 12);
            this.lblInputFrequency.TabIndex = 1;
            this.lblInputFrequency.Text = "Iutput  Frequency(kHz)";
            // 
            // groupBoxCRU
            // 
            this.groupBoxCRU.Controls.Add(this.checkBoxCRURate);
            this.groupBoxCRU.Controls.Add(this.checkBoxCRUStatus);
            this.groupBoxCRU.Controls.Add(this.textCRUClockRate);
            this.groupBoxCRU.Controls.Add(this.lblCRUClockRate);
            this.groupBoxCRU.Controls.Add(this.checkBoxCRURecoveryLocked);
            this.groupBoxCRU.Location = new System.Drawing.Point(18, 98);
            this.groupBoxCRU.Name = "groupBoxCRU";
            this.groupBoxCRU.Size = new System.Drawing.Size(261, 84);
            this.groupBoxCRU.TabIndex = 6;
            this.groupBoxCRU.TabStop = false;
            this.groupBoxCRU.Text = "CRU";
            // 
            // checkBoxCRURate
            // 
            this.checkBoxCRURate.AutoSize = true;
            this.checkBoxCRURate.Checked = true;
            this.checkBoxCRURate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCRURate.Location = new System.Drawing.Point(111, 18);
            this.checkBoxCRURate.Name = "checkBoxCRURate";
            this.checkBoxCRURate.Size = new System.Drawing.Size(74, 16);
            this.checkBoxCRURate.TabIndex = 4;
            this.checkBoxCRURate.Text = "Rate Flag";
            this.checkBoxCRURate.UseVisualStyleBackColor = true;
            // 
            // checkBoxCRUStatus
            // 
            this.checkBoxCRUStatus.AutoSize = true;
            this.checkBoxCRUStatus.Checked = true;
            this.checkBoxCRUStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCRUStatus.Location = new System.Drawing.Point(18, 18);
            this.checkBoxCRUStatus.Name = "checkBoxCRUStatus";
            this.checkBoxCRUStatus.Size = new System.Drawing.Size(83, 16);
            this.checkBoxCRUStatus.TabIndex = 3;
            this.checkBoxCRUStatus.Text = "Status Flag";
            this.checkBoxCRUStatus.UseVisualStyleBackColor = true;
            // 
            // textCRUClockRate
            // 
            this.textCRUClockRate.Location = new System.Drawing.Point(165, 53);
            this.textCRUClockRate.Name = "textCRUClockRate";
            this.textCRUClockRate.Size = new System.Drawing.Size(69, 19);
            this.textCRUClockRate.TabIndex = 2;
            this.textCRUClockRate.Text = "25500000";
            this.textCRUClockRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCRUClockRate
            // 
            this.lblCRUClockRate.AutoSize = true;
            this.lblCRUClockRate.Location = new System.Drawing.Point(17, 56);
            this.lblCRUClockRate.Name = "lblCRUClockRate";
            this.lblCRUClockRate.Size = new System.Drawing.Size(115, 12);
            this.lblCRUClockRate.TabIndex = 1;
            this.lblCRUClockRate.Text = "Output Clk Rate(kHz)";
            // 
            // checkBoxCRURecoveryLocked
            // 
            this.checkBoxCRURecoveryLocked.AutoSize = true;
            this.checkBoxCRURecoveryLocked.Checked = true;
            this.checkBoxCRURecoveryLocked.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCRURecoveryLocked.Location = new System.Drawing.Point(18, 37);
            this.checkBoxCRURecoveryLocked.Name = "checkBoxCRURecoveryLocked";
            this.checkBoxCRURecoveryLocked.Size = new System.Drawing.Size(160, 16);
            this.checkBoxCRURecoveryLocked.TabIndex = 0;
            this.checkBoxCRURecoveryLocked.Text = "Recovery status is locked.";
            this.checkBoxCRURecoveryLocked.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(256, 123);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 1;
            this.label22.Text = "℃";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDownCalTempr);
            this.groupBox5.Controls.Add(this.numericUpDownCurrTempr);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Location = new System.Drawing.Point(18, 15);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(261, 68);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Temperature";
            // 
            // numericUpDownCalTempr
            // 
            this.numericUpDownCalTempr.DecimalPlaces = 2;
            this.numericUpDownCalTempr.Location = new System.Drawing.Point(164, 43);
            this.numericUpDownCalTempr.Name = "numericUpDownCalTempr";
            this.numericUpDownCalTempr.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownCalTempr.TabIndex = 1;
            this.numericUpDownCalTempr.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.numericUpDownCalTempr.ValueChanged += new System.EventHandler(this.numericUpDownCalTempr_ValueChanged);
            // 
            // numericUpDownCurrTempr
            // 
            this.numericUpDownCurrTempr.DecimalPlaces = 2;
            this.numericUpDownCurrTempr.Location = new System.Drawing.Point(164, 19);
            this.numericUpDownCurrTempr.Name = "numericUpDownCurrTempr";
            this.numericUpDownCurrTempr.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownCurrTempr.TabIndex = 0;
            this.numericUpDownCurrTempr.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.numericUpDownCurrTempr.ValueChanged += new System.EventHandler(this.numericUpDownCurrTempr_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 47);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "Calibration";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(238, 45);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 1;
            this.label23.Text = "℃";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "Current";
            // 
            // tabPagePixel
            // 
            this.tabPagePixel.Controls.Add(this.groupBox9);
            this.tabPagePixel.Controls.Add(this.groupBox7);
            this.tabPagePixel.Location = new System.Drawing.Point(4, 22);
            this.tabPagePixel.Name = "tabPagePixel";
            this.tabPagePixel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePixel.Size = new System.Drawing.Size(296, 494);
            this.tabPagePixel.TabIndex = 3;
            this.tabPagePixel.Text = "Pixel";
            this.tabPagePixel.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBoxWaveformDetailChD);
            this.groupBox9.Controls.Add(this.groupBoxWaveformDetailChC);
            this.groupBox9.Controls.Add(this.groupBoxWaveformDetailChB);
            this.groupBox9.Controls.Add(this.groupBoxWaveformDetailChA);
            this.groupBox9.Location = new System.Drawing.Point(18, 68);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(261, 410);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Waveform detail";
            // 
            // groupBoxWaveformDetailChD
            // 
            this.groupBoxWaveformDetailChD.Controls.Add(this.labelWaveformXOffsetSkewChD);
            this.groupBoxWaveformDetailChD.Controls.Add(this.numericUpDownXOffsetSkewChD);
            this.groupBoxWaveformDetailChD.Controls.Add(this.label57);
            this.groupBoxWaveformDetailChD.Controls.Add(this.buttonAdjustYScalseCenterChD);
            this.groupBoxWaveformDetailChD.Controls.Add(this.label58);
            this.groupBoxWaveformDetailChD.Controls.Add(this.numericUpDownYScaleCenterChD);
            this.groupBoxWaveformDetailChD.Controls.Add(this.numericUpDownYScaleConvRatioChD);
            this.groupBoxWaveformDetailChD.Location = new System.Drawing.Point(6, 309);
            this.groupBoxWaveformDetailChD.Name = "groupBoxWaveformDetailChD";
            this.groupBoxWaveformDetailChD.Size = new System.Drawing.Size(249, 91);
            this.groupBoxWaveformDetailChD.TabIndex = 3;
            this.groupBoxWaveformDetailChD.TabStop = false;
            this.groupBoxWaveformDetailChD.Text = "ChD";
            // 
            // labelWaveformXOffsetSkewChD
            // 
            this.labelWaveformXOffsetSkewChD.AutoSize = true;
            this.labelWaveformXOffsetSkewChD.Location = new System.Drawing.Point(17, 68);
            this.labelWaveformXOffsetSkewChD.Name = "labelWaveformXOffsetSkewChD";
            this.labelWaveformXOffsetSkewChD.Size = new System.Drawing.Size(72, 12);
            this.labelWaveformXOffsetSkewChD.TabIndex = 3;
            this.labelWaveformXOffsetSkewChD.Text = "XOffset pixel";
            // 
            // numericUpDownXOffsetSkewChD
            // 
            this.numericUpDownXOffsetSkewChD.Location = new System.Drawing.Point(165, 66);
            this.numericUpDownXOffsetSkewChD.Maximum = new decimal(new int[] {
            332,
            0,
            0,
            0});
            this.numericUpDownXOffsetSkewChD.Minimum = new decimal(new int[] {
            332,
            0,
            0,
            -2147483648});
            this.numericUpDownXOffsetSkewChD.Name = "numericUpDownXOffsetSkewChD";
            this.numericUpDownXOffsetSkewChD.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownXOffsetSkewChD.TabIndex = 4;
            this.numericUpDownXOffsetSkewChD.ValueChanged += new System.EventHandler(this.numericUpDownXOffsetSkewChD_ValueChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(17, 18);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(126, 12);
            this.label57.TabIndex = 3;
            this.label57.Text = "YScale conversion ratio";
            // 
            // buttonAdjustYScalseCenterChD
            // 
            this.buttonAdjustYScalseCenterChD.Location = new System.Drawing.Point(102, 40);
            this.buttonAdjustYScalseCenterChD.Name = "buttonAdjustYScalseCenterChD";
            this.buttonAdjustYScalseCenterChD.Size = new System.Drawing.Size(57, 20);
            this.buttonAdjustYScalseCenterChD.TabIndex = 1;
            this.buttonAdjustYScalseCenterChD.Text = "Adjust";
            this.buttonAdjustYScalseCenterChD.UseVisualStyleBackColor = true;
            this.buttonAdjustYScalseCenterChD.Click += new System.EventHandler(this.buttonAdjustYScalseCenterChD_Click);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(17, 43);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(76, 12);
            this.label58.TabIndex = 3;
            this.label58.Text = "YScale center";
            // 
            // numericUpDownYScaleCenterChD
            // 
            this.numericUpDownYScaleCenterChD.Location = new System.Drawing.Point(165, 41);
            this.numericUpDownYScaleCenterChD.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChD.Name = "numericUpDownYScaleCenterChD";
            this.numericUpDownYScaleCenterChD.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleCenterChD.TabIndex = 2;
            this.numericUpDownYScaleCenterChD.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChD.ValueChanged += new System.EventHandler(this.numericUpDownYScaleCenterChD_ValueChanged);
            // 
            // numericUpDownYScaleConvRatioChD
            // 
            this.numericUpDownYScaleConvRatioChD.Location = new System.Drawing.Point(165, 16);
            this.numericUpDownYScaleConvRatioChD.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChD.Name = "numericUpDownYScaleConvRatioChD";
            this.numericUpDownYScaleConvRatioChD.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleConvRatioChD.TabIndex = 0;
            this.numericUpDownYScaleConvRatioChD.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChD.ValueChanged += new System.EventHandler(this.numericUpDownYScaleConvRatioChD_ValueChanged);
            // 
            // groupBoxWaveformDetailChC
            // 
            this.groupBoxWaveformDetailChC.Controls.Add(this.numericUpDownXOffsetSkewChC);
            this.groupBoxWaveformDetailChC.Controls.Add(this.labelWaveformXOffsetSkewChC);
            this.groupBoxWaveformDetailChC.Controls.Add(this.label55);
            this.groupBoxWaveformDetailChC.Controls.Add(this.buttonAdjustYScalseCenterChC);
            this.groupBoxWaveformDetailChC.Controls.Add(this.label56);
            this.groupBoxWaveformDetailChC.Controls.Add(this.numericUpDownYScaleCenterChC);
            this.groupBoxWaveformDetailChC.Controls.Add(this.numericUpDownYScaleConvRatioChC);
            this.groupBoxWaveformDetailChC.Location = new System.Drawing.Point(6, 212);
            this.groupBoxWaveformDetailChC.Name = "groupBoxWaveformDetailChC";
            this.groupBoxWaveformDetailChC.Size = new System.Drawing.Size(249, 91);
            this.groupBoxWaveformDetailChC.TabIndex = 2;
            this.groupBoxWaveformDetailChC.TabStop = false;
            this.groupBoxWaveformDetailChC.Text = "ChC";
            // 
            // numericUpDownXOffsetSkewChC
            // 
            this.numericUpDownXOffsetSkewChC.Location = new System.Drawing.Point(165, 65);
            this.numericUpDownXOffsetSkewChC.Maximum = new decimal(new int[] {
            332,
            0,
            0,
            0});
            this.numericUpDownXOffsetSkewChC.Minimum = new decimal(new int[] {
            332,
            0,
            0,
            -2147483648});
            this.numericUpDownXOffsetSkewChC.Name = "numericUpDownXOffsetSkewChC";
            this.numericUpDownXOffsetSkewChC.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownXOffsetSkewChC.TabIndex = 4;
            this.numericUpDownXOffsetSkewChC.ValueChanged += new System.EventHandler(this.numericUpDownXOffsetSkewChC_ValueChanged);
            // 
            // labelWaveformXOffsetSkewChC
            // 
            this.labelWaveformXOffsetSkewChC.AutoSize = true;
            this.labelWaveformXOffsetSkewChC.Location = new System.Drawing.Point(17, 67);
            this.labelWaveformXOffsetSkewChC.Name = "labelWaveformXOffsetSkewChC";
            this.labelWaveformXOffsetSkewChC.Size = new System.Drawing.Size(72, 12);
            this.labelWaveformXOffsetSkewChC.TabIndex = 3;
            this.labelWaveformXOffsetSkewChC.Text = "XOffset pixel";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(17, 17);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(126, 12);
            this.label55.TabIndex = 3;
            this.label55.Text = "YScale conversion ratio";
            // 
            // buttonAdjustYScalseCenterChC
            // 
            this.buttonAdjustYScalseCenterChC.Location = new System.Drawing.Point(102, 39);
            this.buttonAdjustYScalseCenterChC.Name = "buttonAdjustYScalseCenterChC";
            this.buttonAdjustYScalseCenterChC.Size = new System.Drawing.Size(57, 20);
            this.buttonAdjustYScalseCenterChC.TabIndex = 1;
            this.buttonAdjustYScalseCenterChC.Text = "Adjust";
            this.buttonAdjustYScalseCenterChC.UseVisualStyleBackColor = true;
            this.buttonAdjustYScalseCenterChC.Click += new System.EventHandler(this.buttonAdjustYScalseCenterChC_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(17, 42);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(76, 12);
            this.label56.TabIndex = 3;
            this.label56.Text = "YScale center";
            // 
            // numericUpDownYScaleCenterChC
            // 
            this.numericUpDownYScaleCenterChC.Location = new System.Drawing.Point(165, 40);
            this.numericUpDownYScaleCenterChC.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChC.Name = "numericUpDownYScaleCenterChC";
            this.numericUpDownYScaleCenterChC.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleCenterChC.TabIndex = 2;
            this.numericUpDownYScaleCenterChC.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChC.ValueChanged += new System.EventHandler(this.numericUpDownYScaleCenterChC_ValueChanged);
            // 
            // numericUpDownYScaleConvRatioChC
            // 
            this.numericUpDownYScaleConvRatioChC.Location = new System.Drawing.Point(165, 15);
            this.numericUpDownYScaleConvRatioChC.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChC.Name = "numericUpDownYScaleConvRatioChC";
            this.numericUpDownYScaleConvRatioChC.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleConvRatioChC.TabIndex = 0;
            this.numericUpDownYScaleConvRatioChC.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChC.ValueChanged += new System.EventHandler(this.numericUpDownYScaleConvRatioChC_ValueChanged);
            // 
            // groupBoxWaveformDetailChB
            // 
            this.groupBoxWaveformDetailChB.Controls.Add(this.labelWaveformXOffsetSkewChB);
            this.groupBoxWaveformDetailChB.Controls.Add(this.numericUpDownXOffsetSkewChB);
            this.groupBoxWaveformDetailChB.Controls.Add(this.label27);
            this.groupBoxWaveformDetailChB.Controls.Add(this.buttonAdjustYScalseCenterChB);
            this.groupBoxWaveformDetailChB.Controls.Add(this.label28);
            this.groupBoxWaveformDetailChB.Controls.Add(this.numericUpDownYScaleCenterChB);
            this.groupBoxWaveformDetailChB.Controls.Add(this.numericUpDownYScaleConvRatioChB);
            this.groupBoxWaveformDetailChB.Location = new System.Drawing.Point(6, 115);
            this.groupBoxWaveformDetailChB.Name = "groupBoxWaveformDetailChB";
            this.groupBoxWaveformDetailChB.Size = new System.Drawing.Size(249, 91);
            this.groupBoxWaveformDetailChB.TabIndex = 1;
            this.groupBoxWaveformDetailChB.TabStop = false;
            this.groupBoxWaveformDetailChB.Text = "ChB";
            // 
            // labelWaveformXOffsetSkewChB
            // 
            this.labelWaveformXOffsetSkewChB.AutoSize = true;
            this.labelWaveformXOffsetSkewChB.Location = new System.Drawing.Point(17, 67);
            this.labelWaveformXOffsetSkewChB.Name = "labelWaveformXOffsetSkewChB";
            this.labelWaveformXOffsetSkewChB.Size = new System.Drawing.Size(72, 12);
            this.labelWaveformXOffsetSkewChB.TabIndex = 3;
            this.labelWaveformXOffsetSkewChB.Text = "XOffset pixel";
            // 
            // numericUpDownXOffsetSkewChB
            // 
            this.numericUpDownXOffsetSkewChB.Location = new System.Drawing.Point(165, 65);
            this.numericUpDownXOffsetSkewChB.Maximum = new decimal(new int[] {
            332,
            0,
            0,
            0});
            this.numericUpDownXOffsetSkewChB.Minimum = new decimal(new int[] {
            332,
            0,
            0,
            -2147483648});
            this.numericUpDownXOffsetSkewChB.Name = "numericUpDownXOffsetSkewChB";
            this.numericUpDownXOffsetSkewChB.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownXOffsetSkewChB.TabIndex = 4;
            this.numericUpDownXOffsetSkewChB.ValueChanged += new System.EventHandler(this.numericUpDownXOffsetSkewChB_ValueChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(17, 17);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(126, 12);
            this.label27.TabIndex = 3;
            this.label27.Text = "YScale conversion ratio";
            // 
            // buttonAdjustYScalseCenterChB
            // 
            this.buttonAdjustYScalseCenterChB.Location = new System.Drawing.Point(102, 40);
            this.buttonAdjustYScalseCenterChB.Name = "buttonAdjustYScalseCenterChB";
            this.buttonAdjustYScalseCenterChB.Size = new System.Drawing.Size(57, 20);
            this.buttonAdjustYScalseCenterChB.TabIndex = 1;
            this.buttonAdjustYScalseCenterChB.Text = "Adjust";
            this.buttonAdjustYScalseCenterChB.UseVisualStyleBackColor = true;
            this.buttonAdjustYScalseCenterChB.Click += new System.EventHandler(this.buttonAdjustYScalseCenterChB_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(17, 42);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 12);
            this.label28.TabIndex = 3;
            this.label28.Text = "YScale center";
            // 
            // numericUpDownYScaleCenterChB
            // 
            this.numericUpDownYScaleCenterChB.Location = new System.Drawing.Point(165, 40);
            this.numericUpDownYScaleCenterChB.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChB.Name = "numericUpDownYScaleCenterChB";
            this.numericUpDownYScaleCenterChB.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleCenterChB.TabIndex = 2;
            this.numericUpDownYScaleCenterChB.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChB.ValueChanged += new System.EventHandler(this.numericUpDownYScaleCenterChB_ValueChanged);
            // 
            // numericUpDownYScaleConvRatioChB
            // 
            this.numericUpDownYScaleConvRatioChB.Location = new System.Drawing.Point(165, 15);
            this.numericUpDownYScaleConvRatioChB.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChB.Name = "numericUpDownYScaleConvRatioChB";
            this.numericUpDownYScaleConvRatioChB.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleConvRatioChB.TabIndex = 0;
            this.numericUpDownYScaleConvRatioChB.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChB.ValueChanged += new System.EventHandler(this.numericUpDownYScaleConvRatioChB_ValueChanged);
            // 
            // groupBoxWaveformDetailChA
            // 
            this.groupBoxWaveformDetailChA.Controls.Add(this.labelWaveformXOffsetSkewChA);
            this.groupBoxWaveformDetailChA.Controls.Add(this.numericUpDownXOffsetSkewChA);
            this.groupBoxWaveformDetailChA.Controls.Add(this.label16);
            this.groupBoxWaveformDetailChA.Controls.Add(this.buttonAdjustYScalseCenterChA);
            this.groupBoxWaveformDetailChA.Controls.Add(this.label26);
            this.groupBoxWaveformDetailChA.Controls.Add(this.numericUpDownYScaleCenterChA);
            this.groupBoxWaveformDetailChA.Controls.Add(this.numericUpDownYScaleConvRatioChA);
            this.groupBoxWaveformDetailChA.Location = new System.Drawing.Point(6, 18);
            this.groupBoxWaveformDetailChA.Name = "groupBoxWaveformDetailChA";
            this.groupBoxWaveformDetailChA.Size = new System.Drawing.Size(249, 91);
            this.groupBoxWaveformDetailChA.TabIndex = 0;
            this.groupBoxWaveformDetailChA.TabStop = false;
            this.groupBoxWaveformDetailChA.Text = "ChA";
            // 
            // labelWaveformXOffsetSkewChA
            // 
            this.labelWaveformXOffsetSkewChA.AutoSize = true;
            this.labelWaveformXOffsetSkewChA.Location = new System.Drawing.Point(17, 67);
            this.labelWaveformXOffsetSkewChA.Name = "labelWaveformXOffsetSkewChA";
            this.labelWaveformXOffsetSkewChA.Size = new System.Drawing.Size(72, 12);
            this.labelWaveformXOffsetSkewChA.TabIndex = 3;
            this.labelWaveformXOffsetSkewChA.Text = "XOffset pixel";
            // 
            // numericUpDownXOffsetSkewChA
            // 
            this.numericUpDownXOffsetSkewChA.Location = new System.Drawing.Point(165, 65);
            this.numericUpDownXOffsetSkewChA.Maximum = new decimal(new int[] {
            332,
            0,
            0,
            0});
            this.numericUpDownXOffsetSkewChA.Minimum = new decimal(new int[] {
            332,
            0,
            0,
            -2147483648});
            this.numericUpDownXOffsetSkewChA.Name = "numericUpDownXOffsetSkewChA";
            this.numericUpDownXOffsetSkewChA.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownXOffsetSkewChA.TabIndex = 4;
            this.numericUpDownXOffsetSkewChA.ValueChanged += new System.EventHandler(this.numericUpDownXOffsetSkewChA_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(126, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "YScale conversion ratio";
            // 
            // buttonAdjustYScalseCenterChA
            // 
            this.buttonAdjustYScalseCenterChA.Location = new System.Drawing.Point(102, 39);
            this.buttonAdjustYScalseCenterChA.Name = "buttonAdjustYScalseCenterChA";
            this.buttonAdjustYScalseCenterChA.Size = new System.Drawing.Size(57, 20);
            this.buttonAdjustYScalseCenterChA.TabIndex = 1;
            this.buttonAdjustYScalseCenterChA.Text = "Adjust";
            this.buttonAdjustYScalseCenterChA.UseVisualStyleBackColor = true;
            this.buttonAdjustYScalseCenterChA.Click += new System.EventHandler(this.buttonAdjustYScalseCenterChA_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(17, 42);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(76, 12);
            this.label26.TabIndex = 3;
            this.label26.Text = "YScale center";
            // 
            // numericUpDownYScaleCenterChA
            // 
            this.numericUpDownYScaleCenterChA.Location = new System.Drawing.Point(165, 40);
            this.numericUpDownYScaleCenterChA.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChA.Name = "numericUpDownYScaleCenterChA";
            this.numericUpDownYScaleCenterChA.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleCenterChA.TabIndex = 2;
            this.numericUpDownYScaleCenterChA.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numericUpDownYScaleCenterChA.ValueChanged += new System.EventHandler(this.numericUpDownYScaleCenterChA_ValueChanged);
            // 
            // numericUpDownYScaleConvRatioChA
            // 
            this.numericUpDownYScaleConvRatioChA.Location = new System.Drawing.Point(165, 15);
            this.numericUpDownYScaleConvRatioChA.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChA.Name = "numericUpDownYScaleConvRatioChA";
            this.numericUpDownYScaleConvRatioChA.Size = new System.Drawing.Size(68, 19);
            this.numericUpDownYScaleConvRatioChA.TabIndex = 0;
            this.numericUpDownYScaleConvRatioChA.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownYScaleConvRatioChA.ValueChanged += new System.EventHandler(this.numericUpDownYScaleConvRatioChA_ValueChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.buttonSelectPixelFile);
            this.groupBox7.Controls.Add(this.textBoxPixelFile);
            this.groupBox7.Location = new System.Drawing.Point(18, 10);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(261, 52);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Pixcel file";
            // 
            // buttonSelectPixelFile
            // 
            this.buttonSelectPixelFile.Location = new System.Drawing.Point(6, 18);
            this.buttonSelectPixelFile.Name = "buttonSelectPixelFile";
            this.buttonSelectPixelFile.Size = new System.Drawing.Size(23, 23);
            this.buttonSelectPixelFile.TabIndex = 19;
            this.buttonSelectPixelFile.Text = "...";
            this.buttonSelectPixelFile.UseVisualStyleBackColor = true;
            this.buttonSelectPixelFile.Click += new System.EventHandler(this.buttonSelectPixelFile_Click);
            // 
            // textBoxPixelFile
            // 
            this.textBoxPixelFile.Location = new System.Drawing.Point(29, 20);
            this.textBoxPixelFile.Name = "textBoxPixelFile";
            this.textBoxPixelFile.ReadOnly = true;
            this.textBoxPixelFile.Size = new System.Drawing.Size(226, 19);
            this.textBoxPixelFile.TabIndex = 20;
            this.textBoxPixelFile.TabStop = false;
            this.textBoxPixelFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPixelFile.TextChanged += new System.EventHandler(this.textBoxPixelFile_TextChanged);
            // 
            // tabPageSupportInfo
            // 
            this.tabPageSupportInfo.Controls.Add(this.groupBoxSupportInfo);
            this.tabPageSupportInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageSupportInfo.Name = "tabPageSupportInfo";
            this.tabPageSupportInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSupportInfo.Size = new System.Drawing.Size(296, 494);
            this.tabPageSupportInfo.TabIndex = 5;
            this.tabPageSupportInfo.Text = "SupportInfo";
            this.tabPageSupportInfo.UseVisualStyleBackColor = true;
            // 
            // groupBoxSupportInfo
            // 
            this.groupBoxSupportInfo.Controls.Add(this.groupBoxSupportInfoCHD);
            this.groupBoxSupportInfo.Controls.Add(this.groupBoxSupportInfoCHC);
            this.groupBoxSupportInfo.Controls.Add(this.groupBoxSupportInfoCHB);
            this.groupBoxSupportInfo.Controls.Add(this.groupBoxSupportInfoCHA);
            this.groupBoxSupportInfo.Location = new System.Drawing.Point(13, 10);
            this.groupBoxSupportInfo.Name = "groupBoxSupportInfo";
            this.groupBoxSupportInfo.Size = new System.Drawing.Size(270, 464);
            this.groupBoxSupportInfo.TabIndex = 0;
            this.groupBoxSupportInfo.TabStop = false;
            this.groupBoxSupportInfo.Text = "Support Information Setting";
            // 
            // groupBoxSupportInfoCHD
            // 
            this.groupBoxSupportInfoCHD.Controls.Add(this.numericUpDownAttenuatorCHD);
            this.groupBoxSupportInfoCHD.Controls.Add(this.label1AttenuatorCHD);
            this.groupBoxSupportInfoCHD.Controls.Add(this.label1SupportInfoCHD);
            this.groupBoxSupportInfoCHD.Controls.Add(this.buttonSelectSupportInfoCHD);
            this.groupBoxSupportInfoCHD.Controls.Add(this.textBoxSupportInfoFileCHD);
            this.groupBoxSupportInfoCHD.Location = new System.Drawing.Point(12, 350);
            this.groupBoxSupportInfoCHD.Name = "groupBoxSupportInfoCHD";
            this.groupBoxSupportInfoCHD.Size = new System.Drawing.Size(244, 102);
            this.groupBoxSupportInfoCHD.TabIndex = 3;
            this.groupBoxSupportInfoCHD.TabStop = false;
            this.groupBoxSupportInfoCHD.Text = "CHD";
            // 
            // numericUpDownAttenuatorCHD
            // 
            this.numericUpDownAttenuatorCHD.DecimalPlaces = 2;
            this.numericUpDownAttenuatorCHD.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownAttenuatorCHD.Location = new System.Drawing.Point(70, 54);
            this.numericUpDownAttenuatorCHD.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownAttenuatorCHD.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownAttenuatorCHD.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.numericUpDownAttenuatorCHD.Name = "numericUpDownAttenuatorCHD";
            this.numericUpDownAttenuatorCHD.Size = new System.Drawing.Size(57, 19);
            this.numericUpDownAttenuatorCHD.TabIndex = 9;
            // 
            // label1AttenuatorCHD
            // 
            this.label1AttenuatorCHD.AutoSize = true;
            this.label1AttenuatorCHD.Location = new System.Drawing.Point(9, 57);
            this.label1AttenuatorCHD.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1AttenuatorCHD.Name = "label1AttenuatorCHD";
            this.label1AttenuatorCHD.Size = new System.Drawing.Size(59, 12);
            this.label1AttenuatorCHD.TabIndex = 6;
            this.label1AttenuatorCHD.Text = "Attenuator";
            // 
            // label1SupportInfoCHD
            // 
            this.label1SupportInfoCHD.AutoSize = true;
            this.label1SupportInfoCHD.Location = new System.Drawing.Point(7, 16);
            this.label1SupportInfoCHD.Name = "label1SupportInfoCHD";
            this.label1SupportInfoCHD.Size = new System.Drawing.Size(128, 12);
            this.label1SupportInfoCHD.TabIndex = 2;
            this.label1SupportInfoCHD.Text = "Support Information File";
            // 
            // buttonSelectSupportInfoCHD
            // 
            this.buttonSelectSupportInfoCHD.Location = new System.Drawing.Point(6, 29);
            this.buttonSelectSupportInfoCHD.Name = "buttonSelectSupportInfoCHD";
            this.buttonSelectSupportInfoCHD.Size = new System.Drawing.Size(23, 21);
            this.buttonSelectSupportInfoCHD.TabIndex = 1;
            this.buttonSelectSupportInfoCHD.Text = "...";
            this.buttonSelectSupportInfoCHD.UseVisualStyleBackColor = true;
            this.buttonSelectSupportInfoCHD.Click += new System.EventHandler(this.buttonSupportInfoCHD_Click);
            // 
            // textBoxSupportInfoFileCHD
            // 
            this.textBoxSupportInfoFileCHD.Location = new System.Drawing.Point(26, 31);
            this.textBoxSupportInfoFileCHD.Name = "textBoxSupportInfoFileCHD";
            this.textBoxSupportInfoFileCHD.Size = new System.Drawing.Size(212, 19);
            this.textBoxSupportInfoFileCHD.TabIndex = 0;
            this.textBoxSupportInfoFileCHD.TextChanged += new System.EventHandler(this.textBoxSupportInfoFileCHD_TextChanged);
            // 
            // groupBoxSupportInfoCHC
            // 
            this.groupBoxSupportInfoCHC.Controls.Add(this.numericUpDownAttenuatorCHC);
            this.groupBoxSupportInfoCHC.Controls.Add(this.labelAttenuatorCHC);
            this.groupBoxSupportInfoCHC.Controls.Add(this.labelSupportInfoCHC);
            this.groupBoxSupportInfoCHC.Controls.Add(this.buttonSelectSupportInfoCHC);
            this.groupBoxSupportInfoCHC.Controls.Add(this.textBoxSupportInfoFileCHC);
            this.groupBoxSupportInfoCHC.Location = new System.Drawing.Point(12, 242);
            this.groupBoxSupportInfoCHC.Name = "groupBoxSupportInfoCHC";
            this.groupBoxSupportInfoCHC.Size = new System.Drawing.Size(244, 102);
            this.groupBoxSupportInfoCHC.TabIndex = 3;
            this.groupBoxSupportInfoCHC.TabStop = false;
            this.groupBoxSupportInfoCHC.Text = "CHC";
            // 
            // numericUpDownAttenuatorCHC
            // 
            this.numericUpDownAttenuatorCHC.DecimalPlaces = 2;
            this.numericUpDownAttenuatorCHC.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownAttenuatorCHC.Location = new System.Drawing.Point(70, 54);
            this.numericUpDownAttenuatorCHC.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownAttenuatorCHC.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownAttenuatorCHC.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.numericUpDownAttenuatorCHC.Name = "numericUpDownAttenuatorCHC";
            this.numericUpDownAttenuatorCHC.Size = new System.Drawing.Size(57, 19);
            this.numericUpDownAttenuatorCHC.TabIndex = 8;
            // 
            // labelAttenuatorCHC
            // 
            this.labelAttenuatorCHC.AutoSize = true;
            this.labelAttenuatorCHC.Location = new System.Drawing.Point(9, 57);
            this.labelAttenuatorCHC.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttenuatorCHC.Name = "labelAttenuatorCHC";
            this.labelAttenuatorCHC.Size = new System.Drawing.Size(59, 12);
            this.labelAttenuatorCHC.TabIndex = 6;
            this.labelAttenuatorCHC.Text = "Attenuator";
            // 
            // labelSupportInfoCHC
            // 
            this.labelSupportInfoCHC.AutoSize = true;
            this.labelSupportInfoCHC.Location = new System.Drawing.Point(7, 16);
            this.labelSupportInfoCHC.Name = "labelSupportInfoCHC";
            this.labelSupportInfoCHC.Size = new System.Drawing.Size(128, 12);
            this.labelSupportInfoCHC.TabIndex = 2;
            this.labelSupportInfoCHC.Text = "Support Information File";
            // 
            // buttonSelectSupportInfoCHC
            // 
            this.buttonSelectSupportInfoCHC.Location = new System.Drawing.Point(6, 29);
            this.buttonSelectSupportInfoCHC.Name = "buttonSelectSupportInfoCHC";
            this.buttonSelectSupportInfoCHC.Size = new System.Drawing.Size(23, 21);
            this.buttonSelectSupportInfoCHC.TabIndex = 1;
            this.buttonSelectSupportInfoCHC.Text = "...";
            this.buttonSelectSupportInfoCHC.UseVisualStyleBackColor = true;
            this.buttonSelectSupportInfoCHC.Click += new System.EventHandler(this.buttonSupportInfoCHC_Click);
            // 
            // textBoxSupportInfoFileCHC
            // 
            this.textBoxSupportInfoFileCHC.Location = new System.Drawing.Point(26, 31);
            this.textBoxSupportInfoFileCHC.Name = "textBoxSupportInfoFileCHC";
            this.textBoxSupportInfoFileCHC.Size = new System.Drawing.Size(212, 19);
            this.textBoxSupportInfoFileCHC.TabIndex = 0;
            this.textBoxSupportInfoFileCHC.TextChanged += new System.EventHandler(this.textBoxSupportInfoFileCHC_TextChanged);
            // 
            // groupBoxSupportInfoCHB
            // 
            this.groupBoxSupportInfoCHB.Controls.Add(this.numericUpDownAttenuatorCHB);
            this.groupBoxSupportInfoCHB.Controls.Add(this.labelAttenuatorCHB);
            this.groupBoxSupportInfoCHB.Controls.Add(this.labelSupportInfoCHB);
            this.groupBoxSupportInfoCHB.Controls.Add(this.buttonSelectSupportInfoCHB);
            this.groupBoxSupportInfoCHB.Controls.Add(this.textBoxSupportInfoFileCHB);
            this.groupBoxSupportInfoCHB.Location = new System.Drawing.Point(12, 133);
            this.groupBoxSupportInfoCHB.Name = "groupBoxSupportInfoCHB";
            this.groupBoxSupportInfoCHB.Size = new System.Drawing.Size(244, 102);
            this.groupBoxSupportInfoCHB.TabIndex = 1;
            this.groupBoxSupportInfoCHB.TabStop = false;
            this.groupBoxSupportInfoCHB.Text = "CHB";
            // 
            // numericUpDownAttenuatorCHB
            // 
            this.numericUpDownAttenuatorCHB.DecimalPlaces = 2;
            this.numericUpDownAttenuatorCHB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownAttenuatorCHB.Location = new System.Drawing.Point(70, 58);
            this.numericUpDownAttenuatorCHB.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownAttenuatorCHB.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownAttenuatorCHB.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.numericUpDownAttenuatorCHB.Name = "numericUpDownAttenuatorCHB";
            this.numericUpDownAttenuatorCHB.Size = new System.Drawing.Size(57, 19);
            this.numericUpDownAttenuatorCHB.TabIndex = 7;
            // 
            // labelAttenuatorCHB
            // 
            this.labelAttenuatorCHB.AutoSize = true;
            this.labelAttenuatorCHB.Location = new System.Drawing.Point(9, 59);
            this.labelAttenuatorCHB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttenuatorCHB.Name = "labelAttenuatorCHB";
            this.labelAttenuatorCHB.Size = new System.Drawing.Size(59, 12);
            this.labelAttenuatorCHB.TabIndex = 6;
            this.labelAttenuatorCHB.Text = "Attenuator";
            // 
            // labelSupportInfoCHB
            // 
            this.labelSupportInfoCHB.AutoSize = true;
            this.labelSupportInfoCHB.Location = new System.Drawing.Point(7, 16);
            this.labelSupportInfoCHB.Name = "labelSupportInfoCHB";
            this.labelSupportInfoCHB.Size = new System.Drawing.Size(128, 12);
            this.labelSupportInfoCHB.TabIndex = 2;
            this.labelSupportInfoCHB.Text = "Support Information File";
            // 
            // buttonSelectSupportInfoCHB
            // 
            this.buttonSelectSupportInfoCHB.Location = new System.Drawing.Point(6, 29);
            this.buttonSelectSupportInfoCHB.Name = "buttonSelectSupportInfoCHB";
            this.buttonSelectSupportInfoCHB.Size = new System.Drawing.Size(23, 21);
            this.buttonSelectSupportInfoCHB.TabIndex = 1;
            this.buttonSelectSupportInfoCHB.Text = "...";
            this.buttonSelectSupportInfoCHB.UseVisualStyleBackColor = true;
            this.buttonSelectSupportInfoCHB.Click += new System.EventHandler(this.buttonSupportInfoCHB_Click);
            // 
            // textBoxSupportInfoFileCHB
            // 
            this.textBoxSupportInfoFileCHB.Location = new System.Drawing.Point(26, 31);
            this.textBoxSupportInfoFileCHB.Name = "textBoxSupportInfoFileCHB";
            this.textBoxSupportInfoFileCHB.Size = new System.Drawing.Size(212, 19);
            this.textBoxSupportInfoFileCHB.TabIndex = 0;
            this.textBoxSupportInfoFileCHB.TextChanged += new System.EventHandler(this.textBoxSupportInfoFileCHB_TextChanged);
            // 
            // groupBoxSupportInfoCHA
            // 
            this.groupBoxSupportInfoCHA.Controls.Add(this.numericUpDownAttenuatorCHA);
            this.groupBoxSupportInfoCHA.Controls.Add(this.labelAttenuatorCHA);
            this.groupBoxSupportInfoCHA.Controls.Add(this.labelSupportInfoFileCHA);
            this.groupBoxSupportInfoCHA.Controls.Add(this.buttonSelectSupportInfoFileCHA);
            this.groupBoxSupportInfoCHA.Controls.Add(this.textBoxSupportInfoFileCHA);
            this.groupBoxSupportInfoCHA.Location = new System.Drawing.Point(12, 24);
            this.groupBoxSupportInfoCHA.Name = "groupBoxSupportInfoCHA";
            this.groupBoxSupportInfoCHA.Size = new System.Drawing.Size(244, 102);
            this.groupBoxSupportInfoCHA.TabIndex = 0;
            this.groupBoxSupportInfoCHA.TabStop = false;
            this.groupBoxSupportInfoCHA.Text = "CHA";
            // 
            // numericUpDownAttenuatorCHA
            // 
            this.numericUpDownAttenuatorCHA.DecimalPlaces = 2;
            this.numericUpDownAttenuatorCHA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownAttenuatorCHA.Location = new System.Drawing.Point(70, 56);
            this.numericUpDownAttenuatorCHA.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownAttenuatorCHA.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownAttenuatorCHA.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.numericUpDownAttenuatorCHA.Name = "numericUpDownAttenuatorCHA";
            this.numericUpDownAttenuatorCHA.Size = new System.Drawing.Size(57, 19);
            this.numericUpDownAttenuatorCHA.TabIndex = 8;
            // 
            // labelAttenuatorCHA
            // 
            this.labelAttenuatorCHA.AutoSize = true;
            this.labelAttenuatorCHA.Location = new System.Drawing.Point(9, 58);
            this.labelAttenuatorCHA.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttenuatorCHA.Name = "labelAttenuatorCHA";
            this.labelAttenuatorCHA.Size = new System.Drawing.Size(59, 12);
            this.labelAttenuatorCHA.TabIndex = 4;
            this.labelAttenuatorCHA.Text = "Attenuator";
            // 
            // labelSupportInfoFileCHA
            // 
            this.labelSupportInfoFileCHA.AutoSize = true;
            this.labelSupportInfoFileCHA.Location = new System.Drawing.Point(7, 16);
            this.labelSupportInfoFileCHA.Name = "labelSupportInfoFileCHA";
            this.labelSupportInfoFileCHA.Size = new System.Drawing.Size(128, 12);
            this.labelSupportInfoFileCHA.TabIndex = 2;
            this.labelSupportInfoFileCHA.Text = "Support Information File";
            // 
            // buttonSelectSupportInfoFileCHA
            // 
            this.buttonSelectSupportInfoFileCHA.Location = new System.Drawing.Point(6, 29);
            this.buttonSelectSupportInfoFileCHA.Name = "buttonSelectSupportInfoFileCHA";
            this.buttonSelectSupportInfoFileCHA.Size = new System.Drawing.Size(23, 21);
            this.buttonSelectSupportInfoFileCHA.TabIndex = 1;
            this.buttonSelectSupportInfoFileCHA.Text = "...";
            this.buttonSelectSupportInfoFileCHA.UseVisualStyleBackColor = true;
            this.buttonSelectSupportInfoFileCHA.Click += new System.EventHandler(this.buttonSelectSupportInfoFileCHA_Click);
            // 
            // textBoxSupportInfoFileCHA
            // 
            this.textBoxSupportInfoFileCHA.Location = new System.Drawing.Point(26, 31);
            this.textBoxSupportInfoFileCHA.Name = "textBoxSupportInfoFileCHA";
            this.textBoxSupportInfoFileCHA.Size = new System.Drawing.Size(212, 19);
            this.textBoxSupportInfoFileCHA.TabIndex = 0;
            this.textBoxSupportInfoFileCHA.TextChanged += new System.EventHandler(this.textBoxSupportInfoFileCHA_TextChanged);
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.buttonDbgDumpFile);
            this.tabPageLog.Controls.Add(this.groupBoxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(296, 494);
            this.tabPageLog.TabIndex = 4;
            this.tabPageLog.Text = "Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // buttonDbgDumpFile
            // 
            this.buttonDbgDumpFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonDbgDumpFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDbgDumpFile.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.buttonDbgDumpFile.Location = new System.Drawing.Point(36, 230);
            this.buttonDbgDumpFile.Name = "buttonDbgDumpFile";
            this.buttonDbgDumpFile.Size = new System.Drawing.Size(226, 20);
            this.buttonDbgDumpFile.TabIndex = 23;
            this.buttonDbgDumpFile.Text = "Dump sampling file";
            this.buttonDbgDumpFile.UseVisualStyleBackColor = false;
            this.buttonDbgDumpFile.Click += new System.EventHandler(this.buttonDbgDumpFile_Click);
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Controls.Add(this.checkBoxLogEnable);
            this.groupBoxLog.Controls.Add(this.groupBox2);
            this.groupBoxLog.Controls.Add(this.comboBoxDivedeSize);
            this.groupBoxLog.Controls.Add(this.textBoxLogFile);
            this.groupBoxLog.Controls.Add(this.buttonSelectLogFile);
            this.groupBoxLog.Controls.Add(this.label3);
            this.groupBoxLog.Controls.Add(this.label2);
            this.groupBoxLog.Controls.Add(this.label4);
            this.groupBoxLog.Controls.Add(this.label1);
            this.groupBoxLog.Location = new System.Drawing.Point(18, 6);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(261, 218);
            this.groupBoxLog.TabIndex = 3;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Log";
            // 
            // checkBoxLogEnable
            // 
            this.checkBoxLogEnable.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogEnable.Location = new System.Drawing.Point(169, 14);
            this.checkBoxLogEnable.Name = "checkBoxLogEnable";
            this.checkBoxLogEnable.Size = new System.Drawing.Size(46, 22);
            this.checkBoxLogEnable.TabIndex = 0;
            this.checkBoxLogEnable.Text = "OFF";
            this.checkBoxLogEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLogEnable.UseVisualStyleBackColor = true;
            this.checkBoxLogEnable.CheckedChanged += new System.EventHandler(this.checkBoxLogEnable_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxLogReceive);
            this.groupBox2.Controls.Add(this.checkBoxLogSend);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(18, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 72);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Output ";
            // 
            // checkBoxLogReceive
            // 
            this.checkBoxLogReceive.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogReceive.Checked = true;
            this.checkBoxLogReceive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogReceive.Enabled = false;
            this.checkBoxLogReceive.Location = new System.Drawing.Point(151, 40);
            this.checkBoxLogReceive.Name = "checkBoxLogReceive";
            this.checkBoxLogReceive.Size = new System.Drawing.Size(46, 22);
            this.checkBoxLogReceive.TabIndex = 1;
            this.checkBoxLogReceive.Text = "ON";
            this.checkBoxLogReceive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLogReceive.UseVisualStyleBackColor = true;
            this.checkBoxLogReceive.CheckedChanged += new System.EventHandler(this.checkBoxLogReceive_CheckedChanged);
            // 
            // checkBoxLogSend
            // 
            this.checkBoxLogSend.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogSend.Checked = true;
            this.checkBoxLogSend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogSend.Enabled = false;
            this.checkBoxLogSend.Location = new System.Drawing.Point(151, 15);
            this.checkBoxLogSend.Name = "checkBoxLogSend";
            this.checkBoxLogSend.Size = new System.Drawing.Size(46, 22);
            this.checkBoxLogSend.TabIndex = 0;
            this.checkBoxLogSend.Text = "ON";
            this.checkBoxLogSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxLogSend.UseVisualStyleBackColor = true;
            this.checkBoxLogSend.CheckedChanged += new System.EventHandler(this.checkBoxLogSend_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "Receive";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "Send";
            // 
            // comboBoxDivedeSize
            // 
            this.comboBoxDivedeSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.comboBoxDivedeSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDivedeSize.Enabled = false;
            this.comboBoxDivedeSize.FormattingEnabled = true;
            this.comboBoxDivedeSize.Location = new System.Drawing.Point(134, 50);
            this.comboBoxDivedeSize.Name = "comboBoxDivedeSize";
            this.comboBoxDivedeSize.Size = new System.Drawing.Size(79, 20);
            this.comboBoxDivedeSize.TabIndex = 1;
            // 
            // textBoxLogFile
            // 
            this.textBoxLogFile.Enabled = false;
            this.textBoxLogFile.Location = new System.Drawing.Point(57, 100);
            this.textBoxLogFile.Name = "textBoxLogFile";
            this.textBoxLogFile.ReadOnly = true;
            this.textBoxLogFile.Size = new System.Drawing.Size(197, 19);
            this.textBoxLogFile.TabIndex = 14;
            this.textBoxLogFile.TabStop = false;
            this.textBoxLogFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonSelectLogFile
            // 
            this.buttonSelectLogFile.Enabled = false;
            this.buttonSelectLogFile.Location = new System.Drawing.Point(34, 98);
            this.buttonSelectLogFile.Name = "buttonSelectLogFile";
            this.buttonSelectLogFile.Size = new System.Drawing.Size(23, 23);
            this.buttonSelectLogFile.TabIndex = 2;
            this.buttonSelectLogFile.Text = "...";
            this.buttonSelectLogFile.UseVisualStyleBackColor = true;
            this.buttonSelectLogFile.Click += new System.EventHandler(this.buttonSelectLogFile_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Divide size";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Output path";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "K Bytes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Log";
            // 
            // pictureBoxConnectStatus
            // 
            this.pictureBoxConnectStatus.Image = ScopeImitateModule.Properties.Resources.notconnect;
            this.pictureBoxConnectStatus.Location = new System.Drawing.Point(11, 13);
            this.pictureBoxConnectStatus.Name = "pictureBoxConnectStatus";
            this.pictureBoxConnectStatus.Size = new System.Drawing.Size(300, 72);
            this.pictureBoxConnectStatus.TabIndex = 4;
            this.pictureBoxConnectStatus.TabStop = false;
            // 
            // openFileDialogWaveformFile
            // 
            this.openFileDialogWaveformFile.Filter = "\"Waveform Files|*.txt;*.TXT\"";
            this.openFileDialogWaveformFile.InitialDirectory = "System.Windows.Forms.Application.StartupPath + \"\\\\Waveform\"";
            this.openFileDialogWaveformFile.Title = "Select waveform file";
            // 
            // checkBox60GScope
            // 
            this.checkBox60GScope.AutoSize = true;
            this.checkBox60GScope.Location = new System.Drawing.Point(256, 116);
            this.checkBox60GScope.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox60GScope.Name = "checkBox60GScope";
            this.checkBox60GScope.Size = new System.Drawing.Size(44, 16);
            this.checkBox60GScope.TabIndex = 17;
            this.checkBox60GScope.Text = "A51";
            this.checkBox60GScope.UseVisualStyleBackColor = true;
            this.checkBox60GScope.CheckedChanged += new System.EventHandler(this.checkBox60GScope_CheckedChanged);
            // 
            // AppMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(327, 618);
            this.Controls.Add(this.pictureBoxConnectStatus);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.Name = "AppMain";
            this.Text = "1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AppMain_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            this.groupBoxConvertFileType.ResumeLayout(false);
            this.groupBoxConvertFileType.PerformLayout();
            this.groupBoxOption.ResumeLayout(false);
            this.groupBoxOption.PerformLayout();
            this.panelEther.ResumeLayout(false);
            this.panelEther.PerformLayout();
            this.panelPort.ResumeLayout(false);
            this.panelPort.PerformLayout();
            this.panelIP.ResumeLayout(false);
            this.panelIP.PerformLayout();
            this.tabPageVersion.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panelFPGADDS.ResumeLayout(false);
            this.panelFPGADDS.PerformLayout();
            this.panelSampler2.ResumeLayout(false);
            this.panelSampler2.PerformLayout();
            this.panelSampler1.ResumeLayout(false);
            this.panelSampler1.PerformLayout();
            this.panelOE2.ResumeLayout(false);
            this.panelOE2.PerformLayout();
            this.panelOE1.ResumeLayout(false);
            this.panelOE1.PerformLayout();
            this.panelTrigger.ResumeLayout(false);
            this.panelTrigger.PerformLayout();
            this.panelCRU.ResumeLayout(false);
            this.panelCRU.PerformLayout();
            this.panelFPGAScope.ResumeLayout(false);
            this.panelFPGAScope.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelScope.ResumeLayout(false);
            this.panelScope.PerformLayout();
            this.tabPageFunction.ResumeLayout(false);
            this.tabPageFunction.PerformLayout();
            this.groupBoxRate.ResumeLayout(false);
            this.groupBoxRate.PerformLayout();
            this.groupBoxCRU.ResumeLayout(false);
            this.groupBoxCRU.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCalTempr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrTempr)).EndInit();
            this.tabPagePixel.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBoxWaveformDetailChD.ResumeLayout(false);
            this.groupBoxWaveformDetailChD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChD)).EndInit();
            this.groupBoxWaveformDetailChC.ResumeLayout(false);
            this.groupBoxWaveformDetailChC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChC)).EndInit();
            this.groupBoxWaveformDetailChB.ResumeLayout(false);
            this.groupBoxWaveformDetailChB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChB)).EndInit();
            this.groupBoxWaveformDetailChA.ResumeLayout(false);
            this.groupBoxWaveformDetailChA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownXOffsetSkewChA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleCenterChA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownYScaleConvRatioChA)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageSupportInfo.ResumeLayout(false);
            this.groupBoxSupportInfo.ResumeLayout(false);
            this.groupBoxSupportInfoCHD.ResumeLayout(false);
            this.groupBoxSupportInfoCHD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHD)).EndInit();
            this.groupBoxSupportInfoCHC.ResumeLayout(false);
            this.groupBoxSupportInfoCHC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHC)).EndInit();
            this.groupBoxSupportInfoCHB.ResumeLayout(false);
            this.groupBoxSupportInfoCHB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHB)).EndInit();
            this.groupBoxSupportInfoCHA.ResumeLayout(false);
            this.groupBoxSupportInfoCHA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAttenuatorCHA)).EndInit();
            this.tabPageLog.ResumeLayout(false);
            this.groupBoxLog.ResumeLayout(false);
            this.groupBoxLog.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 
        #endregion コンポネント変数
    }
}
