/*
 * Holds the string keys under which setting values are stored in the Settings string-to-string
 * dictionary, a few fixed port-number strings, and two enums for board and equipment kinds. Most
 * keys have the form of a form-control name with a textBox, checkBox, comboBox, numericUpDown or
 * maskedTextBox prefix, and many come as parallel sets per version part or per channel.
 * Settings.AssignmentVerTxt writes three of the version triples by these keys and picks which
 * Ver.txt entries to read from a BoardType.
 */
namespace ScopeImitateModule
{
    /// <summary>
    /// 共通定数定義
    /// </summary>
    public static class AppDefine
    {

        /// <summary>
        /// 共通定数定義
        /// </summary>
        #region
        public const string ConfigNameFPGAVersionF = "textBoxFPGAVerF";
        /// <summary>
        /// The F, H and L keys of one version are filled together: AssignmentVerTxt strips quotes
        /// and spaces, removes the matched entry name and splits the rest on '.', so a remainder of
        /// 1.2.3 stores 1 under the F key, 2 under H and 3 under L.
        /// </summary>
        public const string ConfigNameFPGAVersionH = "textBoxFPGAVerH";
        public const string ConfigNameFPGAVersionL = "textBoxFPGAVerL";

        /// <summary>
        /// This triple is filled from the FPGA2 entry of Ver.txt, the third row of the key table in
        /// AssignmentVerTxt, while the plain FPGA triple above takes the FPGA1 entry.
        /// </summary>
        public const string ConfigNameFPGADDSVersionF = "textBox2FPGAVerF";
        public const string ConfigNameFPGADDSVersionH = "textBox2FPGAVerH";
        public const string ConfigNameFPGADDSVersionL = "textBox2FPGAVerL";

        /// <summary>
        /// Filled from the SYST entry of Ver.txt, whose entry name AssignmentVerTxt changes for
        /// BoardType A11, A41 and A51.
        /// </summary>
        public const string ConfigNameFirmwareVersionF = "textBoxFWVerF";
        public const string ConfigNameFirmwareVersionH = "textBoxFWVerH";
        public const string ConfigNameFirmwareVersionL = "textBoxFWVerL";

        /// <summary>
        /// Hardware version keys come in H, L and M triples, one triple per board name in the
        /// constant, unlike the F, H, L version triples; AssignmentVerTxt does not write them.
        /// </summary>
        public const string ConfigNameHardwareVersionA21H = "textBoxHWVerH";
        public const string ConfigNameHardwareVersionA21L = "textBoxHWVerL";
        public const string ConfigNameHardwareVersionA21M = "textBoxHWVerM";

	public const string ConfigNameHardwareVersionA25H = "textBox3HWVerH";
        public const string ConfigNameHardwareVersionA25L = "textBox3HWVerL";
        public const string ConfigNameHardwareVersionA25M = "textBox3HWVerM";
       
	public const string ConfigNameHardwareVersionA24H = "textBox4HWVerH";
        public const string ConfigNameHardwareVersionA24L = "textBox4HWVerL";
        public const string ConfigNameHardwareVersionA24M = "textBox4HWVerM";

	public const string ConfigNameHardwareVersionA23_1H = "textBox5HWVerH";
        public const string ConfigNameHardwareVersionA23_1L = "textBox5HWVerL";
        public const string ConfigNameHardwareVersionA23_1M = "textBox5HWVerM";

	public const string ConfigNameHardwareVersionA23_2H = "textBox6HWVerH";
        public const string ConfigNameHardwareVersionA23_2L = "textBox6HWVerL";
        public const string ConfigNameHardwareVersionA23_2M = "textBox6HWVerM";

	public const string ConfigNameHardwareVersionA22_1H = "textBox7HWVerH";
        public const string ConfigNameHardwareVersionA22_1L = "textBox7HWVerL";
        public const string ConfigNameHardwareVersionA22_1M = "textBox7HWVerM";

	public const string ConfigNameHardwareVersionA22_2H = "textBox8HWVerH";
        public const string ConfigNameHardwareVersionA22_2L = "textBox8HWVerL";
        public const string ConfigNameHardwareVersionA22_2M = "textBox8HWVerM";

        /// <summary>
        /// The server address is kept as four separate keys beside a single port key; SocketServer
        /// reads address and port through Param.ServerIPAddress and Param.ServerPortNo and passes
        /// them to IPAddress.Parse and int.Parse.
        /// </summary>
        public const string ConfigNameServerIPAddress1 = "textBoxIP1";
        public const string ConfigNameServerIPAddress2 = "textBoxIP2";
        public const string ConfigNameServerIPAddress3 = "textBoxIP3";
        public const string ConfigNameServerIPAddress4 = "textBoxIP4";
        public const string ConfigNameLogOutputPath = "textBoxLogFile";
        public const string ConfigNameServerPortNo = "textBoxPort";
        public const string ConfigNameSerialNumber = "textBoxSerial";
        public const string ConfigNamePixelFilePath = "textBoxPixelFile";

        public const string ConfigNameMonitorStatusHFCRU = "checkBoxHFCRU";
        public const string ConfigNameMonitorStatusLFCRU = "checkBoxLFCRU";
        public const string ConfigNameLogOutputEnable = "checkBoxLogEnable";
        public const string ConfigNameLogging_Receive = "checkBoxLogReceive";
        public const string ConfigNameLogging_Send = "checkBoxLogSend";
        public const string ConfigNameMonitorStatusOptionPresent = "checkBoxOptPre";
        public const string ConfigNameMonitorStatusPLL = "checkBoxPLL";
        public const string ConfigNameSampleRateCalibration = "checkBoxSampleRate";
        public const string ConfigNameServerStartEnabled = "checkBoxServerStart";

        public const string ConfigNameOptionNo_CRU = "comboBoxCRUOption";

        public const string ConfigNameOptionNo_26GCRU_Ext = "comboBoxCRUExtOption";
        

		public const string ConfigNameOptionNo_Special = "comboBoxOtherOption";
        public const string ConfigNameInputFrequency = "txtInputFreqency";
        public const string ConfigNameFrequencyMultiplier = "txtFrequencyMultiplier";



        /// <summary>
        /// Lookups use the exact key text, including the spelling comboBoxDivedeSize, so changing
        /// it would no longer match values already saved under this text.
        /// </summary>
        public const string ConfigNameLogDivideSize = "comboBoxDivedeSize";
        public const string ConfigNameModelName = "comboBoxModelName";
        public const string ConfigNameOptionNo_Scope = "comboBoxModuleOption";
        public const string ConfigNameOptionNo_PrecisionTimeBase = "comboBoxPrecisionOption";

        public const string ConfigNameCalibrationTemperature = "numericUpDownCalTempr";
        public const string ConfigNameCurrentTemperature = "numericUpDownCurrTempr";

        /// <summary>
        /// Y-scale center and conversion-ratio keys come in pairs for each of channels A to D.
        /// </summary>
        public const string ConfigNameYScaleCenterChA = "numericUpDownYScaleCenterChA";
        public const string ConfigNameYScaleConversionRatioChA = "numericUpDownYScaleConvRatioChA";
        public const string ConfigNameYScaleCenterChB = "numericUpDownYScaleCenterChB";
        public const string ConfigNameYScaleConversionRatioChB = "numericUpDownYScaleConvRatioChB";
        public const string ConfigNameYScaleCenterChC = "numericUpDownYScaleCenterChC";
        public const string ConfigNameYScaleConversionRatioChC = "numericUpDownYScaleConvRatioChC";
        public const string ConfigNameYScaleCenterChD = "numericUpDownYScaleCenterChD";
        public const string ConfigNameYScaleConversionRatioChD = "numericUpDownYScaleConvRatioChD";

        public const string ConfigNameWavelengthFactor1310nm = "maskedTextBox3";
        public const string ConfigNameOpticalPower = "maskedTextBox4";
        public const string ConfigNameWavelengthFactor850nm = "maskedTextBox5";
        public const string ConfigNameCalibrationResultCh1 = "checkBoxCalResultCh1";
        public const string ConfigNameCalibrationResultCh2 = "checkBoxCalResultCh2";

        public const string ConfigNameCRURecoveryLockedFlag = "checkBoxCRURecoveryLocked";
        public const string ConfigNameCRUClockRate = "textCRUClockRate";

		
		/// <summary>
		/// Unlike most keys, the X-offset skew keys and the equipment-type key carry no
		/// control-type prefix.
		/// </summary>
		public const string ConfigNameXOffsetSkewChA = "XOffsetSkewChA";
        public const string ConfigNameXOffsetSkewChB = "XOffsetSkewChB";
        public const string ConfigNameXOffsetSkewChC = "XOffsetSkewChC";
        public const string ConfigNameXOffsetSkewChD = "XOffsetSkewChD";

		
		public const string ConfigNameEquipmentType = "SelectEquipmentType";

		public const string ConfigNameOptionNo_SWDM4 = "comboBoxOtherOption_SWDM4";

		public const string ConfigNamePixel = "radioButtonPixel";
        public const string ConfigNameSupportInfo = "radioButtonSupportInformation";
        public const string ConfigNameOldStyle = "checkBoxOldStyle";

        /// <summary>
        /// Support-information file keys and the attenuator keys below each come one per channel A
        /// to D.
        /// </summary>
        public const string ConfigNameSupportInfoFileCHA = "textBoxSupportInfoFileCHA";
        public const string ConfigNameSupportInfoFileCHB = "textBoxSupportInfoFileCHB";
        public const string ConfigNameSupportInfoFileCHC = "textBoxSupportInfoFileCHC";
        public const string ConfigNameSupportInfoFileCHD = "textBoxSupportInfoFileCHD";

        public const string ConfigNameAttenuatorCHA = "textBoxAttenuatorCHA";
        public const string ConfigNameAttenuatorCHB = "textBoxAttenuatorCHB";
        public const string ConfigNameAttenuatorCHC = "textBoxAttenuatorCHC";
        public const string ConfigNameAttenuatorCHD = "textBoxAttenuatorCHD";

        /// <summary>
        /// Port numbers are kept as strings, the same type every settings value has, so one can be
        /// stored under ConfigNameServerPortNo without conversion; SocketServer turns the stored
        /// port into an int with int.Parse.
        /// </summary>
        public const string PortNo_BERT = "63801";
        public const string PortNo_SCOPE = "63802";
        public const string PortNo_CRU = "63803";
        #endregion



        /// <summary>
        /// 使用ボード定義
        /// </summary>
        #region
        public enum BoardType
        {
            /// <summary>
            /// AssignmentVerTxt gives A11, A41 and A51 their own Ver.txt entry names; A21,
            /// USERDEFINED and NOUSE fall through to the default scope entries. A51 also replaces
            /// the FPGA2 entry name, while A11 and A41 keep the default one.
            /// </summary>
            A11 = 0,
            A21 = 1,
            A41 = 2,
            A51 = 3,
            USERDEFINED = 4,
            /// <summary>
            /// NOUSE is -1, so casting a BoardType to int to index an array is in range only for
            /// the other members.
            /// </summary>
            NOUSE = -1
        }
        #endregion

        /// <summary>
        /// 機種定義
        /// </summary>
        #region
        public enum EquipmentType
        {
            /// <summary>
            /// None is 0, so an EquipmentType field that is never assigned reads as None.
            /// </summary>
            None = 0,               // 非表示
            Electrical_2ch = 1,     // MP2110A-004
            ElectricalOptical_2ch = 2,  // MP2110A-008
            Optical_1ch = 3,        // MP2110A-016
            Optical_2ch = 4,        // MP2110A-024
            Optical_4ch = 5,        // MP2110A-036
            CRU_53G = 6,            // MP2110A-045
            Scope_60G = 7,          // MP2110A-060
            /// <summary>
            /// Members run from 0 to 8 with no gaps.
            /// </summary>
            OldScope = 8            // 旧Scope
        }
        #endregion
    }
}
