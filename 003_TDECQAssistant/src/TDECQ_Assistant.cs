/*
 * Shared vocabulary for the rest of the program: enums naming instrument and test settings, plus a
 * static class of fixed relative paths and file names. Several enums give members explicit numbers
 * that are out of declaration order or have gaps, so each member's numeric value is part of its
 * meaning. Renumbering or inserting members changes any value already cast to or from an int.
 */
using System.Windows.Forms;

namespace TDECQ_Assistant
{
    public enum BaudRate
    {
        Baud26G,
        Baud53G,
        Baud28_9G,
        Baud106G,
        Baud113G,
    }

    public enum CRUOption
    {
        NotUse,
        Opt054,
        Opt055,
    }

    static class Constants
    {
        /// <summary>
        /// Paths beginning with ".\" resolve against the process's current working directory. The
        /// results file and the screenshot folder both sit inside this log folder.
        /// </summary>
        public const string FolderPathLog = @".\Log\";
        public const string FilePathResults = @".\Log\results.txt";
        public const string FolderPathScreenshots = @".\Log\ScreenCopy\";
        public const string FileNameBaseNonEQ = @"screen_copy_non_equalized_Ch";
        public const string FileNameBaseEQ = @"screen_copy_equalized_Ch";
        public const string FileNameMeasParamDefXml = "MeasurementParameters.xml";
        public const string FileNameBackupConfig = "TDECQ_Assistant_config.txt";
    }

    /// <summary>
    /// Unassigned members take the previous value plus one, so Type50G_SR1..LR1 are 1..3. Assigned
    /// values jump around and do not follow the grouping. The compiler accepts a duplicate value
    /// silently, so a new member needs a number not used here.
    /// </summary>
    public enum DUT  // IEEE standards
    {
        TypeUserDefined = 0,
        // 50GbE PMD
        Type50G_SR1,
        Type50G_FR1,
        Type50G_LR1,
        Type50G_ER1 = 17,
        // 100GbE PMD
        Type100G_VR1 = 24,
        Type100G_SR1 = 27,
        Type100G_SR2 = 4,
        Type100G_DR1 = 5,
        Type100G_FR1 = 6,
        Type100G_LR1 = 7,
        Type100G_ER1 = 18,
        // 200GbE PMD
        Type200G_VR2 = 25,
        Type200G_SR2 = 28,
        Type200G_SR4 = 8,
        Type200G_DR1 = 40,
        Type200G_DR4 = 9,
        Type200G_DR1_2 = 41,
        Type200G_FR4 = 10,
        Type200G_LR4 = 11,
        Type200G_ER4 = 19,
        // 400GbE PMD
        Type400G_VR4 = 26,
        Type400G_SR4 = 29,
        Type400G_SR4p2_850nm = 30,
        Type400G_SR4p2_910nm = 31,
        Type400G_SR8 = 12,
        Type400G_DR2 = 42,
        Type400G_DR2_2 = 43,
        Type400G_DR4 = 13,
        Type400G_DR4_2 = 32,
        Type400G_FR4 = 14,
        Type400G_FR8 = 15,
        Type400G_LR4_6 = 20,
        Type400G_LR8 = 16,
        Type400G_ER8 = 21,

        // 800GbE PMD
        Type800G_VR4p2_850m = 44,
        Type800G_VR4p2_910m = 45,
        Type800G_VR8 = 33,
        Type800G_SR4p2_850m = 46,
        Type800G_SR4p2_910m = 47,
        Type800G_SR8 = 34,
        Type800G_DR4 = 48,
        Type800G_DR4_2 = 50,
        Type800G_DR8 = 35,
        Type800G_DR8_2 = 36,
        Type800G_FR4_500 = 49,
        Type800G_FR4 = 51,
        Type800G_LR4 = 52,

        // 1.6TbE PMD
        Type1p6T_VR8p2_850m = 53,
        Type1p6T_VR8p2_910m = 54,
        Type1p6T_SR8p2_850m = 55,
        Type1p6T_SR8p2_910m = 56,
        Type1p6T_DR8 = 57,
        Type1p6T_DR8_2 = 58,
        Type64GFC_SW = 22,
        Type64GFC_LW = 23,
    }

    /// <summary>
    /// Each value equals its ratio, so (int)DivideRatio.div40 is 40.
    /// </summary>
    public enum DivideRatio
    {
        div2 = 2,
        div4 = 4,
        div8 = 8,
        div16 = 16,
        div32 = 32,
        div40 = 40,
        div48 = 48,
        div64 = 64,
    }

    public enum DivideRatioElectrical
    {
        /// <summary>
        /// Zero is also default(DivideRatioElectrical), so an unset field reads as UseCRU.
        /// </summary>
        UseCRU = 0,
        div2 = 2,
        div4 = 4,
        div8 = 8,
        div16 = 16,
        div32 = 32,
        div40 = 40,
        div48 = 48,
        div64 = 64,
    }

    public enum FiberEmulation
    {
        TECQ,
        TDECQ_SR,
        TDECQ_VR_948nm,
        TDECQ_VR_918nm,
        TDECQ_VR_888nm,
        TDECQ_VR_868nm,
        TDECQ_VR,
    }

    public enum Filter : int
    {
        /// <summary>
        /// Zero is the default, so an unset Filter reads as Unknown. The other values are sparse
        /// and cannot be computed from the bandwidth in the name.
        /// </summary>
        Unknown = 0,
        GHz8_96 = 3,
        GHz11_2 = 5,
        GHz13_28125 = 8,
        GHz14_45 = 9,
        GHz26_5625 = 11,
        GHz53_125 = 15,
        GHz56_71875 = 16,
    }

    /// <summary>
    /// Values run from 0 in declaration order: AvgPower is 0, Vpp is 10, RelockTime is 24 and
    /// OpticalAttenuation is 32. Inserting a member shifts every value after it.
    /// </summary>
    public enum MeasParam : int
    {
        AvgPower,
        OMA,
        OMA_EQ,
        Linearity,
        Linearity_EQ,
        ER,
        ER_EQ,
        TDECQ,
        Ceq,
        Taps,

        Vpp,
        AC_Common_Mode,
        DC_Common_Mode,
        Transition_Time,
        Rise_Time,
        Fall_Time,
        Eye_Height,
        Eye_Height_U,
        Eye_Height_M,
        Eye_Height_L,
        ESMW,
        Eye_Width_U,
        Eye_Width_M,
        Eye_Width_L,

        RelockTime,
        MeasureTime,
        AutoScaleTime,
        TapCalculationTime,
        SamplingTime,
        FetchResultTime,
        ScreenshotTime,

        OpticalSwitchChannel,
        OpticalAttenuation,
    }

    public enum MeasParamTag
    {
        Common,
        NonEqualized,
        Equalized,
        Others,
    }

    /// <summary>
    /// The implicit members continue from the previous value: SMF_850nm is 1, SMF_1550nm is 4 and
    /// SMF_User1 is 5.
    /// </summary>
    public enum ScopeWavelength
    {
        Unavailable = 0,
        SMF_850nm,
        SMF_1310nm = 3,
        SMF_1550nm,
        SMF_User1,
        MMF_850nm = 10
    }

    public enum TestPattern
    {
        SSPRQ,
        PRBS15,
        PRBS13,
        PRBS11,
        PRBS9,
        PRBS7,
        /// <summary>
        /// This value is set apart from the implicit 0..5 of the members above.
        /// </summary>
        SSPRQx2 = 100,
    }

    public enum TestType
    {
        OpticalPam4Tdecq,
        ElectricalPam4Tp4,
    }

    public enum TDECQStandard
    {
        IEEE8023cd,
        IEEE8023bs,
        FC_PI_7,
        IEEE8023db,
        IEEE8023dj,
    }

    public enum TrigStatus
    {
        NoTrigger,
        CRU_Unlock,
        SettingWrong,
        PrecisionTriggerUnlock,
        Ready
    }

    public enum Timeoutmsec
    {
        /// <summary>
        /// Values are milliseconds: 10 s, 120 s and 20 s.
        /// </summary>
        Normal = 10000,
        Calibration = 120000,
        TapCalculation = 20000,
    }

    public enum UnitCh
    {
        A, B, C, D,
        /// <summary>
        /// A..D take 0..3, and ALL is 4. A2..D2 count on from 21, giving 21..24.
        /// </summary>
        A2 = 21, B2, C2, D2,
        ALL = 4,
    }

    public enum Wavelength
    {
        Nm850,
        Nm1310,
        Nm1550,
        Nm910,
    }

    public enum InputConnector
    {
        Unavailable,
        SMF,
        MMF,
        Both,
    }

    public enum LinearityDefinition
    {
        Clause94,
        Annex120D,
    }
}
