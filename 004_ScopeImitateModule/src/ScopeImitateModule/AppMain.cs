/*
 * Builds the main window of the scope imitation tool and prepares everything it needs before it is
 * shown. The constructor sets the title from the assembly file version, creates the shared
 * AppParameters, and hands that same instance to the pixel converter and the support-info
 * converter. It fills the divide-size and equipment-type combo boxes and maps each equipment type
 * to the scope and CRU option strings it allows. It then loads any pixel and per-channel
 * support-info files that already exist, sets default folders, creates the socket server and
 * restores saved settings. Last, it trims or extends the UI for maintenance mode, checks that the
 * loaded equipment type and options are in the allowed lists, and refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ScopeImitateModule
{
    public partial class AppMain : Form
    {
        /// <summary>
        /// Converter for pixel files, built from Param in the constructor; at startup it is fed the
        /// file at Param.PixelFilePath if that file exists.
        /// </summary>
        public readonly PixelSamplingConverter myPixelSamplingConverter;
        public readonly SocketServer mySocketServer;
        public readonly AppParameters Param;
        public Log myLog;
        /// <summary>
        /// Converter for support-info files; it holds data for channels A to D, and each channel is
        /// imported from its own file.
        /// </summary>
        public readonly SupportInfoSamplingConverter mySupportInfoSamplingConverter;
        private bool IsUpdatingView { get; set; }
        // EquipmentType 毎に設定可能なオプションを管理
        private readonly Dictionary<AppDefine.EquipmentType, List<string>> ScopeOptionDictionary;
        /// <summary>
        /// Counterpart of ScopeOptionDictionary for the CRU option combo box; several keys share
        /// one list instance, so adding to that list changes every key that uses it.
        /// </summary>
        private readonly Dictionary<AppDefine.EquipmentType, List<string>> CRUOptionDictionary;
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageSystem;
        private TabPage tabPageVersion;
        private Panel panelEther;
        private Panel panelPort;
        private TextBox textBoxPort;
        private Label labelPort;
        private TextBox textBoxIP4;
        private Label labelDot3;
        private TextBox textBoxIP3;
        private Label labelDot2;
        private TextBox textBoxIP2;
        private Label labelDot1;
        private TextBox textBoxIP1;
        private Label labelIP;
        private TabPage tabPageFunction;
        private Panel panel2;
        private Label label15;
        private Panel panelScope;
        private Label label10;
        private Label label11;
        private Label label14;
        private Label label9;
        private Label label22;
        private GroupBox groupBox5;
        private Label label18;
        private Label label23;
        private Label label17;
        private PictureBox pictureBoxConnectStatus;
        private OpenFileDialog openFileDialogWaveformFile;
        public TextBox textBoxFWVerL;
        public TextBox textBoxFWVerH;
        public TextBox textBoxFWVerF;
        public TextBox textBoxHWVerL;
        public TextBox textBoxHWVerM;
        public TextBox textBoxHWVerH;
        public NumericUpDown numericUpDownCalTempr;
        public NumericUpDown numericUpDownCurrTempr;
        private Panel panelFPGAScope;
        public TextBox textBoxFPGAVerL;
        private Label label24;
        public TextBox textBoxFPGAVerH;
        private Label label25;
        public Panel panelIP;
        public CheckBox checkBoxServerStart;
        private GroupBox groupBox8;
        private TabPage tabPagePixel;
        private GroupBox groupBox7;
        private Button buttonSelectPixelFile;
        public TextBox textBoxPixelFile;
        private GroupBox groupBox9;
        public NumericUpDown numericUpDownYScaleConvRatioChA;
        private Label label16;
        private Button buttonAdjustYScalseCenterChA;
        public NumericUpDown numericUpDownYScaleCenterChA;
        private Label label26;
        private Label label27;
        private Button buttonAdjustYScalseCenterChB;
        private Label label28;
        public NumericUpDown numericUpDownYScaleCenterChB;
        public NumericUpDown numericUpDownYScaleConvRatioChB;
        private Panel panelSampler2;
        public TextBox textBox8HWVerL;
        private Label label42;
        public TextBox textBox8HWVerM;
        private Label label43;
        public TextBox textBox8HWVerH;
        private Panel panelSampler1;
        public TextBox textBox7HWVerL;
        private Label label40;
        public TextBox textBox7HWVerM;
        private Label label41;
        public TextBox textBox7HWVerH;
        private Panel panelOE2;
        public TextBox textBox6HWVerL;
        private Label label38;
        public TextBox textBox6HWVerM;
        private Label label39;
        public TextBox textBox6HWVerH;
        private Panel panelOE1;
        public TextBox textBox5HWVerL;
        private Label label36;
        public TextBox textBox5HWVerM;
        private Label label37;
        public TextBox textBox5HWVerH;
        private Panel panelTrigger;
        public TextBox textBox4HWVerL;
        private Label label34;
        public TextBox textBox4HWVerM;
        private Label label35;
        public TextBox textBox4HWVerH;
        private Panel panelCRU;
        public TextBox textBox3HWVerL;
        private Label label32;
        public TextBox textBox3HWVerM;
        private Label label33;
        public TextBox textBox3HWVerH;
        private Label label52;
        private Label label51;
        private Label label50;
        private Label label49;
        private Label label48;
        private Label label47;
        private Label label45;
        private Panel panelFPGADDS;
        public TextBox textBox2FPGAVerL;
        private Label label44;
        public TextBox textBox2FPGAVerH;
        private Label label54;
        private Label label53;
        private Label label46;
        public TextBox textBox2FPGAVerF;
        private Label label31;
        public TextBox textBoxFPGAVerF;
        private Label label30;
        private GroupBox groupBoxCRU;
        private Label lblCRUClockRate;
        public CheckBox checkBoxCRURecoveryLocked;
        public MaskedTextBox textCRUClockRate;
        public CheckBox checkBoxCRUStatus;
        public CheckBox checkBoxCRURate;
        private Label label57;
        private Button buttonAdjustYScalseCenterChD;
        private Label label58;
        public NumericUpDown numericUpDownYScaleCenterChD;
        public NumericUpDown numericUpDownYScaleConvRatioChD;
        private Label label55;
        private Button buttonAdjustYScalseCenterChC;
        private Label label56;
        public NumericUpDown numericUpDownYScaleCenterChC;
        public NumericUpDown numericUpDownYScaleConvRatioChC;
        private GroupBox groupBoxWaveformDetailChB;
        private GroupBox groupBoxWaveformDetailChA;
        private GroupBox groupBoxWaveformDetailChD;
        private GroupBox groupBoxWaveformDetailChC;
        private Label labelWaveformXOffsetSkewChA;
        public NumericUpDown numericUpDownXOffsetSkewChA;
        private Label labelWaveformXOffsetSkewChB;
        public NumericUpDown numericUpDownXOffsetSkewChB;
        private Label labelWaveformXOffsetSkewChD;
        public NumericUpDown numericUpDownXOffsetSkewChD;
        public NumericUpDown numericUpDownXOffsetSkewChC;
        private Label labelWaveformXOffsetSkewChC;
        private TabPage tabPageLog;
        private Button buttonDbgDumpFile;
        private GroupBox groupBoxLog;
        public CheckBox checkBoxLogEnable;
        private GroupBox groupBox2;
        public CheckBox checkBoxLogReceive;
        public CheckBox checkBoxLogSend;
        private Label label6;
        private Label label5;
        public ComboBox comboBoxDivedeSize;
        public TextBox textBoxLogFile;
        private Button buttonSelectLogFile;
        private Label label3;
        private Label label2;
        private Label label4;
        private Label label1;
        private GroupBox groupBoxOption;
        private Label labelEquipmentType;
        public ComboBox comboBoxEquipmentType;
        private CheckBox checkBoxGalvorioSpecialOpt060;
        private CheckBox checkBoxCRUExtOpt059;
        private CheckBox checkBoxPrecisionTimeBaseOpt024;
        private Label labelScopeOption;
        private Label labelCRUOption;
        public ComboBox comboBoxScopeOption;
        public ComboBox comboBoxCRUOption;
        private CheckBox checkBoxSWDM4Opt061;
        private GroupBox groupBoxConvertFileType;
        private RadioButton radioButtonSupportInformation;
        private RadioButton radioButtonPixel;
        private TabPage tabPageSupportInfo;
        private GroupBox groupBoxSupportInfo;
        private GroupBox groupBoxSupportInfoCHA;
        private Label labelSupportInfoFileCHA;
        private Button buttonSelectSupportInfoFileCHA;
        private GroupBox groupBoxSupportInfoCHD;
        private Label label1SupportInfoCHD;
        private Button buttonSelectSupportInfoCHD;
        private GroupBox groupBoxSupportInfoCHC;
        private Label labelSupportInfoCHC;
        private Button buttonSelectSupportInfoCHC;
        private GroupBox groupBoxSupportInfoCHB;
        private Label labelSupportInfoCHB;
        private Button buttonSelectSupportInfoCHB;
        private CheckBox checkBoxOldStyle;
        private Label label1AttenuatorCHD;
        private Label labelAttenuatorCHC;
        private Label labelAttenuatorCHB;
        private Label labelAttenuatorCHA;
        public NumericUpDown numericUpDownAttenuatorCHD;
        public NumericUpDown numericUpDownAttenuatorCHC;
        public NumericUpDown numericUpDownAttenuatorCHB;
        public NumericUpDown numericUpDownAttenuatorCHA;
        public TextBox textBoxSupportInfoFileCHA;
        public TextBox textBoxSupportInfoFileCHD;
        public TextBox textBoxSupportInfoFileCHC;
        public TextBox textBoxSupportInfoFileCHB;
        private CheckBox checkBox60GScope;

        private GroupBox groupBoxRate;

        public MaskedTextBox txtInputFreqency;
        private Label lblInputFrequency;
        public MaskedTextBox txtFrequencyMultiplier;
        private Label lblFrequencyMultiplier;

        public AppMain()
        {
            // Must run first: the steps below read the IP and port text boxes, fill combo boxes
            // and remove tab pages, and all of these controls are created here.
            InitializeComponent();          

            //---------------------- Version information ---------------------
            {
                FormBorderStyle = FormBorderStyle.Fixed3D;
                // The version is read from the file version of the running assembly's file on disk
                // and is shown in square brackets in the title bar.
                FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                this.Text = "Scope Imitate Module [" + fileVersion.FileVersion.ToString() + "]";
            }
            // 設定値の読み込み
            Param = new AppParameters(this);
            // The address is the four octet text boxes joined with dots, taken as they stand when
            // this line runs; nothing here checks that each part is a number from 0 to 255.
            Param.ServerIPAddress = this.textBoxIP1.Text + "." + this.textBoxIP2.Text + "." + this.textBoxIP3.Text + "." + this.textBoxIP4.Text;
            Param.ServerPortNo = this.textBoxPort.Text;

            // 画素パラメータ変換オブジェクト生成
            myPixelSamplingConverter = new PixelSamplingConverter(Param);
            // Both converters get the same Param instance, so a change made through one is seen by
            // the other and by this form.
            mySupportInfoSamplingConverter = new SupportInfoSamplingConverter(Param);

            //---------------------- Divide size drop down list  ---------------------
            //If need to add to the list （ limit of the dll size）, please update file size too
            comboBoxDivedeSize.Items.Add("500");
            comboBoxDivedeSize.Items.Add("1000");
            comboBoxDivedeSize.Items.Add("10000");
            comboBoxDivedeSize.Items.Add("100000");
            // The sizes are stored as strings; the default index 3 set below selects "100000", the
            // fourth entry.
            comboBoxDivedeSize.Items.Add("1000000");
            //default value
            comboBoxDivedeSize.SelectedIndex = 3;
            //---------------------- Scope option drop down list  ---------------------
            var Scope_None = new List<string> { "None" };
            // These lists are placed by reference into both option dictionaries below. Scope_None
            // is shared by several keys, and CRU_NormalOption and CRU_Option55 are extended later
            // in maintenance mode, so a change to any list shows under every key that refers to
            // it.
            var Scope_Option21 = new List<string> { "Option-21" };
            var Scope_Option23_33_43 = new List<string> { "Option-23", "Option-33", "Option-43" };
            var Scope_Option25_26_35_36_45_46 = new List<string> { "Option-25", "Option-26", "Option-35", "Option-36", "Option-45", "Option-46" };
            var Scope_Option22_32_42 = new List<string> { "Option-22", "Option-32", "Option-42" };
            var Scope_Option30_39_40_49 = new List<string> { "Option-30", "Option-39", "Option-40", "Option-49" };
            var Scope_Option20_29_37_38_47_48 = new List<string> { "Option-20", "Option-29", "Option-37", "Option-38", "Option-47", "Option-48" };
            var CRU_NormalOption = new List<string> { "None", "Option-54" };
            var CRU_Option55 = new List<string> { "Option-55" };
            var Scope_Option80_84_85 = new List<string> { "Option-80", "Option-84", "Option-85" };
            // ドロップダウンに表示される各オプションのリスト
            this.ScopeOptionDictionary = new Dictionary<AppDefine.EquipmentType, List<string>>
            {
                {AppDefine.EquipmentType.None, Scope_None},
                {AppDefine.EquipmentType.Electrical_2ch, Scope_Option21},
                {AppDefine.EquipmentType.ElectricalOptical_2ch, Scope_Option23_33_43},
                {AppDefine.EquipmentType.Optical_1ch, Scope_Option25_26_35_36_45_46},
                {AppDefine.EquipmentType.Optical_2ch, Scope_Option22_32_42},
                {AppDefine.EquipmentType.Optical_4ch, Scope_Option30_39_40_49},
                {AppDefine.EquipmentType.CRU_53G, Scope_None},
                {AppDefine.EquipmentType.OldScope, Scope_Option20_29_37_38_47_48},
                {AppDefine.EquipmentType.Scope_60G, Scope_Option80_84_85}
            };
            // CRU options per equipment type. None and Scope_60G map to Scope_None, so their only
            // CRU choice is "None". CRU_53G allows only Option-55, and every other type allows
            // "None" or Option-54.
            this.CRUOptionDictionary = new Dictionary<AppDefine.EquipmentType, List<string>>
            {
                {AppDefine.EquipmentType.None, Scope_None},
                {AppDefine.EquipmentType.Electrical_2ch, CRU_NormalOption},
                {AppDefine.EquipmentType.ElectricalOptical_2ch, CRU_NormalOption},
                {AppDefine.EquipmentType.Optical_1ch, CRU_NormalOption},
                {AppDefine.EquipmentType.Optical_2ch, CRU_NormalOption},
                {AppDefine.EquipmentType.Optical_4ch, CRU_NormalOption},
                {AppDefine.EquipmentType.CRU_53G, CRU_Option55},
                {AppDefine.EquipmentType.OldScope, CRU_NormalOption},
                {AppDefine.EquipmentType.Scope_60G, Scope_None}
            };
            // Combo box でのデータ授受機能
            var equipmentList = new List<KeyValuePair<AppDefine.EquipmentType, string>>
            {
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.None, "None"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.Electrical_2ch, "2ch Electric"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.ElectricalOptical_2ch,
                    "2ch Elec/Opt"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.Optical_1ch, "1ch Optical"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.Optical_2ch, "2ch Optical"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.Optical_4ch, "4ch Optical"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.CRU_53G, "53G CRU"),
                new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.Scope_60G, "60G Scope")
            };
            // Old Scope is offered only to maintenance users and is appended last. If settings
            // from a maintenance session hold OldScope and the program is started normally, the
            // lookup further down finds no entry and resets the type to None.
            if (StartupSettings.IsMaintenanceMode == true)
            {
                equipmentList.Add(new KeyValuePair<AppDefine.EquipmentType, string>(AppDefine.EquipmentType.OldScope, "Old Scope"));
            }
            // DisplayMember shows the label text in the list, and ValueMember makes SelectedValue
            // return the EquipmentType key.
            comboBoxEquipmentType.DataSource = equipmentList;
            comboBoxEquipmentType.DisplayMember = "Value";
            comboBoxEquipmentType.ValueMember = "Key";
            //---------------------- Pixel file load once  ---------------------
            // 起動時画素ファイルを読み込む
            if (File.Exists(Param.PixelFilePath))
            {
                // Pixel files are read as Shift_JIS text. The reader is closed right after the
                // import, so the converter must read everything it needs during
                // ImportScopeResultFile.
                StreamReader stream = new StreamReader(Param.PixelFilePath, Encoding.GetEncoding("Shift_JIS"));
                myPixelSamplingConverter.ImportScopeResultFile(stream);
                stream.Close();
            }
            //---------------------- Skew factor file load once  ---------------------
            // 起動時補正定数ファイルを読み込む
            if (File.Exists(Param.SupportInfoFilePathCHA))
            {
                StreamReader stream = new StreamReader(Param.SupportInfoFilePathCHA, Encoding.GetEncoding("Shift_JIS"));
                // Each channel is loaded on its own from its own path, and a missing file is
                // skipped without a message. With files present only for A and C, for example,
                // only those two channels get imported data here.
                mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.A, stream);
                stream.Close();
            }
            if (File.Exists(Param.SupportInfoFilePathCHB))
            {
                var stream = new StreamReader(Param.SupportInfoFilePathCHB, Encoding.GetEncoding("Shift_JIS"));
                mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.B, stream);
                stream.Close();
            }
            if (File.Exists(Param.SupportInfoFilePathCHC))
            {
                var stream = new StreamReader(Param.SupportInfoFilePathCHC, Encoding.GetEncoding("Shift_JIS"));
                mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.C, stream);
                stream.Close();
            }
            if (File.Exists(Param.SupportInfoFilePathCHD))
            {
                var stream = new StreamReader(Param.SupportInfoFilePathCHD, Encoding.GetEncoding("Shift_JIS"));
                mySupportInfoSamplingConverter.ImportScopeResultFileChannel(SupportInfoSamplingConverter.TgtCh.D,
                    stream);
                stream.Close();
            }
            // The four support-info path boxes and the pixel path box all start out pointing at
            // the Waveform folder next to the executable.
            textBoxPixelFile.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\Waveform";
            textBoxSupportInfoFileCHA.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\Waveform";
            textBoxSupportInfoFileCHB.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\Waveform";
            textBoxSupportInfoFileCHC.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\Waveform";
            textBoxSupportInfoFileCHD.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\Waveform";
            // The open-file dialog starts in the same Waveform folder as the pixel path box.
            openFileDialogWaveformFile.InitialDirectory = textBoxPixelFile.Text;
            textBoxLogFile.Text = Path.GetDirectoryName(Application.ExecutablePath) + "\\Log";

            // ソケットサーバオブジェクト生成
            mySocketServer = new SocketServer(this);

            //不揮発データを読み込み、画面に反映する
            LoadSettingControls();
            // Runs after LoadSettingControls so that it works from the restored settings and not
            // from the designer defaults.
            updateBoardType();

            // 自動立ち上げの時は取得
            if (StartupSettings.IsAutoWaveFormRead)
            {
                // Auto start replaces the Waveform folder set above with the configured waveform
                // file. It also runs after LoadSettingControls, so it overrides any saved pixel
                // path.
                textBoxPixelFile.Text = StartupSettings.AutoWaveFormFile;
            }
            if (StartupSettings.IsMaintenanceMode == true)
            {
                // These lists are already held in CRUOptionDictionary, so adding to them here
                // gives maintenance users Option-58 for every type that uses CRU_NormalOption and
                // Option-57 for CRU_53G. Because the option check below runs later, a saved
                // Option-58 or Option-57 is accepted in maintenance mode. Outside maintenance mode
                // the same saved value is reset to the first item in the list.
                CRU_NormalOption.Add("Option-58");
                CRU_Option55.Add("Option-57");
            }
            else
            {
                // 保守者でなければ保守向けメニューを非表示にする
                tabControl1.Controls.Remove(tabPageVersion);
                // Removing the pages from the tab control's Controls collection takes them out of
                // the UI, so normal users see only the remaining tabs.
                tabControl1.Controls.Remove(tabPageFunction);
                tabControl1.Controls.Remove(tabPageLog);
                checkBoxGalvorioSpecialOpt060.Visible = false;
                checkBox60GScope.Visible = false;
            }
            // Either a normal user or an automatic start: the server start box is checked for them
            // once a scope option is stored or the unit is a 53G CRU.
            if (StartupSettings.IsMaintenanceMode != true || StartupSettings.AutoStarting == true)
            {
                // 保守者ではない or 自動的に立ち上げるとき、光モジュール or 53GCRUならチェックを付ける
                if (this.Param.OptionNo_Scope != 0 || Param.Is53GCRU)
                {
                    // Setting Checked in code is enough to start the server here; the user does
                    // not need to click the box.
                    this.checkBoxServerStart.Checked = true;
                }
            }
            // 機種などの初期化
            var initialItem = equipmentList.FirstOrDefault( lambda => lambda.Key == Param.EquipmentType);
            // FirstOrDefault on a list of KeyValuePair structs returns the default pair (default
            // key, null text) when nothing matches. Every real entry has non-null text, so this
            // equality is true only when the stored type is not in equipmentList, for example
            // OldScope outside maintenance mode.
            if (initialItem.Equals(new KeyValuePair<AppDefine.EquipmentType, string>()))
            {
                // 読み込んだ値がEquipmentTypeの定義にない値 じゃ初期化
                Param.EquipmentType = AppDefine.EquipmentType.None;
                // Both options are set from the string "None", so the pair matches the None entry
                // in each dictionary and passes the checks below.
                Param.OptionNo_Scope = ConvertStringToOptionNo(Scope_None[0]);
                Param.OptionNo_CRU = ConvertStringToOptionNo(Scope_None[0]);
            }
            // 読み込んだ値がEquipmentTypeに対する値の範囲外 ならリストのはじめの要素で初期化
            var validScopeOptionList = ScopeOptionDictionary[Param.EquipmentType];
            var validCRUOptionList = CRUOptionDictionary[Param.EquipmentType];
            // A stored option that the current equipment type does not allow is replaced by the
            // first allowed one. For example, with Optical_2ch and a stored scope option whose
            // string is not Option-22, Option-32 or Option-42, the scope option becomes the number
            // for "Option-22". The CRU check below works the same way.
            if (!validScopeOptionList.Contains(ConvertOptionNoToString(Param.OptionNo_Scope)))
            {
                Param.OptionNo_Scope = ConvertStringToOptionNo(validScopeOptionList[0]);
            }
            if (!validCRUOptionList.Contains(ConvertOptionNoToString(Param.OptionNo_CRU)))
            {
                Param.OptionNo_CRU = ConvertStringToOptionNo(validCRUOptionList[0]);
            }
            // Runs last so that the controls show Param after the equipment type and options have
            // been corrected.
            this.UpdateView();
        }
    }
}
