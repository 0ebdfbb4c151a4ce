/*
 * Moves the form's settings between the controls, the shared Param object and the XML settings
 * store. It also reacts to the server, logging and address controls, and dumps converted waveform
 * samples for debugging. At startup LoadSettingControls copies stored strings into controls and
 * Param. On close, AppMain_FormClosing stops a running server and SaveSettingControls writes
 * everything back under the same keys before saving the XML file. Changing the port picks a
 * BoardType in updateBoardType, which then reloads the version boxes from that board's version
 * text. Option numbers are stored as "Option-NN" or "None" text through two converters, and the
 * Get* helpers let other threads read controls through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Net.Sockets;
namespace ScopeImitateModule
{
    public partial class AppMain : Form
    {
        /// <summary>
        /// Fills the controls and the Param option numbers from Settings.Instance, using the same
        /// keys that SaveSettingControls writes. Numeric fields with try blocks fall back to fixed
        /// defaults on bad input, while plain Text assignments and Convert.ToBoolean calls are not
        /// guarded.
        /// </summary>
        private void LoadSettingControls()
        {
            //--------------------------------
            // load settings.
            //
            if (!Settings.LoadFromXmlFile())
            {
                // If the XML file cannot be loaded, every control keeps its designer value and
                // Param keeps its current options and equipment type.
                return;
            }

            // icrement/decrement value.
            this.textBoxHWVerH.Text = Settings.Instance["textBoxHWVerH"];
            this.textBoxHWVerL.Text = Settings.Instance["textBoxHWVerL"];
            this.textBoxHWVerM.Text = Settings.Instance["textBoxHWVerM"];
            this.textBox3HWVerH.Text = Settings.Instance["textBox3HWVerH"];
            this.textBox3HWVerL.Text = Settings.Instance["textBox3HWVerL"];
            this.textBox3HWVerM.Text = Settings.Instance["textBox3HWVerM"];
            this.textBox4HWVerH.Text = Settings.Instance["textBox4HWVerH"];
            this.textBox4HWVerL.Text = Settings.Instance["textBox4HWVerL"];
            this.textBox4HWVerM.Text = Settings.Instance["textBox4HWVerM"];
            this.textBox5HWVerH.Text = Settings.Instance["textBox5HWVerH"];
            this.textBox5HWVerL.Text = Settings.Instance["textBox5HWVerL"];
            this.textBox5HWVerM.Text = Settings.Instance["textBox5HWVerM"];
            this.textBox6HWVerH.Text = Settings.Instance["textBox6HWVerH"];
            this.textBox6HWVerL.Text = Settings.Instance["textBox6HWVerL"];
            this.textBox6HWVerM.Text = Settings.Instance["textBox6HWVerM"];
            this.textBox7HWVerH.Text = Settings.Instance["textBox7HWVerH"];
            this.textBox7HWVerL.Text = Settings.Instance["textBox7HWVerL"];
            this.textBox7HWVerM.Text = Settings.Instance["textBox7HWVerM"];
            this.textBox8HWVerH.Text = Settings.Instance["textBox8HWVerH"];
            this.textBox8HWVerL.Text = Settings.Instance["textBox8HWVerL"];
            this.textBox8HWVerM.Text = Settings.Instance["textBox8HWVerM"];

            this.textBoxIP1.Text = Settings.Instance["textBoxIP1"];
            this.textBoxIP2.Text = Settings.Instance["textBoxIP2"];
            this.textBoxIP3.Text = Settings.Instance["textBoxIP3"];
            this.textBoxIP4.Text = Settings.Instance["textBoxIP4"];
            this.textBoxLogFile.Text = Settings.Instance["textBoxLogFile"];
            this.textBoxPort.Text = Settings.Instance["textBoxPort"];
            this.textBoxPixelFile.Text = Settings.Instance["textBoxPixelFile"];
            // Convert.ToBoolean accepts "True" or "False" in any case, which is what
            // Checked.ToString() stores. Any other non-empty text throws FormatException, and
            // nothing in this method catches it.
            this.checkBoxLogEnable.Checked = Convert.ToBoolean(Settings.Instance["checkBoxLogEnable"]);
            this.checkBoxLogReceive.Checked = Convert.ToBoolean(Settings.Instance["checkBoxLogReceive"]);
            this.checkBoxLogSend.Checked = Convert.ToBoolean(Settings.Instance["checkBoxLogSend"]);

            // The CRU, module and precision options go straight into Param rather than into combo
            // boxes. Text that ConvertStringToOptionNo cannot read, such as "None" or a missing
            // value, becomes option 0.
            Param.OptionNo_CRU = ConvertStringToOptionNo(Settings.Instance["comboBoxCRUOption"]);
            this.comboBoxDivedeSize.Text = Settings.Instance["comboBoxDivedeSize"];
            Param.OptionNo_Scope = ConvertStringToOptionNo(Settings.Instance["comboBoxModuleOption"]);
            Param.OptionNo_PrecisionTimeBase = ConvertStringToOptionNo(Settings.Instance["comboBoxPrecisionOption"]);

            // Assigning Text to a NumericUpDown leaves the text to be parsed and range-checked by
            // the control itself, unlike the Value assignments below.
            this.numericUpDownCalTempr.Text = Settings.Instance["numericUpDownCalTempr"];
            this.numericUpDownCurrTempr.Text = Settings.Instance["numericUpDownCurrTempr"];

            this.numericUpDownYScaleCenterChA.Text = Settings.Instance["numericUpDownYScaleCenterChA"];
            this.numericUpDownYScaleConvRatioChA.Text = Settings.Instance["numericUpDownYScaleConvRatioChA"];
            this.numericUpDownYScaleCenterChB.Text = Settings.Instance["numericUpDownYScaleCenterChB"];
            this.numericUpDownYScaleConvRatioChB.Text = Settings.Instance["numericUpDownYScaleConvRatioChB"];

            // The six assignments succeed or fail as a group. If any one throws, whether from a
            // parse error, a null string or a value outside the control's Minimum and Maximum, the
            // catch overwrites all six, including ones already set.
            try
            {
                this.numericUpDownYScaleCenterChC.Value = decimal.Parse(Settings.Instance["numericUpDownYScaleCenterChC"]);
                this.numericUpDownYScaleConvRatioChC.Value = decimal.Parse(Settings.Instance["numericUpDownYScaleConvRatioChC"]);
                this.numericUpDownYScaleCenterChD.Value = decimal.Parse(Settings.Instance["numericUpDownYScaleCenterChD"]);
                this.numericUpDownYScaleConvRatioChD.Value = decimal.Parse(Settings.Instance["numericUpDownYScaleConvRatioChD"]);
                this.numericUpDownAttenuatorCHC.Value = decimal.Parse(Settings.Instance["textBoxAttenuatorCHC"]);
                this.numericUpDownAttenuatorCHD.Value = decimal.Parse(Settings.Instance["textBoxAttenuatorCHD"]);
            }
            catch
            {
                // Defaults used after a failure: centre 250 and conversion ratio 500 for channels
                // C and D, and attenuator 0.
                this.numericUpDownYScaleCenterChC.Value = 250;
                this.numericUpDownYScaleConvRatioChC.Value = 500;
                this.numericUpDownYScaleCenterChD.Value = 250;
                this.numericUpDownYScaleConvRatioChD.Value = 500;
                this.numericUpDownAttenuatorCHC.Value = 0;
                this.numericUpDownAttenuatorCHD.Value = 0;
            }

            // The four skew values fall back to 0 together if any key is unreadable or out of
            // range.
            try
            {
                this.numericUpDownXOffsetSkewChA.Value = decimal.Parse(Settings.Instance["XOffsetSkewChA"]);
                this.numericUpDownXOffsetSkewChB.Value = decimal.Parse(Settings.Instance["XOffsetSkewChB"]);
                this.numericUpDownXOffsetSkewChC.Value = decimal.Parse(Settings.Instance["XOffsetSkewChC"]);
                this.numericUpDownXOffsetSkewChD.Value = decimal.Parse(Settings.Instance["XOffsetSkewChD"]);
            }
            catch
            {
                this.numericUpDownXOffsetSkewChA.Value = 0;
                this.numericUpDownXOffsetSkewChB.Value = 0;
                this.numericUpDownXOffsetSkewChC.Value = 0;
                this.numericUpDownXOffsetSkewChD.Value = 0;
            }

            this.checkBoxCRURecoveryLocked.Checked = Convert.ToBoolean(Settings.Instance["checkBoxCRURecoveryLocked"]);
            this.textCRUClockRate.Text = Settings.Instance["textCRUClockRate"];
            this.txtInputFreqency.Text = Settings.Instance["txtInputFreqency"];
            this.txtFrequencyMultiplier.Text = Settings.Instance["txtFrequencyMultiplier"];

            // The 26G CRU extension and the two other option numbers use the same string format as
            // the options above.
            Param.OptionNo_26GCRU_Ext = ConvertStringToOptionNo(Settings.Instance["comboBoxCRUExtOption"]);

            Param.OptionNo_Special = ConvertStringToOptionNo(Settings.Instance["comboBoxOtherOption"]);
            Param.OptionNo_SWDM4 = ConvertStringToOptionNo(Settings.Instance["comboBoxOtherOption_SWDM4"]);

            // These two radio buttons are restored from independent keys, so the stored pair
            // decides which one ends up selected.
            this.radioButtonPixel.Checked = Convert.ToBoolean(Settings.Instance["radioButtonPixel"]);
            this.radioButtonSupportInformation.Checked = Convert.ToBoolean(Settings.Instance["radioButtonSupportInformation"]);
            this.checkBoxOldStyle.Checked = Convert.ToBoolean(Settings.Instance["checkBoxOldStyle"]);
            this.textBoxSupportInfoFileCHA.Text = Settings.Instance["textBoxSupportInfoFileCHA"];
            this.textBoxSupportInfoFileCHB.Text = Settings.Instance["textBoxSupportInfoFileCHB"];
            this.textBoxSupportInfoFileCHC.Text = Settings.Instance["textBoxSupportInfoFileCHC"];
            this.textBoxSupportInfoFileCHD.Text = Settings.Instance["textBoxSupportInfoFileCHD"];
            // Attenuators C and D are parsed a second time here. A failure on A or B therefore
            // resets C and D to 0, even if the earlier block had restored them.
            try
            {
                this.numericUpDownAttenuatorCHA.Value = decimal.Parse(Settings.Instance["textBoxAttenuatorCHA"]);
                this.numericUpDownAttenuatorCHB.Value = decimal.Parse(Settings.Instance["textBoxAttenuatorCHB"]);
                this.numericUpDownAttenuatorCHC.Value = decimal.Parse(Settings.Instance["textBoxAttenuatorCHC"]);
                this.numericUpDownAttenuatorCHD.Value = decimal.Parse(Settings.Instance["textBoxAttenuatorCHD"]);
            }
            catch
            {
                this.numericUpDownAttenuatorCHA.Value = 0;
                this.numericUpDownAttenuatorCHB.Value = 0;
                this.numericUpDownAttenuatorCHC.Value = 0;
                this.numericUpDownAttenuatorCHD.Value = 0;
            }
            AppDefine.EquipmentType SelectEquipmentTypePriv;
            // TryParse accepts an enum member name or its number. Unknown text leaves
            // Param.EquipmentType unchanged.
            if (Enum.TryParse<AppDefine.EquipmentType>(Settings.Instance["SelectEquipmentType"], out SelectEquipmentTypePriv))
            {
                Param.EquipmentType = SelectEquipmentTypePriv;
            }
        }

        /// <summary>
        /// 設定ファイルからバージョン情報を読み込む
        /// </summary>
        private void LoadSettingControls_ObjectVersion()
        {
            //--------------------------------
            // load settings.
            //
            var isMT1810A = (Param.HardwareVersionA21 >= 3);
            // The flag passed to LoadVerTxt is true when HardwareVersionA21 is 3 or more. The
            // version keys read below come from whatever LoadVerTxt loaded for the current
            // BoardType, so this must run after BoardType is set.
            Settings.LoadVerTxt(Param.BoardType, isMT1810A);
            // Version
            this.textBoxFPGAVerF.Text = Settings.Instance["textBoxFPGAVerF"];
            // The FPGA and firmware boxes each hold F, H and L parts, which SaveSettingControls
            // writes back unchanged.
            this.textBoxFPGAVerH.Text = Settings.Instance["textBoxFPGAVerH"];
            this.textBoxFPGAVerL.Text = Settings.Instance["textBoxFPGAVerL"];
            this.textBox2FPGAVerF.Text = Settings.Instance["textBox2FPGAVerF"];
            this.textBox2FPGAVerH.Text = Settings.Instance["textBox2FPGAVerH"];
            this.textBox2FPGAVerL.Text = Settings.Instance["textBox2FPGAVerL"];
            this.textBoxFWVerF.Text = Settings.Instance["textBoxFWVerF"];
            this.textBoxFWVerH.Text = Settings.Instance["textBoxFWVerH"];
            this.textBoxFWVerL.Text = Settings.Instance["textBoxFWVerL"];

        }

        /// <summary>
        /// Runs on every close attempt, before the form is gone, so the stored settings reflect the
        /// last control state.
        /// </summary>
        private void AppMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The checked state of the server toggle tells whether a server is running.
            // CloseServer is only called when it is.
            if (this.checkBoxServerStart.Checked)
            {
                this.mySocketServer.CloseServer();
            }
            SaveSettingControls();
        }

        /// <summary>
        /// Writes every control and option back into Settings.Instance, then persists the whole set
        /// with SaveToXmlFile. Keys must match those read in LoadSettingControls and
        /// LoadSettingControls_ObjectVersion, or values will not round-trip.
        /// </summary>
        private void SaveSettingControls()
        {
            // version.
            Settings.Instance["textBoxFPGAVerF"] = this.textBoxFPGAVerF.Text;
            // The version boxes are saved here, but at startup they are refilled by
            // LoadSettingControls_ObjectVersion through LoadVerTxt rather than by
            // LoadSettingControls.
            Settings.Instance["textBoxFPGAVerH"] = this.textBoxFPGAVerH.Text;
            Settings.Instance["textBoxFPGAVerL"] = this.textBoxFPGAVerL.Text;
            Settings.Instance["textBox2FPGAVerF"] = this.textBox2FPGAVerF.Text;
            Settings.Instance["textBox2FPGAVerH"] = this.textBox2FPGAVerH.Text;
            Settings.Instance["textBox2FPGAVerL"] = this.textBox2FPGAVerL.Text;
            Settings.Instance["textBoxFWVerF"] = this.textBoxFWVerF.Text;
            Settings.Instance["textBoxFWVerH"] = this.textBoxFWVerH.Text;
            Settings.Instance["textBoxFWVerL"] = this.textBoxFWVerL.Text;


            // icrement/decrement value.
            Settings.Instance["textBoxHWVerH"] = this.textBoxHWVerH.Text;
            Settings.Instance["textBoxHWVerL"] = this.textBoxHWVerL.Text;
            Settings.Instance["textBoxHWVerM"] = this.textBoxHWVerM.Text;
            Settings.Instance["textBox3HWVerH"] = this.textBox3HWVerH.Text;
            Settings.Instance["textBox3HWVerL"] = this.textBox3HWVerL.Text;
            Settings.Instance["textBox3HWVerM"] = this.textBox3HWVerM.Text;
            Settings.Instance["textBox4HWVerH"] = this.textBox4HWVerH.Text;
            Settings.Instance["textBox4HWVerL"] = this.textBox4HWVerL.Text;
            Settings.Instance["textBox4HWVerM"] = this.textBox4HWVerM.Text;
            Settings.Instance["textBox5HWVerH"] = this.textBox5HWVerH.Text;
            Settings.Instance["textBox5HWVerL"] = this.textBox5HWVerL.Text;
            Settings.Instance["textBox5HWVerM"] = this.textBox5HWVerM.Text;
            Settings.Instance["textBox6HWVerH"] = this.textBox6HWVerH.Text;
            Settings.Instance["textBox6HWVerL"] = this.textBox6HWVerL.Text;
            Settings.Instance["textBox6HWVerM"] = this.textBox6HWVerM.Text;
            Settings.Instance["textBox7HWVerH"] = this.textBox7HWVerH.Text;
            Settings.Instance["textBox7HWVerL"] = this.textBox7HWVerL.Text;
            Settings.Instance["textBox7HWVerM"] = this.textBox7HWVerM.Text;
            Settings.Instance["textBox8HWVerH"] = this.textBox8HWVerH.Text;
            Settings.Instance["textBox8HWVerL"] = this.textBox8HWVerL.Text;
            Settings.Instance["textBox8HWVerM"] = this.textBox8HWVerM.Text;

            // others.
            Settings.Instance["textBoxIP1"] = this.textBoxIP1.Text;
            Settings.Instance["textBoxIP2"] = this.textBoxIP2.Text;
            Settings.Instance["textBoxIP3"] = this.textBoxIP3.Text;
            Settings.Instance["textBoxIP4"] = this.textBoxIP4.Text;
            Settings.Instance["textBoxLogFile"] = this.textBoxLogFile.Text;
            Settings.Instance["textBoxPort"] = this.textBoxPort.Text;
            Settings.Instance["textBoxPixelFile"] = this.textBoxPixelFile.Text;
            // Booleans are stored as "True" or "False", the form Convert.ToBoolean reads back.
            Settings.Instance["checkBoxLogEnable"] = this.checkBoxLogEnable.Checked.ToString();
            Settings.Instance["checkBoxLogReceive"] = this.checkBoxLogReceive.Checked.ToString();
            Settings.Instance["checkBoxLogSend"] = this.checkBoxLogSend.Checked.ToString();

            // Options are stored as text, for example 24 as "Option-24" and 0 as "None", so
            // ConvertStringToOptionNo can parse them on the next load.
            Settings.Instance["comboBoxCRUOption"] = ConvertOptionNoToString(Param.OptionNo_CRU);
            Settings.Instance["comboBoxDivedeSize"] = this.comboBoxDivedeSize.Text;
            Settings.Instance["comboBoxModuleOption"] = ConvertOptionNoToString(Param.OptionNo_Scope);
            Settings.Instance["comboBoxPrecisionOption"] = ConvertOptionNoToString(Param.OptionNo_PrecisionTimeBase);

            Settings.Instance["numericUpDownCalTempr"] = this.numericUpDownCalTempr.Text;
            Settings.Instance["numericUpDownCurrTempr"] = this.numericUpDownCurrTempr.Text;

            Settings.Instance["numericUpDownYScaleCenterChA"] = this.numericUpDownYScaleCenterChA.Text;
            Settings.Instance["numericUpDownYScaleConvRatioChA"] = this.numericUpDownYScaleConvRatioChA.Text;
            Settings.Instance["numericUpDownYScaleCenterChB"] = this.numericUpDownYScaleCenterChB.Text;
            Settings.Instance["numericUpDownYScaleConvRatioChB"] = this.numericUpDownYScaleConvRatioChB.Text;
            Settings.Instance["numericUpDownYScaleCenterChC"] = this.numericUpDownYScaleCenterChC.Text;
            Settings.Instance["numericUpDownYScaleConvRatioChC"] = this.numericUpDownYScaleConvRatioChC.Text;
            Settings.Instance["numericUpDownYScaleCenterChD"] = this.numericUpDownYScaleCenterChD.Text;
            Settings.Instance["numericUpDownYScaleConvRatioChD"] = this.numericUpDownYScaleConvRatioChD.Text;

            Settings.Instance["checkBoxCRURecoveryLocked"] = this.checkBoxCRURecoveryLocked.Checked.ToString();
            Settings.Instance["textCRUClockRate"] = this.textCRUClockRate.Text;
            Settings.Instance["txtInputFreqency"] = this.txtInputFreqency.Text;
            Settings.Instance["txtFrequencyMultiplier"] = this.txtFrequencyMultiplier.Text;

            Settings.Instance["comboBoxCRUExtOption"] = ConvertOptionNoToString(Param.OptionNo_26GCRU_Ext);

            Settings.Instance["comboBoxOtherOption"] = ConvertOptionNoToString(Param.OptionNo_Special);
            Settings.Instance["comboBoxOtherOption_SWDM4"] = ConvertOptionNoToString(Param.OptionNo_SWDM4);

            // Stored as the enum member name, which Enum.TryParse in LoadSettingControls turns
            // back into the value.
            Settings.Instance["SelectEquipmentType"] = Param.EquipmentType.ToString();

            // The skew keys carry no control prefix. They must stay identical to the keys read in
            // the skew block of LoadSettingControls.
            Settings.Instance["XOffsetSkewChA"] = this.numericUpDownXOffsetSkewChA.Text;
            Settings.Instance["XOffsetSkewChB"] = this.numericUpDownXOffsetSkewChB.Text;
            Settings.Instance["XOffsetSkewChC"] = this.numericUpDownXOffsetSkewChC.Text;
            Settings.Instance["XOffsetSkewChD"] = this.numericUpDownXOffsetSkewChD.Text;
            
            Settings.Instance["radioButtonPixel"] = this.radioButtonPixel.Checked.ToString();
            Settings.Instance["radioButtonSupportInformation"] = this.radioButtonSupportInformation.Checked.ToString();
            Settings.Instance["checkBoxOldStyle"] = this.checkBoxOldStyle.Checked.ToString();
            Settings.Instance["textBoxSupportInfoFileCHA"] = this.textBoxSupportInfoFileCHA.Text;
            Settings.Instance["textBoxSupportInfoFileCHB"] = this.textBoxSupportInfoFileCHB.Text;
            Settings.Instance["textBoxSupportInfoFileCHC"] = this.textBoxSupportInfoFileCHC.Text;
            Settings.Instance["textBoxSupportInfoFileCHD"] = this.textBoxSupportInfoFileCHD.Text;
            // The attenuator values come from NumericUpDown controls but are saved under
            // textBoxAttenuator keys, which is also how LoadSettingControls looks them up.
            Settings.Instance["textBoxAttenuatorCHA"] = this.numericUpDownAttenuatorCHA.Text;
            Settings.Instance["textBoxAttenuatorCHB"] = this.numericUpDownAttenuatorCHB.Text;
            Settings.Instance["textBoxAttenuatorCHC"] = this.numericUpDownAttenuatorCHC.Text;
            Settings.Instance["textBoxAttenuatorCHD"] = this.numericUpDownAttenuatorCHD.Text;

            //--------------------------------
            // save to xml file.
            //
            Settings.SaveToXmlFile();
        
        }

        /// <summary>
        /// Pushes Param's equipment type and option numbers into the selection controls. It may be
        /// called from any thread.
        /// </summary>
        public void UpdateView()
        {
            if (InvokeRequired)
            {
                // Invoke re-runs this method on the UI thread and waits for it, so the code below
                // always runs on the thread that owns the controls.
                Invoke(new Action(() => { UpdateView(); }));
                return;
            }

            // IsUpdatingView is true only while the assignments below set the controls from Param,
            // and is cleared as soon as they finish.
            this.IsUpdatingView = true;
            this.comboBoxEquipmentType.SelectedValue = Param.EquipmentType;

            // A scope option of 0 shows as "None"; otherwise it shows as "Option-" plus the number
            // padded to two characters.
            var opt_num_scope = ConvertOptionNoToString(Param.OptionNo_Scope);
            this.comboBoxScopeOption.Text = opt_num_scope;
            var opt_num_CRU = ConvertOptionNoToString(Param.OptionNo_CRU);
            this.comboBoxCRUOption.Text = opt_num_CRU;

            // Each check box is ticked only for its specific option number: 24, 59, 60 and 61
            // respectively. Any other value, including 0, clears it.
            this.checkBoxPrecisionTimeBaseOpt024.Checked = (Param.OptionNo_PrecisionTimeBase == 24);
            this.checkBoxCRUExtOpt059.Checked = (Param.OptionNo_26GCRU_Ext == 59);
            this.checkBoxGalvorioSpecialOpt060.Checked = (Param.OptionNo_Special == 60);
            this.checkBoxSWDM4Opt061.Checked = (Param.OptionNo_SWDM4 == 61);

            this.IsUpdatingView = false;
        }

        /// <summary>
        /// When the socket server starts or stops, the controls on the screen are changed.
        /// </summary>
        /// <param name="status"></param>
        public void ChangeConnectStatus(bool status)
        {
            // Calls from a worker thread are re-sent through Invoke with the same argument, so the
            // controls are only touched on the UI thread.
            if (this.InvokeRequired)
            {
                ChangeConnectStatusDelegate Del = new ChangeConnectStatusDelegate(ChangeConnectStatus);
                this.Invoke(Del, new object[] { status });
                return;
            }

            // While the server is connected, the system and version tabs are disabled, so those
            // settings cannot change during a session. They are re-enabled when the status goes
            // false.
            if (status == false)
            {
                this.pictureBoxConnectStatus.Image = Properties.Resources.notconnect;
                this.tabPageSystem.Enabled = true;
                this.tabPageVersion.Enabled = true;
            }
            else
            {
                this.pictureBoxConnectStatus.Image = Properties.Resources.connected;
                this.tabPageSystem.Enabled = false;
                this.tabPageVersion.Enabled = false;
            }

        }

        /// <summary>
        /// The chosen path is only put into textBoxPixelFile; the file is read later by
        /// buttonDbgDumpFile_Click. Cancelling leaves the previous path.
        /// </summary>
        private void buttonSelectPixelFile_Click(object sender, EventArgs e)
        {
            if (this.openFileDialogWaveformFile.ShowDialog() == DialogResult.OK)
            {
                this.textBoxPixelFile.Text = this.openFileDialogWaveformFile.FileName;
            }
        }

        /// <summary>
        /// Converts the pixel data into 8191 samples per channel with each channel's Param scaling,
        /// and writes them to a Shift_JIS text file. If the file named in textBoxPixelFile does not
        /// exist, it shows a message saying which input is missing instead.
        /// </summary>
        private void buttonDbgDumpFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.textBoxPixelFile.Text))
            {
                short NumberOfSamples = 8191;
                // A minimum and maximum of 0 are passed for every channel; only the ratio, centre
                // and skew differ per channel.
                double YScaleMin = 0;
                double YScaleMax = 0;
                var myDataChA = new long[NumberOfSamples];
                var myDataChB = new long[NumberOfSamples];
                var myDataChC = new long[NumberOfSamples];
                var myDataChD = new long[NumberOfSamples];

                // Channels C and D are converted and written only when the converter reports scope
                // information for them. Otherwise their arrays stay all zero and get no section in
                // the file.
                var CHCEnable = (myPixelSamplingConverter.InfoChC != PixelSamplingConverter.ScopeInfo.None);
                var CHDEnable = (myPixelSamplingConverter.InfoChD != PixelSamplingConverter.ScopeInfo.None);

                // Every channel in this dump is taken from Port1.
                var port = PixelSamplingConverter.Port.Port1;
                var ch = PixelSamplingConverter.PixelCh.A;

                // Param is indexed by channel. Each channel's conversion ratio, centre and skew
                // are read just before its own conversion, so the values never carry over from the
                // previous channel.
                var YScaleConversionRatio = (double)Param[ch].YScaleConversionRatio;
                var YScaleCenter = (double)Param[ch].YScaleCenter;
                var XOffsetSkew = (long)Param[ch].XOffsetSkew;

                // The array is passed by ref, so the converter fills it, or may replace it, before
                // it is written out.
                myPixelSamplingConverter.ConvertPixelToSampling(ch, NumberOfSamples, YScaleMin, YScaleMax, YScaleConversionRatio, YScaleCenter, XOffsetSkew, ref myDataChA, true, port);

                ch = PixelSamplingConverter.PixelCh.B;

                YScaleConversionRatio = (double)Param[ch].YScaleConversionRatio;
                YScaleCenter = (double)Param[ch].YScaleCenter;
                XOffsetSkew = (long)Param[ch].XOffsetSkew;

                myPixelSamplingConverter.ConvertPixelToSampling(ch, NumberOfSamples, YScaleMin, YScaleMax, YScaleConversionRatio, YScaleCenter, XOffsetSkew, ref myDataChB, true, port);
                // Channel C uses the same steps as A and B, guarded by the enable flag computed
                // above.
                if (CHCEnable)
                {
                    ch = PixelSamplingConverter.PixelCh.C;

                    YScaleConversionRatio = (double)Param[ch].YScaleConversionRatio;
                    YScaleCenter = (double)Param[ch].YScaleCenter;
                    XOffsetSkew = (long)Param[ch].XOffsetSkew;

                    myPixelSamplingConverter.ConvertPixelToSampling(ch, NumberOfSamples, YScaleMin, YScaleMax, YScaleConversionRatio, YScaleCenter, XOffsetSkew, ref myDataChC, true, port);
                }
                if (CHDEnable)
                {
                    ch = PixelSamplingConverter.PixelCh.D;

                    YScaleConversionRatio = (double)Param[ch].YScaleConversionRatio;
                    YScaleCenter = (double)Param[ch].YScaleCenter;
                    XOffsetSkew = (long)Param[ch].XOffsetSkew;

                    myPixelSamplingConverter.ConvertPixelToSampling(ch, NumberOfSamples, YScaleMin, YScaleMax, YScaleConversionRatio, YScaleCenter, XOffsetSkew, ref myDataChD, true, port);
                }


                String filename;
                // A timestamped name goes into the log folder when that folder exists. Otherwise
                // it is a relative name, resolved against the process's current directory.
                if (Directory.Exists(this.textBoxLogFile.Text))
                {
                    // 書き込み先ディレクトリが存在すれば、そこを使う
                    filename = this.textBoxLogFile.Text + "\\" + "SamplingData_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt";
                }
                else
                {
                    // そうでなければ phisical Memoryのカレントディレクトリを使う
                    filename = "SamplingData_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt";

                }

                // The second argument, false, truncates any existing file of that name rather than
                // appending to it.
                var IOStreamData = new System.IO.StreamWriter(filename, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                // All writes below go through the synchronized wrapper around the same
                // StreamWriter. AutoFlush makes each line reach the file as it is written.
                var sync_IOStreamData = System.IO.TextWriter.Synchronized(IOStreamData);
                IOStreamData.AutoFlush = true;

                // The file starts with the input file name and the sample count. Then comes one
                // section per channel: a label line, such as "CHA", followed by one value per
                // line.
                sync_IOStreamData.WriteLine("Input file : " + System.IO.Path.GetFileName(this.textBoxPixelFile.Text));
                sync_IOStreamData.WriteLine("Number Of Samples : " + NumberOfSamples.ToString());
                sync_IOStreamData.WriteLine("CHA");
                foreach (var data in myDataChA)
                {
                    sync_IOStreamData.WriteLine(data.ToString());
                }
                sync_IOStreamData.WriteLine("CHB");
                foreach (var data in myDataChB)
                {
                    sync_IOStreamData.WriteLine(data.ToString());
                }
                if (CHCEnable)
                {
                    sync_IOStreamData.WriteLine("CHC");
                    foreach (var data in myDataChC)
                    {
                        sync_IOStreamData.WriteLine(data.ToString());
                    }
                }
                if (CHDEnable)
                {
                    sync_IOStreamData.WriteLine("CHD");
                    foreach (var data in myDataChD)
                    {
                        sync_IOStreamData.WriteLine(data.ToString());
                    }
                }
                
                // The wrapper is closed first and then the underlying writer, after which the
                // completion message is shown.
                sync_IOStreamData.Close();
                IOStreamData.Close();
                MessageBox.Show("Complate!",
                       "Error",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Warning,
                       MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.DefaultDesktopOnly);

            }
            else
            {
                // An empty path and a path that does not exist get different messages.
                if (this.textBoxPixelFile.Text == "")
                {
                    MessageBox.Show("Please select file.",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                }
                else
                {
                    MessageBox.Show("'" + this.textBoxPixelFile.Text + "' is not found.",
                           "Error",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Warning,
                           MessageBoxDefaultButton.Button1,
                           MessageBoxOptions.DefaultDesktopOnly);
                }
            }
        }

        /// <summary>
        /// Lets the user choose the log folder. It is stored as text only and used by the dump
        /// above when it exists.
        /// </summary>
        private void buttonSelectLogFile_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            dialog.Description = "Please select folder.";
            dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            // The dialog opens at a "Log" folder next to the executable. Cancelling leaves
            // textBoxLogFile unchanged.
            dialog.SelectedPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\Log";
            dialog.ShowNewFolderButton = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxLogFile.Text = dialog.SelectedPath.ToString();
            }
        }

        /// <summary>
        /// Choosing a model enables the option group, then calls the two visibility helpers in this
        /// order.
        /// </summary>
        private void comboBoxModelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.groupBoxOption.Enabled = true;
            VisibleContorol2110A(true);
            VisibleContorolOption2110A();
        }

        /// <summary>
        /// The current temperature is sent in hundredths of a degree to register 131 of the
        /// imitation firmware. For example, 25.37 becomes 2537.
        /// </summary>
        private void numericUpDownCurrTempr_ValueChanged(object sender, EventArgs e)
        {
            var client_register_number = 131;
            // The decimal-to-short conversion drops any fraction below a hundredth. It throws
            // OverflowException for results outside -32768 to 32767, that is beyond about ±327.67
            // degrees.
            var value = (short)(numericUpDownCurrTempr.Value * 100);
            mySocketServer.myImitationScopeFirmware.SetRegisterRam(client_register_number, value);
        }

        /// <summary>
        /// The calibration temperature is scaled the same way, by 100 into a short. The same value
        /// is written to registers 304 and 300.
        /// </summary>
        private void numericUpDownCalTempr_ValueChanged(object sender, EventArgs e)
        {
            // get from numericUpDownCalTempr
            var client_register_number = 304;
            var value = (short)(numericUpDownCalTempr.Value * 100);
            mySocketServer.myImitationScopeFirmware.SetRegisterRam(client_register_number, value);

            // The variable is reused for the second register; the scaled value is not recomputed.
            client_register_number = 300;
            mySocketServer.myImitationScopeFirmware.SetRegisterRam(client_register_number, value);
        }

        /// <summary>
        /// スレッド Security を考慮して、コントロールの Text を取得するメソッド
        /// </summary>
        /// <param name="ctrl">操作するコントロール</param>
        /// <returns>コントロールのTextメンバ</returns>
        public string GetControlText(Control ctrl)
        {
            // From a non-UI thread, the read is run on the UI thread through Invoke, and the
            // caller blocks until it returns. On the UI thread, the text is read directly.
            if (this.InvokeRequired)
            {
                Func<Control, string> del = (c => { return c.Text; });
                return (string)this.Invoke(del, ctrl);
            }
            return ctrl.Text;
        }
        /// <summary>
        /// スレッド Security を考慮して、NumericUpDownのValueを取得するメソッド
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns>コントロールのValueメンバ</returns>
        public decimal GetControlValue(NumericUpDown ctrl)
        {
            // Same marshalling as GetControlText, returning the NumericUpDown's Value.
            if (this.InvokeRequired)
            {
                Func<NumericUpDown, decimal> del = (c => { return c.Value; });
                return (decimal)this.Invoke(del, ctrl);
            }
            return ctrl.Value;
        }
        /// <summary>
        /// スレッド Security を考慮して、CheckBoxのValueを取得するメソッド
        /// </summary>
        /// <param name="ctrl"></param>
        /// <returns>コントロールのValueメンバ</returns>
        public bool GetControlCheck(CheckBox ctrl)
        {
            // Same marshalling again, returning the check box's Checked state.
            if (this.InvokeRequired)
            {
                Func<CheckBox, bool> del = (c => { return c.Checked; });
                return (bool)this.Invoke(del, ctrl);
            }
            return ctrl.Checked;
        }


        #region コンバート関数

        /// <summary>
        /// 0 means no option and maps to "None". Other numbers are right-aligned in a width of two,
        /// for example 5 becomes "Option- 5", 59 becomes "Option-59" and 100 becomes "Option-100".
        /// </summary>
        public static String ConvertOptionNoToString(byte option)
        {
            if (option==0)
            {
                return "None";
            }
            return string.Format("Option-{0,2}", option);
        }

        /// <summary>
        /// The inverse of ConvertOptionNoToString. Null, text without the "Option-" prefix, or text
        /// that is not a byte after the prefix all return 0.
        /// </summary>
        public static byte ConvertStringToOptionNo(String option)
        {
            if (option==null || !option.StartsWith("Option-"))
            {
                return 0;
            }
            byte optionNo = 0;
            // byte.TryParse allows surrounding whitespace, so the padded "Option- 5" gives 5.
            // Numbers above 255 or negative numbers fail and return 0.
            if (!byte.TryParse(option.Remove(0, "Option-".Length), out optionNo))
            {
                return 0;
            }
            return optionNo;
        }

        /// <summary>
        /// Handles the four IP octet boxes and the port box. It clamps oversized numbers and copies
        /// the result into Param.
        /// </summary>
        private void textBoxCommIpPort_TextChanged(object sender, EventArgs e)
        {
            int numericInput = 0;
            // Text that is not an integer leaves numericInput at 0, so it is not clamped. The raw
            // text is still copied into Param below.
            int.TryParse(((TextBox)sender).Text, out numericInput);
            // 機器IPアドレス値関連
            if (sender == this.textBoxIP1 || sender == this.textBoxIP2 ||
                sender == this.textBoxIP3 || sender == this.textBoxIP4)
            {
                //IPアドレスは 255.255.255.255 まで
                if (numericInput > 255)
                {
                    ((TextBox)sender).Text = "255";
                }
                Param.ServerIPAddress = textBoxIP1.Text + "." + textBoxIP2.Text + "." + textBoxIP3.Text + "." + textBoxIP4.Text;
            }
            // 機器ポート番号
            else if (sender == this.textBoxPort)
            {
                // Only values above 99999 are clamped; the text is not checked against the 65535
                // limit for TCP ports.
                if (numericInput > 99999)
                {
                    ((TextBox)sender).Text = "99999";
                }
                // The port is stored as text, and updateBoardType compares it with fixed strings.
                Param.ServerPortNo = textBoxPort.Text;
                // Every port edit picks the board type again and reloads the version boxes for it.
                updateBoardType();
            }


        }

        /// <summary>
        /// Enableボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生子</param>
        /// <param name="e"></param>
        private void checkBoxLogEnable_CheckedChanged(object sender, EventArgs e)
        {
            //-----------------------------------
            // 更新
            Param.LogOutputEnable = this.checkBoxLogEnable.Checked;
            // The log file options can be edited only while logging is on. The check box caption
            // mirrors the state as "ON" or "OFF".
            if (this.checkBoxLogEnable.Checked == true)
            {
                this.checkBoxLogEnable.Text = "ON";
                this.checkBoxLogReceive.Enabled = true;
                this.checkBoxLogSend.Enabled = true;
                this.comboBoxDivedeSize.Enabled = true;
                this.buttonSelectLogFile.Enabled = true;
                this.textBoxLogFile.Enabled = true;
            }
            else
            {
                this.checkBoxLogEnable.Text = "OFF";
                this.checkBoxLogReceive.Enabled = false;
                this.checkBoxLogSend.Enabled = false;
                this.comboBoxDivedeSize.Enabled = false;
                this.buttonSelectLogFile.Enabled = false;
                this.textBoxLogFile.Enabled = false;
            }
        }

        /// <summary>
        /// Sendログボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生子</param>
        /// <param name="e"></param>
        private void checkBoxLogSend_CheckedChanged(object sender, EventArgs e)
        {
            // Param is updated before the caption changes, so it always matches the check box.
            Param.Logging_Send = checkBoxLogSend.Checked;

            if (checkBoxLogSend.Checked == true)
            {
                this.checkBoxLogSend.Text = "ON";
            }
            else
            {
                this.checkBoxLogSend.Text = "OFF";
            }
        }

        /// <summary>
        /// Receiveログボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生子</param>
        /// <param name="e"></param>
        private void checkBoxLogReceive_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check box into Param.Logging_Receive and shows its state as "ON" or
            // "OFF" in the caption.
            Param.Logging_Receive = checkBoxLogReceive.Checked;

            if (checkBoxLogReceive.Checked == true)
            {
                this.checkBoxLogReceive.Text = "ON";
            }
            else
            {
                this.checkBoxLogReceive.Text = "OFF";
            }
        }

        /// <summary>
        /// Chooses the board type from the port number text. For example, "63803" gives A41 only
        /// when Is53GCRU is set, and otherwise falls through to A21.
        /// </summary>
        private void updateBoardType()
        {
            // Ports are tested in order. Any port that is unmatched, or matched without its
            // required flag, ends at A21.
            if (Param.ServerPortNo == "63801")
            {
                Param.BoardType = AppDefine.BoardType.A11;
            }
            else if (Param.ServerPortNo == "63803" && Param.Is53GCRU)
            {
                Param.BoardType = AppDefine.BoardType.A41;
            }
            else if (Param.ServerPortNo == "63802" && Param.Is60GScope)
            {
                Param.BoardType = AppDefine.BoardType.A51;
            }
            else
            {
                Param.BoardType = AppDefine.BoardType.A21;
            }

            // Version text depends on BoardType, so it is reloaded right after the choice.
            LoadSettingControls_ObjectVersion();
        }
        /// <summary>
        /// Connect ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生子</param>
        /// <param name="e"></param>
        private void checkBoxServerStart_CheckedChanged(object sender, EventArgs e)
        {
            // Starts or stops the socket server as the toggle changes. It switches the caption and
            // colour and disables or re-enables the log and Ethernet controls.
            try
            {
                // The handler is detached while it runs. When it sets Checked itself, to undo a
                // refused start or a cancelled stop, it does not re-enter. The finally block
                // reattaches it on every path, including the early return.
                this.checkBoxServerStart.CheckedChanged -= new EventHandler(checkBoxServerStart_CheckedChanged);

                if (this.checkBoxServerStart.Checked == true)
                {
                    // A start is allowed only when a scope option is set or the 53G CRU flag is
                    // on.
                    if (Param.OptionNo_Scope != 0 || Param.Is53GCRU)
                    {
                        //-------------------------------
                        // server start
                        this.checkBoxServerStart.Text = "Stop Server";
                        this.checkBoxServerStart.ForeColor = System.Drawing.Color.Red;

                        // make log object
                        this.myLog = new Log(this);

                        // start server.
                        this.mySocketServer.ServerStart();

                        // disable controls.
                        this.groupBoxLog.Enabled = false;
                        this.panelEther.Enabled = false;
                    }
                    else
                    {
                        // Undoes the user's tick without starting anything. Because the handler is
                        // detached, this raises no second call.
                        this.checkBoxServerStart.Checked = false;
                        MessageBox.Show("Please Select Equipment Type.");

                    }

                    // The board type is re-derived after both an accepted and a refused start.
                    updateBoardType();

                }
                else
                {

                    //-------------------------------
                    // メンテナンスモードのときはサーバを止めるか確認する
                    if (StartupSettings.IsMaintenanceMode)
                    {
                        // In maintenance mode, stopping needs confirmation. Outside it, the server
                        // stops at once.
                        var result = MessageBox.Show("Stop Server?", "Stop Server", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (result == DialogResult.Cancel)
                        {
                            // Cancel restores the checked state and returns without touching the
                            // server. The finally block still reattaches the handler.
                            this.checkBoxServerStart.Checked = true;
                            return;
                        }
                    }
                    //-------------------------------
                    // server close
                    this.checkBoxServerStart.Text = "Start Server";
                    this.checkBoxServerStart.ForeColor = System.Drawing.SystemColors.HotTrack;

                    // close server.
                    this.mySocketServer.CloseServer();

                    // The log object created at start is dropped here, and a new one is made on
                    // the next start.
                    this.myLog = null;

                    // enable controls.
                    this.groupBoxLog.Enabled = true;
                    this.panelEther.Enabled = true;
                }

            }
            finally
            {
                // Reattaching here guarantees exactly one subscription after each run, whatever
                // path the method took.
                this.checkBoxServerStart.CheckedChanged += new EventHandler(checkBoxServerStart_CheckedChanged);
            }
        }

        #endregion


    }
}
