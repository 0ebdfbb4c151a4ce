/*
 * Answers scope-board commands with simulated replies: sss_exec_command reads a received byte
 * buffer as a run of one-byte ScopeCommand codes with optional payloads, and appends each reply to
 * a response buffer. State lives in a 512-entry short register image that the parameter commands
 * read and write, and SetParameterAfterUpdate keeps dependent registers in step. UPDATE_HARDWARE
 * copies that register state into shared and per-channel sampling parameters. The buffer commands
 * then pass those parameters to AppMain's pixel and support-info converters to build waveform
 * replies. The constructor seeds the registers from AppMain settings, and three file methods
 * manage rotating per-buffer text logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace ScopeImitateModule
{
    /// <summary>
    /// Holds one register image and one set of sampling parameters per instance. sss_exec_command
    /// is the command entry point; the other public methods are helpers it uses or that can be
    /// called directly.
    /// </summary>
    public class ImitationScopeFirmware
    {
        /// <summary>
        /// Read only by GET_BUFFER_STATUS. Nothing in this class changes it, so while it stays 1
        /// that command answers 0xFF 0xFF.
        /// </summary>
        private static int test_mode = 1;

        /// <summary>
        /// Settings shared by all channels. UpdateCommonParameters rebuilds them from the registers
        /// on each UPDATE_HARDWARE command.
        /// </summary>
        public class CommonSamplingParameters
        {
            /// <summary>
            /// Sample count per buffer, taken from R_RAM_NUM_UNIQUE_SAMPLES and clamped to zero
            /// when negative. It sizes both arrays below and drives the padding of buffer replies.
            /// </summary>
            public short NumberOfUniqueSample;
            /// <summary>
            /// Reused output buffer for pixel-path reads. It is reallocated on every
            /// UpdateCommonParameters, so it is null until the first UPDATE_HARDWARE.
            /// </summary>
            public long[] SamplingData;
            /// <summary>
            /// Same role as SamplingData for the support-info path. Each sample here goes out as
            /// eight bytes instead of four.
            /// </summary>
            public double[] SamplingRawData;
            /// <summary>
            /// True when R_RAM_NUM_OF_SAMPLE_VARIABLE is nonzero or when fastPatternLockMode is
            /// set; it is passed to every ConvertPixelToSampling call.
            /// </summary>
            public bool fastSamplingMode;
            /// <summary>
            /// Set only when R_RAM_SAMPLE_TYPE equals 2 and R_RAM_TEST_PATTERN is nonzero. It adds
            /// the pattern-lock conversion step to pixel buffer replies.
            /// </summary>
            public bool fastPatternLockMode;
            /// <summary>
            /// The 32-bit frequency count from registers 0 and 1, times 10, times the multiplier
            /// register. It is used only by ConvertFastPatternLockModeBuffer.
            /// </summary>
            public double bitRate_Hz;
        }

        /// <summary>
        /// Per-channel values passed to ConvertPixelToSampling. UpdateChannelParameters fills them,
        /// and they persist between buffer reads.
        /// </summary>
        public class ChannelSamplingParameters
        {
            /// <summary>
            /// Assigned once by the ChannelParameterCorrection constructor; UpdateChannelParameters
            /// leaves it unchanged.
            /// </summary>
            public PixelSamplingConverter.PixelCh channel;
            /// <summary>
            /// Chosen from the channel's ScopeInfo and its letter; see UpdateChannelParameters for
            /// the mapping.
            /// </summary>
            public PixelSamplingConverter.Port mainPort;
            /// <summary>
            /// The raw external-attenuation register value, converted to double with no scaling.
            /// </summary>
            public double ExtAttenuation;
            /// <summary>
            /// Signed 32-bit value built from the channel's amplitude offset MSB and LSB registers.
            /// </summary>
            public double YOffset;
            /// <summary>
            /// Copied from AppMain's per-channel settings rather than from a register.
            /// </summary>
            public double YScaleConversionRatio;
            public double YScaleCenter;
            /// <summary>
            /// Copied from AppMain's per-channel settings and cast to long.
            /// </summary>
            public long XOffsetSkew;
        }

        /// <summary>
        /// Keeps one ChannelSamplingParameters per PixelCh value, so each channel's corrections
        /// survive between UPDATE_HARDWARE commands and buffer reads.
        /// </summary>
        private class ChannelParameterCorrection
        {
            /// <summary>
            /// Indexed by the numeric PixelCh value.
            /// </summary>
            private ChannelSamplingParameters[] channelArray;
            /// <summary>
            /// Creates one entry for each value returned by Enum.GetValues, in that order, and
            /// stamps each entry with its channel.
            /// </summary>
            public ChannelParameterCorrection()
            {
                Array enums = Enum.GetValues(typeof(PixelSamplingConverter.PixelCh));
                channelArray = new ChannelSamplingParameters[enums.Length];
                for (int index = 0; index < enums.Length; index++)
                {
                    channelArray[index] = new ChannelSamplingParameters();
                    channelArray[index].channel = (PixelSamplingConverter.PixelCh)enums.GetValue(index);
                }
            }
            /// <summary>
            /// Looks up an entry by casting the channel to int. It returns the matching entry only
            /// if PixelCh values run from zero with no gaps. A value at or past the array length
            /// throws IndexOutOfRangeException, which can occur when UPDATE_HARDWARE_CHANNEL
            /// receives a large channel byte.
            /// </summary>
            public ChannelSamplingParameters this[PixelSamplingConverter.PixelCh channel]
            {
                get
                {
                    return (channelArray[(int)channel]);
                }
            }
        }

        /// <summary>
        /// Board codes compared with the board byte of GET_ROM_READ_STATUS and the correction-info
        /// commands: SCOPE is 0, OE is 1 and SAMPLER is 2.
        /// </summary>
        internal enum BoardCorrectNumberMP2110A
        {
            SCOPE,
            OE,
            SAMPLER
        }

        /// <summary>
        /// Board codes for GET_BOARD_VERSION, numbered 0 to 9 in declaration order. The literal
        /// cases 3 and 7 in that command equal OE and CRU53G.
        /// </summary>
        internal enum BoardNumberMP2110A
        {
            SCOPE,
            BERT,
            TRIGGER,
            OE,
            SAMPLER,
            RF,
            CRU,
            CRU53G,
            CRU53G_OE,
            CRU53G_CRU
        }

        /// <summary>
        /// Flags attribute, so these bit values can be combined with bitwise OR.
        /// </summary>
        [Flags]
        public enum CalibrationResultBit
        {
            CALIBRATION_FAILED_CH1 = 0x01,
            CALIBRATION_FAILED_CH2 = 0x02
        }

        /// <summary>
        /// Channel-pair codes. CH_12_A is 0 and is compared with the channel byte of the
        /// correction-info commands.
        /// </summary>
        internal enum ChannelNumberMP2110A
        {
            CH_12_A,
            CH_34_B
        }

        /// <summary>
        /// Flags attribute. The three low bits and bit 15 can be combined into one status word.
        /// </summary>
        [Flags]
        public enum LockStatusBit
        {
            LOCK_STATUS_PLL = 0x01,
            LOCK_STATUS_LFCRU = 0x02,
            LOCK_STATUS_HFCRU = 0x04,
            LOCK_STATUS_OPT_PRESENT = 0x8000
        }

        /// <summary>
        /// Selects which version array GET_OBJECT_VERSION returns. Values are 0 to 2, and any other
        /// type byte is handled like DDS_FPGA.
        /// </summary>
        internal enum ObjectNumberMP2110A
        {
            APP_FIRM,
            APP_FPGA,
            DDS_FPGA
        }

        /// <summary>
        /// SUPPORTINFO has the value 1. It is written as the 4-byte header of every support-info
        /// buffer reply.
        /// </summary>
        public enum SamplingDataType
        {
            PIXEL,
            SUPPORTINFO
        }

        /// <summary>
        /// One-byte command codes; each pass of the sss_exec_command loop casts the next received
        /// byte to this type. A member with no explicit value follows the previous one:
        /// GET_PARAMETER is 0x11 and PROGRAM_FPGA2 is 0xEB.
        /// </summary>
        internal enum ScopeCommand
        {
            NONE,
            /// <summary>
            /// GET_BUFFER_STATUS is 1, and the four buffer reads take 2 to 5, then the releases 6
            /// and 7.
            /// </summary>
            GET_BUFFER_STATUS,
            GET_CH1_BUFFER1,
            GET_CH2_BUFFER1,
            GET_CH1_BUFFER2,
            GET_CH2_BUFFER2,
            RELEASE_BUFFER_1,
            RELEASE_BUFFER_2,
            UPDATE_OPTICALPOWER,
            UPDATE_OPTICALPOWER_CHANNEL,
            /// <summary>
            /// Starts the parameter group at 0x10: GET_PARAMETER is 0x11, UPDATE_HARDWARE 0x12,
            /// GET_PARAMETER_BLOCK 0x13, FORCE_UPDATE 0x14 and UPDATE_HARDWARE_CHANNEL 0x15.
            /// </summary>
            SET_PARAMETER = 0x10,
            GET_PARAMETER,
            UPDATE_HARDWARE,
            GET_PARAMETER_BLOCK,
            FORCE_UPDATE,
            UPDATE_HARDWARE_CHANNEL,
            COUNT_CLOCK_FREQUENCY = 0x20,
            AUTOSCALE,
            CRU_RELOCK,
            /// <summary>
            /// Calibration group from 0x30: READ_ADC_VALUE is 0x34, GET_CRU_MONITOR 0x35,
            /// SET_SEPARATE_PARAMETER 0x36 and GET_SEPARATE_PARAMETER 0x37.
            /// </summary>
            CALIBRATE_AMPLITUDE = 0x30,
            CALIBRATE_DARK_LEVEL,
            CALIBRATE_OPTICAL_POWER,
            CALIBRATE_REF_PHASE,
            READ_ADC_VALUE,
            GET_CRU_MONITOR,
            SET_SEPARATE_PARAMETER,
            GET_SEPARATE_PARAMETER,
            SELF_TEST = 0x40,
            STORE_DC_OFFSET = 0x51,
            GET_BERTWAVE_MODEL_NUMBER = 0x60,
            SET_BERTWAVE_MODEL_NUMBER,
            GET_BERTWAVE_SERIAL_NUMBER,
            SET_BERTWAVE_SERIAL_NUMBER,
            GET_BERTWAVE_OPTION_NUMBER,
            SET_BERTWAVE_OPTION_NUMBER,
            GET_BERTWAVE_RUNNING_TIME,
            SET_BERTWAVE_RUNNING_TIME,
            DDS_CHB_DEBUG = 0x70,
            DDS_CHA_DEBUG,
            DDS_READ_CHB_DEBUG,
            DDS_READ_CHA_DEBUG,
            PLL_DEBUG,
            PLL_READ_DEBUG,
            PLL_VDEBUG,
            GET_SCOPEBOARD_LOG,
            GET_SHARED_RAM_DIRECT = 0x80,
            SET_SHARED_RAM_DIRECT,
            CAPTURE_IF_LEAK_DATA,
            GET_BOARD_VERSION = 0x90,
            SET_BOARD_VERSION,
            GET_BOARD_NAME,
            GET_OBJECT_VERSION,
            GET_CORRECTION_INFO,
            SET_CORRECTION_INFO,
            GET_ROM_READ_STATUS,
            SET_STATUS_LED,
            GET_LATEST_CORRECTION_VERSION,
            GET_CORRECTION_INFO_VARIABLE,
            GET_ETHERNET_MAC_ADDRESS = 0xB0,
            SET_ETHERNET_MAC_ADDRESS,
            GET_ETHERNET_IP_ADDRESS,
            GET_CORRECTION = 0xD0,
            SET_CORRECTION,
            READ_WRITE_CORRECTION,
            FORCE_INITIALIZE_CORRECTION,
            GET_CORRECTION_TYPE,
            READ_MONITOR_ADC,
            /// <summary>
            /// FIRMWARE_STATUS is 0xE0, and the two CPU programming codes are 0xE1 and 0xE2.
            /// </summary>
            FIRMWARE_STATUS = 0xE0,
            PROGRAM_CPU1_FIRMWARE,
            PROGRAM_CPU2_FIRMWARE,
            /// <summary>
            /// PROGRAM_FPGA and PROGRAM_FPGA2 take 0xEA and 0xEB. The 60GHZ programming codes that
            /// follow restart at 0xE4, so values are not in declaration order.
            /// </summary>
            PROGRAM_FPGA = 0xEA,
            PROGRAM_FPGA2,
            PROGRAM_FIRMWARE_60GHZ = 0xE4,
            PROGRAM_FPGA_60GHZ,
            PROGRAM_FPGA2_60GHZ,
            REBOOT_SYSTEM = 0xEF,
            /// <summary>
            /// 250 is 0xFA, so RECALL_OPTICAL_PARAMETERS at 0xFB continues the sequence.
            /// </summary>
            RECALL_SAMPLER_PARAMETERS = 250,
            RECALL_OPTICAL_PARAMETERS = 0xFB,
            /// <summary>
            /// The 60GHZ correction group takes 0xC0 to 0xC4, below codes declared before it.
            /// </summary>
            GET_CORRECTION_60GHZ = 0xC0,
            SET_CORRECTION_60GHZ,
            READ_WRITE_CORRECTION_60GHZ,
            FORCE_INITIALIZE_CORRECTION_60GHZ,
            GET_CORRECTION_TYPE_60GHZ,
            /// <summary>
            /// The highest code. sss_exec_command throws on it.
            /// </summary>
            CLOSE_CONNECTION = 0xFF
        }

        /// <summary>
        /// Indices into the 512-entry register image. Explicit values restart the numbering and
        /// later members continue from them; for example, R_RAM_TIME_SCALE = 8 makes
        /// R_RAM_AMPLITUDE_OFFSET_CHA_LSB equal 14. The largest index, R_RAM_OE2_DAC_MMF, is 0x1DA,
        /// inside the array.
        /// </summary>
        internal enum ScopeParameter
        {
            /// <summary>
            /// Indices 0, 1 and 2 are written by number in COUNT_CLOCK_FREQUENCY.
            /// UpdateCommonParameters reads them back as the frequency count halves and the
            /// multiplier.
            /// </summary>
            R_RAM_INPUT_FREQUENCY_REG_LSB,
            R_RAM_INPUT_FREQUENCY_REG_MSB,
            R_RAM_INPUT_FREQUENCY_MULTIPLIER_REG,
            /// <summary>
            /// Index 3, written by SetNumberOfSamples with the unique count times MULTIPLIER.
            /// </summary>
            R_RAM_NUMBER_OF_SAMPLES,
            /// <summary>
            /// Index 4. A value of 2 here, together with a nonzero R_RAM_TEST_PATTERN, enables
            /// fastPatternLockMode.
            /// </summary>
            R_RAM_SAMPLE_TYPE,
            R_RAM_INPUT_PATTERN_LENGTH_LSB,
            R_RAM_TIME_SCALE = 8,
            R_RAM_TIME_OFFSET_FRACTIONAL,
            /// <summary>
            /// Indices 11 to 14 interleave scale MSB and offset LSB registers, with channel B
            /// before channel A.
            /// </summary>
            R_RAM_TIME_OFFSET_WHOLE_LSB,
            R_RAM_AMPLITUDE_SCALE_CHB_MSB,
            R_RAM_AMPLITUDE_OFFSET_CHB_LSB,
            R_RAM_AMPLITUDE_SCALE_CHA_MSB,
            R_RAM_AMPLITUDE_OFFSET_CHA_LSB,
            R_RAM_PERSISTENCY,
            R_RAM_EXTERNAL_ATTENUATION_CHB,
            R_RAM_EXTERNAL_ATTENUATION_CHA,
            /// <summary>
            /// Scale LSBs at 20 and 21 pair with the MSBs at 11 and 13; AUTOSCALE writes both
            /// halves.
            /// </summary>
            R_RAM_AMPLITUDE_SCALE_CHB_LSB = 20,
            R_RAM_AMPLITUDE_SCALE_CHA_LSB,
            R_RAM_MAX_NUMBER_OF_SAMPLES,
            /// <summary>
            /// The amplitude offset MSBs for A to D sit at 25 to 28. UpdateChannelParameters joins
            /// each with its LSB into one 32-bit offset.
            /// </summary>
            R_RAM_AMPLITUDE_OFFSET_CHA_MSB = 25,
            R_RAM_AMPLITUDE_OFFSET_CHB_MSB = 26,
            R_RAM_AMPLITUDE_OFFSET_CHC_MSB = 0x1b,
            R_RAM_AMPLITUDE_OFFSET_CHD_MSB,
            /// <summary>
            /// Index 29: the per-buffer sample count that SetNumberOfSamples writes and
            /// UpdateCommonParameters reads.
            /// </summary>
            R_RAM_NUM_UNIQUE_SAMPLES,
            R_RAM_INPUT_PATTERN_LENGTH_MSB,
            R_RAM_TIME_OFFSET_WHOLE_MSB,
            /// <summary>
            /// Index 32; any nonzero value turns on fastSamplingMode.
            /// </summary>
            R_RAM_NUM_OF_SAMPLE_VARIABLE,
            R_RAM_NUM_OF_SAMPLE_NUMERATOR,
            R_RAM_NUM_OF_SAMPLE_DENOMATOR,
            R_RAM_CRU_MODE,
            R_RAM_CRU_RATE_LSB,
            R_RAM_CRU_RATE_MSB,
            R_RAM_CRU_LOOP_BANDWIDTH,
            R_RAM_CRU_UPDATE_PARAMETER,
            R_RAM_AMPLITUDE_SCALE_CHC_LSB,
            R_RAM_AMPLITUDE_SCALE_CHC_MSB,
            R_RAM_AMPLITUDE_SCALE_CHD_LSB,
            R_RAM_AMPLITUDE_SCALE_CHD_MSB,
            R_RAM_EXTERNAL_ATTENUATION_CHC,
            R_RAM_EXTERNAL_ATTENUATION_CHD,
            R_RAM_AMPLITUDE_OFFSET_CHC_LSB,
            R_RAM_AMPLITUDE_OFFSET_CHD_LSB,
            R_RAM_CRU_RATE_STANDARD,
            /// <summary>
            /// Writing index 64 also copies the value into R_RAM_FUNCTION_SET at 65.
            /// </summary>
            R_RAM_FUNCTION_ENABLE = 64,
            R_RAM_FUNCTION_SET,
            R_RAM_RESPONSIVITY_CHB_1550,
            R_RAM_CONVERSION_GAIN_CHB_1550 = 69,
            R_RAM_DC_OFFSET_CHB_LGAIN_LSB = 0x4c,
            R_RAM_DC_OFFSET_CHA_LGAIN_LSB = 0x4d,
            R_RAM_CALIBRATION_AVERAGE_TIME = 0x4e,
            R_RAM_DC_OFFSET_CHB_MGAIN_LSB = 0x53,
            R_RAM_DC_OFFSET_CHB_HGAIN_LSB = 0x54,
            R_RAM_BAND_CHANGED_GAIN_CHB = 0x57,
            R_RAM_BAND_CHANGED_GAIN_CHA,
            R_RAM_CONVERSION_GAIN_CHB_1310,
            R_RAM_CONVERSION_GAIN_CHB_850,
            R_RAM_RESPONSIVITY_CHB_1310,
            R_RAM_RESPONSIVITY_CHB_850,
            R_RAM_FILTER_SELECTION_CHB = 110,
            R_RAM_FILTER_SELECTION_CHA,
            R_RAM_DC_OFFSET_CHC_LGAIN_LSB,
            R_RAM_DC_OFFSET_CHC_MGAIN_LSB,
            R_RAM_DC_OFFSET_CHC_HGAIN_LSB,
            R_RAM_DC_OFFSET_CHD_LGAIN_LSB,
            R_RAM_DC_OFFSET_CHD_MGAIN_LSB,
            R_RAM_DC_OFFSET_CHD_HGAIN_LSB,
            R_RAM_DC_OFFSET_CHC_LGAIN_MSB,
            R_RAM_DC_OFFSET_CHC_MGAIN_MSB,
            R_RAM_DC_OFFSET_CHC_HGAIN_MSB,
            R_RAM_DC_OFFSET_CHD_LGAIN_MSB,
            R_RAM_DC_OFFSET_CHD_MGAIN_MSB,
            R_RAM_DC_OFFSET_CHD_HGAIN_MSB,
            R_RAM_BAND_CHANGED_GAIN_CHC = 126,
            R_RAM_BAND_CHANGED_GAIN_CHD,
            /// <summary>
            /// Versions and temperature at 129 to 131 are seeded from AppMain by
            /// UpdateSettingFromAppMain.
            /// </summary>
            R_RAM_FPGA_VERSION = 129,
            R_RAM_SOFTWARE_VERSION,
            R_RAM_TEMPERATURE,
            R_RAM_OPTICAL_POWER_CHB_MSB,
            R_RAM_SYSTEM_ALARM = 134,
            R_RAM_FILTER_SELECTION_CHC,
            R_RAM_FILTER_SELECTION_CHD,
            R_RAM_SAMPLE_RATE_CALIBRATION_ALARM = 140,
            R_RAM_SAMPLE_RATE,
            R_RAM_SAMPLE_RATE_CALIBRATION,
            R_RAM_EXPECTED_ACQUISITION_TIME,
            R_RAM_OPTICAL_CURRENT,
            R_RAM_BIAS_USER_OFFSET_CHA_MSB,
            R_RAM_BIAS_USER_OFFSET_CHA_LSB,
            R_RAM_BIAS_USER_OFFSET_CHB_MSB,
            R_RAM_BIAS_USER_OFFSET_CHB_LSB,
            R_RAM_DISABLE_OLD_DATA_PROTECTION,
            R_RAM_AUTOSCALE_SKIP_ACQUIRECLOCK,
            R_RAM_CONVERSION_GAIN_CHA_1550,
            R_RAM_CONVERSION_GAIN_CHA_1310,
            R_RAM_CONVERSION_GAIN_CHA_850,
            R_RAM_RESPONSIVITY_CHA_1550,
            R_RAM_RESPONSIVITY_CHA_1310,
            R_RAM_RESPONSIVITY_CHA_850,
            R_RAM_DC_OFFSET_CHA_MGAIN_LSB,
            R_RAM_DC_OFFSET_CHA_HGAIN_LSB,
            R_RAM_SAMPLING_RATE_TYPE,
            R_RAM_SAMPLING_RATE_FIRM,
            R_RAM_WAVELENGTH_CHB = 163,
            R_RAM_WAVELENGTH_CHA,
            R_RAM_OPTICAL_FILTER_CORRECTION_EXR_CHB,
            R_RAM_OPTICAL_FILTER_CORRECTION_EXR_CHA,
            R_RAM_OPTICAL_FILTER_CORRECTION_POW_CHB,
            R_RAM_OPTICAL_FILTER_CORRECTION_POW_CHA,
            R_RAM_SLEW_RATE_CHA = 171,
            R_RAM_SLEW_RATE_CHB,
            R_RAM_WRONG_INPUT_STATUS,
            R_RAM_TRIGGER_UPDATING,
            R_RAM_TRIGGER_FREERUNNING,
            R_RAM_OPTICAL_POWER_CHA_MSB,
            R_RAM_OPTICAL_POWER_CHA_LSB,
            R_RAM_OPTICAL_POWER_CHB_LSB,
            R_RAM_DC_OFFSET_CHA_LGAIN_MSB = 0xb5,
            R_RAM_DC_OFFSET_CHA_MGAIN_MSB,
            R_RAM_DC_OFFSET_CHA_HGAIN_MSB,
            R_RAM_DC_OFFSET_CHB_LGAIN_MSB,
            R_RAM_DC_OFFSET_CHB_MGAIN_MSB,
            R_RAM_DC_OFFSET_CHB_HGAIN_MSB,
            R_RAM_SCOPEBOARD_LOG_UPDATING = 0xbc,
            /// <summary>
            /// Index 0xBD. A nonzero value enables pattern lock, together with sample type 2.
            /// </summary>
            R_RAM_TEST_PATTERN,
            R_RAM_BIAS_USER_OFFSET_CHC_MSB = 196,
            R_RAM_BIAS_USER_OFFSET_CHC_LSB,
            R_RAM_BIAS_USER_OFFSET_CHD_MSB,
            R_RAM_BIAS_USER_OFFSET_CHD_LSB,
            R_RAM_CONVERSION_GAIN_CHA_850_SMF,
            R_RAM_CONVERSION_GAIN_CHB_850_SMF,
            R_RAM_CONVERSION_GAIN_CHC_850_SMF,
            R_RAM_CONVERSION_GAIN_CHD_850_SMF,
            R_RAM_RESPONSIVITY_CHA_850_SMF,
            R_RAM_RESPONSIVITY_CHB_850_SMF,
            R_RAM_RESPONSIVITY_CHC_850_SMF,
            R_RAM_RESPONSIVITY_CHD_850_SMF,
            R_RAM_CONVERSION_GAIN_CHA_850_SMF_VCSEL,
            R_RAM_CONVERSION_GAIN_CHB_850_SMF_VCSEL,
            R_RAM_CONVERSION_GAIN_CHC_850_SMF_VCSEL,
            R_RAM_CONVERSION_GAIN_CHD_850_SMF_VCSEL,
            R_RAM_RESPONSIVITY_CHA_850_SMF_VCSEL,
            R_RAM_RESPONSIVITY_CHB_850_SMF_VCSEL,
            R_RAM_RESPONSIVITY_CHC_850_SMF_VCSEL,
            R_RAM_RESPONSIVITY_CHD_850_SMF_VCSEL,
            R_RAM_CONVERSION_GAIN_CHC_1550 = 0xdd,
            R_RAM_CONVERSION_GAIN_CHC_1310,
            R_RAM_CONVERSION_GAIN_CHC_850,
            R_RAM_CONVERSION_GAIN_CHD_1550,
            R_RAM_CONVERSION_GAIN_CHD_1310,
            R_RAM_CONVERSION_GAIN_CHD_850,
            R_RAM_RESPONSIVITY_CHC_1550,
            R_RAM_RESPONSIVITY_CHC_1310,
            R_RAM_RESPONSIVITY_CHC_850,
            R_RAM_RESPONSIVITY_CHD_1550,
            R_RAM_RESPONSIVITY_CHD_1310,
            R_RAM_RESPONSIVITY_CHD_850,
            R_RAM_WAVELENGTH_CHC = 241,
            R_RAM_WAVELENGTH_CHD,
            R_RAM_OPTICAL_FILTER_CORRECTION_EXR_CHD,
            R_RAM_OPTICAL_FILTER_CORRECTION_EXR_CHC,
            R_RAM_OPTICAL_FILTER_CORRECTION_POW_CHD,
            R_RAM_OPTICAL_FILTER_CORRECTION_POW_CHC,
            R_RAM_SLEW_RATE_CHC = 249,
            R_RAM_SLEW_RATE_CHD,
            R_RAM_OPTICAL_POWER_CHC_LSB,
            R_RAM_OPTICAL_POWER_CHC_MSB,
            R_RAM_OPTICAL_POWER_CHD_LSB,
            R_RAM_OPTICAL_POWER_CHD_MSB,
            /// <summary>
            /// Index 0x100 starts the registers above 255, which still fit in the 512-entry array.
            /// </summary>
            R_RAM_SELF_TEST_RESULT = 0x100,
            R_RAM_CALIBRATION_RESULT = 258,
            R_RAM_SCOPE_INFORMATION_BITS_CHA = 0x105,
            R_RAM_SCOPE_INFORMATION_BITS_CHB,
            R_RAM_SCOPE_INFORMATION_BITS_CHC,
            R_RAM_SCOPE_INFORMATION_BITS_CHD,
            R_RAM_RESPONSIVITY_CURRENT_CHA,
            R_RAM_RESPONSIVITY_CURRENT_CHB,
            R_RAM_RESPONSIVITY_CURRENT_CHC,
            R_RAM_RESPONSIVITY_CURRENT_CHD,
            R_RAM_CALIBRATION_TEMPERATURE_600K = 300,
            R_RAM_CALIBRATION_DATE_600K_MSB,
            R_RAM_CALIBRATION_DATE_600K_LSB,
            R_RAM_CALIBRATION_TEMPERATURE = 304,
            R_RAM_CALIBRATION_DATE_MSB,
            R_RAM_CALIBRATION_DATE_LSB,
            R_RAM_CALIBRATION_VERSION_CHANGED,
            R_RAM_CRU_AUTO_RELOCK = 320,
            R_RAM_DEBUG_MODE = 410,
            R_RAM_ADC_DIRECT_READ,
            R_RAM_TOTAL_DIVIDER_LSB = 414,
            R_RAM_TOTAL_DIVIDER_MSB,
            R_RAM_PRECISION_TIMEBASE_ENABLE = 426,
            R_RAM_NUMBER_OF_SAMPLES_2N,
            R_RAM_VG1p = 430,
            R_RAM_VG1m,
            R_RAM_VG2p,
            R_RAM_VG2m,
            R_RAM_SRDI = 441,
            R_RAM_NLTL = 443,
            R_RAM_PLL_RDATA = 450,
            R_RAM_PLL_RDATA2,
            R_RAM_MAIN_PORT_SAMPLER1 = 0x1ca,
            R_RAM_MAIN_PORT_SAMPLER2,
            R_RAM_CRU_VPH = 0x1cd,
            R_RAM_CRU_VPH_MAX = 0x1cf,
            R_RAM_CRU_VPH_MIN,
            R_RAM_CRU_VPH_STEP,
            R_RAM_OE1_DAC_SMF = 0x1d7,
            R_RAM_OE1_DAC_MMF,
            R_RAM_OE2_DAC_SMF,
            R_RAM_OE2_DAC_MMF
        }
        /// <summary>
        /// Factor from the unique sample count to R_RAM_NUMBER_OF_SAMPLES; with 1, both registers
        /// hold the same count.
        /// </summary>
        internal const short MULTIPLIER = 1;
        /// <summary>
        /// Source of settings, converters, per-channel parameters and the log used throughout
        /// command handling.
        /// </summary>
        private AppMain myAppMain;
        /// <summary>
        /// One writer per buffer number 0 to 3. SamplingFileOpen creates it and SamplingFileClose
        /// closes it.
        /// </summary>
        private System.IO.StreamWriter[] myStreamWriter = new System.IO.StreamWriter[4];
        /// <summary>
        /// Synchronized wrappers around myStreamWriter. WriteData goes through these, so writes
        /// from several threads to one buffer are serialized.
        /// </summary>
        private System.IO.TextWriter[] myTextWriter = new System.IO.TextWriter[4];
        /// <summary>
        /// Per-buffer file name stem with the open timestamp. The sequence number and buffer number
        /// are added when the file is created.
        /// </summary>
        private string[] myDataFile = new string[4];
        /// <summary>
        /// Per-buffer file sequence number. It grows by one on each rotation and is formatted as
        /// four digits.
        /// </summary>
        private long[] myDataFileCount = new long[4];
        /// <summary>
        /// Samples counted into the current file per buffer. Zero means the next SamplingFileOpen
        /// creates a new file.
        /// </summary>
        private long[] myDataFileSample = new long[4];
        /// <summary>
        /// Register image of 0x200 (512) shorts. Apart from its allocation, it is accessed only
        /// through GetRegisterRam and SetRegisterRam.
        /// </summary>
        private short[] _RegisterRam;
        private CommonSamplingParameters commonParams;
        private ChannelParameterCorrection channelCorrection;

        /// <summary>
        /// Allocates the register image before calling UpdateSettingFromAppMain, which writes into
        /// it. The commonParams arrays stay null until UPDATE_HARDWARE runs UpdateCommonParameters.
        /// </summary>
        public ImitationScopeFirmware(AppMain thisAppMain)
        {
            myAppMain = thisAppMain;
            _RegisterRam = new short[0x200];
            commonParams = new CommonSamplingParameters();
            channelCorrection = new ChannelParameterCorrection();
            UpdateSettingFromAppMain();
            // Starts every buffer at file sequence 0000 with no samples counted.
            for (int index = 0; index < 4; index++)
            {
                myDataFileCount[index] = 0;
                myDataFileSample[index] = 0;
            }
        }


        /// <summary>
        /// Counts one sample for buffer bufNo, first opening a new append-mode file when the count
        /// is zero. bufNo must be 0 to 3 to index the four arrays. If LogOutputPath does not exist,
        /// nothing is opened and the count stays 0, so the next call tries again.
        /// </summary>
        public void SamplingFileOpen(int bufNo)
        {
            if (myDataFileSample[bufNo] == 0)
            {
                if (System.IO.Directory.Exists(myAppMain.Param.LogOutputPath))
                {
                    // The timestamp uses hh, a 12-hour clock field. The full name is
                    // LogOutputPath\data_<timestamp>_<sequence>_<bufNo>.txt; for example, the
                    // fourth file of buffer 2 ends in _0003_2.txt.
                    myDataFile[bufNo] = myAppMain.Param.LogOutputPath + @"\data_" + DateTime.Now.ToString("yyyyMMddhhmmss");
                    myStreamWriter[bufNo] = new StreamWriter(myDataFile[bufNo] + "_" + myDataFileCount[bufNo].ToString("0000") + "_" + bufNo + ".txt", true);
                    // WriteData writes through this wrapper, not through the StreamWriter
                    // directly.
                    myTextWriter[bufNo] = System.IO.TextWriter.Synchronized(myStreamWriter[bufNo]);
                    // The first sample of a new file is counted here, so 64 calls bring the count
                    // to 64.
                    myDataFileSample[bufNo]++;
                }
            }
            else
            {
                myDataFileSample[bufNo]++;
            }
        }

        /// <summary>
        /// Rotates the file only after 64 samples. With counts 1 to 63 the file stays open. At 64
        /// it is closed, the sequence number grows by one and the count returns to 0, so the next
        /// SamplingFileOpen starts a new file. Does nothing if no writer was ever created for
        /// bufNo.
        /// </summary>
        public void SamplingFileClose(int bufNo)
        {
            if (myStreamWriter[bufNo] != null)
            {
                if (myDataFileSample[bufNo] >= 64)
                {
                    myStreamWriter[bufNo].Close();
                    myDataFileCount[bufNo]++;
                    myDataFileSample[bufNo] = 0;
                }
            }
        }

        /// <summary>
        /// Appends one line to the buffer's current file. It needs a prior SamplingFileOpen that
        /// created a writer; otherwise the slot is null and a NullReferenceException results. After
        /// a rotating close, the old wrapper refers to a closed stream until the next open.
        /// </summary>
        public void WriteData(int bufNo, string str)
        {
            myTextWriter[bufNo].WriteLine(str);
        }

        /// <summary>
        /// Seeds registers that clients read back through GET_PARAMETER: versions and temperatures
        /// from AppMain, an 8191-sample setup, and fixed sample rate, slew rate, conversion gain
        /// and responsivity values for all four channels. Calling it again overwrites any of these
        /// registers a client has set.
        /// </summary>
        public void UpdateSettingFromAppMain()
        {
            // The first two bytes of each version array are read as one big-endian short.
            SetRegisterRam((int)ScopeParameter.R_RAM_SOFTWARE_VERSION, Utility.BitConverterEx.ToInt16(myAppMain.Param.FirmwareVersion, 0, Utility.BitConverterEx.Endian.Big));
            SetRegisterRam((int)ScopeParameter.R_RAM_FPGA_VERSION, Utility.BitConverterEx.ToInt16(myAppMain.Param.FPGAVersion, 0, Utility.BitConverterEx.Endian.Big));
            // Temperatures are stored in hundredths and truncated by the cast, so 25.5 becomes
            // 2550. The calibration temperature is written to both calibration temperature
            // registers.
            SetRegisterRam((int)ScopeParameter.R_RAM_TEMPERATURE, (short)(myAppMain.Param.CurrentTemperature * 100));
            SetRegisterRam((int)ScopeParameter.R_RAM_CALIBRATION_TEMPERATURE, (short)(myAppMain.Param.CalibrationTemperature * 100));
            SetRegisterRam((int)ScopeParameter.R_RAM_CALIBRATION_TEMPERATURE_600K, (short)(myAppMain.Param.CalibrationTemperature * 100));
            // Sets both sample-count registers to 8191 through SetNumberOfSamples.
            SetNumberOfSamples(8191, MULTIPLIER);
            // Fixed values follow: sample rate 15000 and slew rate 5000 for each channel.
            SetRegisterRam((int)ScopeParameter.R_RAM_SAMPLE_RATE, 15000);
            SetRegisterRam((int)ScopeParameter.R_RAM_SLEW_RATE_CHA, 5000);
            SetRegisterRam((int)ScopeParameter.R_RAM_SLEW_RATE_CHB, 5000);
            SetRegisterRam((int)ScopeParameter.R_RAM_SLEW_RATE_CHC, 5000);
            SetRegisterRam((int)ScopeParameter.R_RAM_SLEW_RATE_CHD, 5000);


            // Every channel receives the same gain set: 330, 350, 250 and 250 for the four
            // wavelength registers.
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHA_1550, 330);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHA_1310, 350);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHA_850, 250);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHA_850_SMF, 250);

            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHB_1550, 330);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHB_1310, 350);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHB_850, 250);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHB_850_SMF, 250);

            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHC_1550, 330);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHC_1310, 350);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHC_850, 250);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHC_850_SMF, 250);

            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHD_1550, 330);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHD_1310, 350);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHD_850, 250);
            SetRegisterRam((int)ScopeParameter.R_RAM_CONVERSION_GAIN_CHD_850_SMF, 250);

            // Every channel receives the same responsivity set: 900, 950, 550 and 550.
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHA_1550, 900);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHA_1310, 950);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHA_850, 550);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHA_850_SMF, 550);

            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHB_1550, 900);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHB_1310, 950);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHB_850, 550);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHB_850_SMF, 550);

            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHC_1550, 900);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHC_1310, 950);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHC_850, 550);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHC_850_SMF, 550);

            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHD_1550, 900);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHD_1310, 950);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHD_850, 550);
            SetRegisterRam((int)ScopeParameter.R_RAM_RESPONSIVITY_CHD_850_SMF, 550);
        }

        /// <summary>
        /// Rebuilds the shared sampling settings from the registers and is run by UPDATE_HARDWARE.
        /// It allocates new SamplingData and SamplingRawData arrays each time. Buffer commands
        /// issued before the first UPDATE_HARDWARE therefore find null arrays, and a changed sample
        /// count reaches buffer replies only after the next UPDATE_HARDWARE.
        /// </summary>
        public void UpdateCommonParameters()
        {
            commonParams.NumberOfUniqueSample = GetRegisterRam((int)ScopeParameter.R_RAM_NUM_UNIQUE_SAMPLES);
            // A negative register value, such as one written with 0x8000 or above, is clamped to
            // 0. The arrays are then empty instead of throwing on a negative size.
            if (commonParams.NumberOfUniqueSample < 0)
            {
                commonParams.NumberOfUniqueSample = 0;
            }
            commonParams.SamplingData = new long[commonParams.NumberOfUniqueSample];
            commonParams.SamplingRawData = new double[commonParams.NumberOfUniqueSample];

            commonParams.fastSamplingMode = (GetRegisterRam((int)ScopeParameter.R_RAM_NUM_OF_SAMPLE_VARIABLE) != 0);
            // Pattern lock needs both conditions. When it holds, the next line forces fast
            // sampling on even if the variable-sample register is 0.
            commonParams.fastPatternLockMode = GetRegisterRam((int)ScopeParameter.R_RAM_SAMPLE_TYPE) == 2 && GetRegisterRam((int)ScopeParameter.R_RAM_TEST_PATTERN) != 0;
            commonParams.fastSamplingMode |= commonParams.fastPatternLockMode;

            // The unsigned casts recover each 16-bit half, so a register holding -1 contributes
            // 0xFFFF instead of a sign-extended value.
            UInt16 rateLSB = (UInt16)GetRegisterRam((int)ScopeParameter.R_RAM_INPUT_FREQUENCY_REG_LSB);
            UInt16 rateMSB = (UInt16)GetRegisterRam((int)ScopeParameter.R_RAM_INPUT_FREQUENCY_REG_MSB);
            // Example: MSB 0x0027 and LSB 0x56B4 give 2578100; with multiplier 1, bitRate_Hz
            // becomes 25781000.
            UInt32 rateInt = (((UInt32)rateMSB) << 16) + rateLSB;
            UInt16 multiplier = (UInt16)GetRegisterRam((int)ScopeParameter.R_RAM_INPUT_FREQUENCY_MULTIPLIER_REG);
            commonParams.bitRate_Hz = ((double)rateInt * 10.0 * (double)multiplier);
        }

        /// <summary>
        /// Picks the channel's ScopeInfo and its attenuation and offset register IDs, then derives
        /// the main port. It stores these, plus AppMain's per-channel scale and skew, in the
        /// persistent channelCorrection entry that the buffer commands read. Any channel value
        /// other than A, B or C uses the D registers, but the final indexer lookup uses the value
        /// as given.
        /// </summary>
        public void UpdateChannelParameters(PixelSamplingConverter.PixelCh channel)
        {
            PixelSamplingConverter.ScopeInfo scopeInfo;
            ScopeParameter extAttparam;
            ScopeParameter offsetLSBParam;
            ScopeParameter offsetMSBParam;
            switch (channel)
            {
                case PixelSamplingConverter.PixelCh.A:
                    scopeInfo = myAppMain.myPixelSamplingConverter.InfoChA;
                    extAttparam = ScopeParameter.R_RAM_EXTERNAL_ATTENUATION_CHA;
                    offsetLSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHA_LSB;
                    offsetMSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHA_MSB;
                    break;
                case PixelSamplingConverter.PixelCh.B:
                    scopeInfo = myAppMain.myPixelSamplingConverter.InfoChB;
                    extAttparam = ScopeParameter.R_RAM_EXTERNAL_ATTENUATION_CHB;
                    offsetLSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHB_LSB;
                    offsetMSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHB_MSB;
                    break;
                case PixelSamplingConverter.PixelCh.C:
                    scopeInfo = myAppMain.myPixelSamplingConverter.InfoChC;
                    extAttparam = ScopeParameter.R_RAM_EXTERNAL_ATTENUATION_CHC;
                    offsetLSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHC_LSB;
                    offsetMSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHC_MSB;
                    break;
                case PixelSamplingConverter.PixelCh.D:
                default:
                    scopeInfo = myAppMain.myPixelSamplingConverter.InfoChD;
                    extAttparam = ScopeParameter.R_RAM_EXTERNAL_ATTENUATION_CHD;
                    offsetLSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHD_LSB;
                    offsetMSBParam = ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHD_MSB;
                    break;
            }
            PixelSamplingConverter.Port mainPort;
            PixelSamplingConverter.Port auxPort;
            // Electrical inputs use Port1 as main and Port2 as auxiliary. Any other ScopeInfo,
            // including Invalid, swaps them.
            if (scopeInfo == PixelSamplingConverter.ScopeInfo.Electrical)
            {
                mainPort = PixelSamplingConverter.Port.Port1;
                auxPort = PixelSamplingConverter.Port.Port2;
            }
            else
            {
                mainPort = PixelSamplingConverter.Port.Port2;
                auxPort = PixelSamplingConverter.Port.Port1;
            }
            // Channels B and C then take the auxiliary port. The result: A electrical gets Port1,
            // B electrical Port2, A non-electrical Port2 and B non-electrical Port1; C follows B,
            // and D follows A.
            switch (channel)
            {
                case PixelSamplingConverter.PixelCh.B:
                case PixelSamplingConverter.PixelCh.C:
                    mainPort = auxPort;
                    break;
                case PixelSamplingConverter.PixelCh.A:
                case PixelSamplingConverter.PixelCh.D:
                default:
                    break;
            }

            ChannelSamplingParameters channelParam = channelCorrection[channel];
            channelParam.mainPort = mainPort;
            // Stored as the raw register value; no scaling is applied here.
            channelParam.ExtAttenuation = GetRegisterRam((int)extAttparam);
            UInt16 offsetLSB = (UInt16)GetRegisterRam((int)offsetLSBParam);
            UInt16 offsetMSB = (UInt16)GetRegisterRam((int)offsetMSBParam);
            // The MSB is shifted into the top half and the LSB is added as unsigned. The sum is
            // then reinterpreted as signed in the default unchecked context: MSB 0xFFFF with LSB
            // 0xFFFB gives -5, matching the sign extension SetParameterAfterUpdate writes for
            // channels A and B.
            UInt32 offset = ((UInt32)offsetMSB) << 16;
            channelParam.YOffset = (Int32)(offset + offsetLSB);
            // These three come from AppMain's per-channel settings, not from registers, so
            // register writes never change them.
            channelParam.YScaleConversionRatio = (double)myAppMain.Param[channel].YScaleConversionRatio;
            channelParam.YScaleCenter = (double)myAppMain.Param[channel].YScaleCenter;
            channelParam.XOffsetSkew = (long)myAppMain.Param[channel].XOffsetSkew;
        }

        /// <summary>
        /// Returns -1 for any ID outside 0 to 511, so reading an unknown ID looks the same as a
        /// register that holds -1.
        /// </summary>
        public Int16 GetRegisterRam(int ParamId)
        {
            if (ParamId >= 0 && ParamId < _RegisterRam.Length)
            {
                return (_RegisterRam[ParamId]);
            }
            else
            {
                return (-1);
            }
        }

        /// <summary>
        /// Silently ignores IDs outside 0 to 511. This includes the negative IDs produced when a
        /// big-endian ID of 0x8000 or above is read as Int16.
        /// </summary>
        public void SetRegisterRam(int ParamId, Int16 value)
        {
            if (ParamId >= 0 && ParamId < _RegisterRam.Length)
            {
                _RegisterRam[ParamId] = value;
            }
        }

        /// <summary>
        /// Processes recv_len bytes of recv as consecutive commands and writes replies into resp
        /// from offset 0. resp must hold all replies including padding, or CopyTo throws.
        /// remain_len drops by one per command byte plus each payload size a handler subtracts. The
        /// loop ends at zero, or when a handler sets finished because too few bytes remain; the
        /// method returns finished, so true means a command was cut short. An unsupported command
        /// sets resp_len to 0, which drops replies from earlier commands too.
        /// </summary>
        public bool sss_exec_command(byte[] recv, int recv_len, ref byte[] resp, ref int resp_len)
        {
            bool finished = false;
            // Commands are decoded from this copy. Some handlers read their payload from recv
            // itself, which has the same contents.
            byte[] temp_bf = (byte[])recv.Clone();
            int indx = 0;
            int remain_len = recv_len;
            bool ret_flag = true;
            byte[] byteArray;
            int result_index = 0;
            ScopeCommand recv_cmd;
            long[] samples;
            ChannelSamplingParameters channelParam;
            long result;
            int dummyblock;
            double[] Rawsamples;
            int rawbufSize;
            double temp_;
            int dummyblock2;
            long[] samples2;
            ChannelSamplingParameters channelParam2;
            long result2;
            int dummyblock3;
            double[] sidesamples;
            int rawbufSize2;
            double temp_2;
            int dummyblock4;
            while (remain_len != 0 && (!finished))
            {
                // Consumes the command byte. Handlers move indx past their payload but reduce
                // remain_len only by the payload size; the command byte itself is counted at the
                // bottom of the loop.
                recv_cmd = (ScopeCommand)temp_bf[indx]; indx++;
                switch (recv_cmd)
                {
                    case ScopeCommand.GET_BUFFER_STATUS:
                        // Two status bytes: 0xFF 0xFF while test_mode is nonzero, otherwise 0 0.
                        if (test_mode != 0)
                            byteArray = new byte[2] { 0xFF, 0xFF };
                        else
                            byteArray = new byte[2] { 0, 0 };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;
                    case ScopeCommand.GET_CH1_BUFFER1:
                    case ScopeCommand.GET_CH1_BUFFER2:
                        // Pixel path, taken when OldStye or IsUsedPixel is set. Here both CH1
                        // buffer numbers produce the same data, from channels B and D.
                        if (myAppMain.Param.OldStye || myAppMain.Param.IsUsedPixel == true)
                        {
                            samples = this.commonParams.SamplingData;
                            // The shared buffer is cleared first. A channel marked Invalid then
                            // contributes zeros instead of the previous read's samples.
                            Array.Clear(samples, 0, samples.Length);

                            // Channel B and then channel D are converted into the same samples
                            // array; each is skipped when its ScopeInfo is Invalid.
                            if (myAppMain.myPixelSamplingConverter.InfoChB != PixelSamplingConverter.ScopeInfo.Invalid)
                            {
                                channelParam = this.channelCorrection[PixelSamplingConverter.PixelCh.B];
                                result = myAppMain.myPixelSamplingConverter.ConvertPixelToSampling(
                                                                                channelParam.channel,
                                                                                this.commonParams.NumberOfUniqueSample,
                                                                                channelParam.ExtAttenuation,
                                                                                channelParam.YOffset,
                                                                                channelParam.YScaleConversionRatio,
                                                                                channelParam.YScaleCenter,
                                                                                channelParam.XOffsetSkew,
                                                                                ref samples,
                                                                                this.commonParams.fastSamplingMode,
                                                                                channelParam.mainPort);
                            }
                            if (myAppMain.myPixelSamplingConverter.InfoChD != PixelSamplingConverter.ScopeInfo.Invalid)
                            {
                                channelParam = this.channelCorrection[PixelSamplingConverter.PixelCh.D];
                                result = myAppMain.myPixelSamplingConverter.ConvertPixelToSampling(
                                                                                channelParam.channel,
                                                                                this.commonParams.NumberOfUniqueSample,
                                                                                channelParam.ExtAttenuation,
                                                                                channelParam.YOffset,
                                                                                channelParam.YScaleConversionRatio,
                                                                                channelParam.YScaleCenter,
                                                                                channelParam.XOffsetSkew,
                                                                                ref samples,
                                                                                this.commonParams.fastSamplingMode,
                                                                                channelParam.mainPort);
                            }
                            // In pattern-lock mode, the combined buffer goes through
                            // ConvertFastPatternLockModeBuffer with the current bit rate, and the
                            // array it returns is what gets sent.
                            if (this.commonParams.fastPatternLockMode == true)
                            {
                                samples = PixelSamplingConverter.ConvertFastPatternLockModeBuffer(samples, this.commonParams.bitRate_Hz);
                            }
                            // Unless OldStye is set, a 4-byte zero header comes before the
                            // samples.
                            if (myAppMain.Param.OldStye != true)
                            {
                                dummyblock = 0;
                                byteArray = System.BitConverter.GetBytes(dummyblock);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }
                            // Each sample is truncated to a 32-bit int and written in host byte
                            // order, four bytes per sample.
                            foreach (long value_l in samples)
                            {
                                byteArray = System.BitConverter.GetBytes((int)value_l);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }

                            // Pads toward a multiple of 1460 by moving result_index forward
                            // without writing, so the skipped bytes keep whatever resp already
                            // held. alignNum is an absolute position in resp. With 8191 samples,
                            // 32764 data bytes leave a remainder of 644 and alignNum is 23 x 1460
                            // = 33580; after a 4-byte header at offset 0, padding is 33580 - 32768
                            // = 812.
                            if ((this.commonParams.NumberOfUniqueSample * 4 % 1460) != 0)
                            {
                                int alignNum = ((this.commonParams.NumberOfUniqueSample * 4 / 1460) + 1) * 1460;
                                int paddingBytes = alignNum - result_index;
                                result_index += paddingBytes;
                            }
                        }
                        else
                        {                    
                            // Support-info path: doubles come from mySupportInfoSamplingConverter.
                            // BUFFER1 takes channel B and BUFFER2 takes channel D, each only when
                            // that channel is not Invalid.
                            Rawsamples = this.commonParams.SamplingRawData;
                            // Byte size of this reply: a 4-byte header plus 8 bytes per sample. It
                            // is used only for the padding test below.
                            rawbufSize = this.commonParams.NumberOfUniqueSample * sizeof(double) + sizeof(Int32);
                            Array.Clear(Rawsamples, 0, Rawsamples.Length);

                            if (myAppMain.myPixelSamplingConverter.InfoChB != PixelSamplingConverter.ScopeInfo.Invalid && recv_cmd == ScopeCommand.GET_CH1_BUFFER1)
                            {
                                myAppMain.mySupportInfoSamplingConverter.ConvertSupportInfoToSampling(SupportInfoSamplingConverter.TgtCh.B, this.commonParams.NumberOfUniqueSample, ref Rawsamples);
                            }
                            if (myAppMain.myPixelSamplingConverter.InfoChD != PixelSamplingConverter.ScopeInfo.Invalid && recv_cmd == ScopeCommand.GET_CH1_BUFFER2)
                            {
                                myAppMain.mySupportInfoSamplingConverter.ConvertSupportInfoToSampling(SupportInfoSamplingConverter.TgtCh.D, this.commonParams.NumberOfUniqueSample, ref Rawsamples);
                            }

                            // The header is SamplingDataType.SUPPORTINFO, value 1, written as a
                            // 4-byte int.
                            temp_ = (double)SamplingDataType.SUPPORTINFO;

                            dummyblock2 = (int)temp_;
                            byteArray = System.BitConverter.GetBytes(dummyblock2);
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;

                            // Each sample is written as an 8-byte double in host byte order.
                            foreach (double output_d in Rawsamples)
                            {
                                double value_l = (double)output_d;
                                byteArray = System.BitConverter.GetBytes(value_l);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }

                            // Same padding rule, applied to rawbufSize. 8191 samples give 65532
                            // bytes, remainder 1292, and alignNum 45 x 1460 = 65700, so 168 bytes
                            // are skipped when the reply starts at offset 0.
                            if ((rawbufSize % 1460) != 0)
                            {
                                int alignNum = ((rawbufSize / 1460) + 1) * 1460;
                                int paddingBytes = alignNum - result_index;
                                result_index += paddingBytes;
                            }
                        }
                        break;

                    case ScopeCommand.GET_CH2_BUFFER1:
                    case ScopeCommand.GET_CH2_BUFFER2:
                        // Mirror of the CH1 case for channels A and C. The pixel path converts A
                        // and then C into the shared samples array.
                        if (myAppMain.Param.OldStye || myAppMain.Param.IsUsedPixel == true)
                        {
                            samples2 = this.commonParams.SamplingData;
                            Array.Clear(samples2, 0, samples2.Length);

                            if (myAppMain.myPixelSamplingConverter.InfoChA != PixelSamplingConverter.ScopeInfo.Invalid)
                            {
                                channelParam2 = this.channelCorrection[PixelSamplingConverter.PixelCh.A];
                                result2 = myAppMain.myPixelSamplingConverter.ConvertPixelToSampling(
                                                                                    channelParam2.channel,
                                                                                    this.commonParams.NumberOfUniqueSample,
                                                                                    channelParam2.ExtAttenuation,
                                                                                    channelParam2.YOffset,
                                                                                    channelParam2.YScaleConversionRatio,
                                                                                    channelParam2.YScaleCenter,
                                                                                    channelParam2.XOffsetSkew,
                                                                                    ref samples2,
                                                                                    this.commonParams.fastSamplingMode,
                                                                                    channelParam2.mainPort);
                            }
                            if (myAppMain.myPixelSamplingConverter.InfoChC != PixelSamplingConverter.ScopeInfo.Invalid)
                            {
                                channelParam2 = this.channelCorrection[PixelSamplingConverter.PixelCh.C];
                                result2 = myAppMain.myPixelSamplingConverter.ConvertPixelToSampling(
                                                                                    channelParam2.channel,
                                                                                    this.commonParams.NumberOfUniqueSample,
                                                                                    channelParam2.ExtAttenuation,
                                                                                    channelParam2.YOffset,
                                                                                    channelParam2.YScaleConversionRatio,
                                                                                    channelParam2.YScaleCenter,
                                                                                    channelParam2.XOffsetSkew,
                                                                                    ref samples2,
                                                                                    this.commonParams.fastSamplingMode,
                                                                                    channelParam2.mainPort);
                            }
                            // Same pattern-lock step as for CH1, using the current bit rate.
                            if (this.commonParams.fastPatternLockMode == true)
                            {
                                samples2 = PixelSamplingConverter.ConvertFastPatternLockModeBuffer(samples2, this.commonParams.bitRate_Hz);
                            }
                            // Same optional 4-byte zero header as for CH1.
                            if (myAppMain.Param.OldStye != true)
                            {
                                dummyblock3 = 0;
                                byteArray = System.BitConverter.GetBytes(dummyblock3);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }
                            foreach (long value_l in samples2)
                            {
                                byteArray = System.BitConverter.GetBytes((int)value_l);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }

                            // Padding is computed exactly as in the CH1 pixel case.
                            if ((this.commonParams.NumberOfUniqueSample * 4 % 1460) != 0)
                            {
                                int alignNum = ((this.commonParams.NumberOfUniqueSample * 4 / 1460) + 1) * 1460;
                                int paddingBytes = alignNum - result_index;
                                result_index += paddingBytes;
                            }
                        }
                        else
                        {
                            // Support-info path for CH2: BUFFER1 reads channel A and BUFFER2 reads
                            // channel C.
                            sidesamples = this.commonParams.SamplingRawData;

                            rawbufSize2 = this.commonParams.NumberOfUniqueSample * sizeof(double) + sizeof(Int32);
                            Array.Clear(sidesamples, 0, sidesamples.Length);

                            if (myAppMain.myPixelSamplingConverter.InfoChA != PixelSamplingConverter.ScopeInfo.Invalid && recv_cmd == ScopeCommand.GET_CH2_BUFFER1)
                            {
                                myAppMain.mySupportInfoSamplingConverter.ConvertSupportInfoToSampling(SupportInfoSamplingConverter.TgtCh.A, this.commonParams.NumberOfUniqueSample, ref sidesamples);
                            }
                            if (myAppMain.myPixelSamplingConverter.InfoChC != PixelSamplingConverter.ScopeInfo.Invalid && recv_cmd == ScopeCommand.GET_CH2_BUFFER2)
                            {
                                myAppMain.mySupportInfoSamplingConverter.ConvertSupportInfoToSampling(SupportInfoSamplingConverter.TgtCh.C, this.commonParams.NumberOfUniqueSample, ref sidesamples);
                            }

                            temp_2 = (double)SamplingDataType.SUPPORTINFO;

                            dummyblock4 = (int)temp_2;
                            byteArray = System.BitConverter.GetBytes(dummyblock4);
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;

                            foreach (double output_d in sidesamples)
                            {
                                double value_d = (double)output_d;
                                byteArray = System.BitConverter.GetBytes(value_d);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }

                            // Same 1460-byte padding rule as the CH1 support-info reply.
                            if ((rawbufSize2 % 1460) != 0)
                            {
                                int alignNum = ((rawbufSize2 / 1460) + 1) * 1460;
                                int paddingBytes = alignNum - result_index;
                                result_index += paddingBytes;
                            }
                        }
                        break;

                    // Releasing a buffer is only acknowledged; no buffer state is kept.
                    case ScopeCommand.RELEASE_BUFFER_1:
                    case ScopeCommand.RELEASE_BUFFER_2:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Payload is a big-endian 2-byte ID and a 2-byte value, so at least 5 bytes
                    // must remain, counting the command byte; with fewer, the loop stops and
                    // finished is true. Example: recv_len 5 passes the test, leaves remain_len at
                    // 1 after the payload, and the loop-end decrement brings it to 0.
                    case ScopeCommand.SET_PARAMETER:
                        if (remain_len > 4)
                        {
                            int pram_id = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            Int16 pram_value = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            // The raw write comes first, so SetParameterAfterUpdate can overwrite
                            // or extend dependent registers. SetRegisterRam drops an out-of-range
                            // ID.
                            SetRegisterRam(pram_id, pram_value);
                            SetParameterAfterUpdate(pram_id, pram_value);
                            byteArray = new byte[1] { 0xFF };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 4;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Reads a big-endian 2-byte ID and replies with the register in big-endian
                    // order. Bytes 1 and 0 of the BitConverter result are swapped, which gives
                    // big-endian on a little-endian host. An out-of-range ID replies 0xFF 0xFF
                    // from the -1 default.
                    case ScopeCommand.GET_PARAMETER:
                        if (remain_len > 2)
                        {
                            int pram_id = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            byte[] read_data_byte = System.BitConverter.GetBytes(GetRegisterRam(pram_id));
                            GetParameterAfterUpdate(pram_id);
                            byteArray = new byte[2] { read_data_byte[1], read_data_byte[0] };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 2;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Carries two ID/value pairs, 8 bytes in all. The second pair is applied
                    // first, so if both name the same register, the first pair's value remains,
                    // after its own follow-up update.
                    case ScopeCommand.SET_SEPARATE_PARAMETER:
                        if (remain_len > 8)
                        {
                            Int16 pram_id1 = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            Int16 pram_value1 = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            int pram_id2 = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            Int16 pram_value2 = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            SetRegisterRam(pram_id2, pram_value2);
                            SetParameterAfterUpdate(pram_id2, pram_value2);
                            SetRegisterRam(pram_id1, pram_value1);
                            SetParameterAfterUpdate(pram_id1, pram_value1);
                            byteArray = new byte[1] { 0xFF };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 8;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Takes two big-endian IDs and replies with four bytes: the first ID's
                    // register, then the second's, each big-endian.
                    case ScopeCommand.GET_SEPARATE_PARAMETER:
                        if (remain_len > 4)
                        {
                            int pram_id1 = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            int pram_id2 = Utility.BitConverterEx.ToInt16(recv, indx, Utility.BitConverterEx.Endian.Big);
                            indx += 2;
                            byte[] read_data1 = System.BitConverter.GetBytes(GetRegisterRam(pram_id2));
                            GetParameterAfterUpdate(pram_id2);
                            byte[] read_data2 = System.BitConverter.GetBytes(GetRegisterRam(pram_id1));
                            GetParameterAfterUpdate(pram_id1);
                            byteArray = new byte[4] { read_data2[1], read_data2[0], read_data1[1], read_data1[0] };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 4;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Dumps all 512 registers in index order as big-endian shorts, 1024 bytes,
                    // with no payload.
                    case ScopeCommand.GET_PARAMETER_BLOCK:
                        for (int indx2 = 0; indx2 < 512; indx2++)
                        {
                            byte[] read_data = System.BitConverter.GetBytes(GetRegisterRam(indx2));
                            byteArray = new byte[2] { read_data[1], read_data[0] };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                        }
                        break;

                    // Snapshot point: copies register state into commonParams and all four channel
                    // entries. Buffer reads use only these snapshots, so register writes reach
                    // sample data only after this command, or after UPDATE_HARDWARE_CHANNEL for a
                    // single channel's entry.
                    case ScopeCommand.UPDATE_HARDWARE:
                        this.UpdateCommonParameters();
                        this.UpdateChannelParameters(PixelSamplingConverter.PixelCh.A);
                        this.UpdateChannelParameters(PixelSamplingConverter.PixelCh.B);
                        this.UpdateChannelParameters(PixelSamplingConverter.PixelCh.C);
                        this.UpdateChannelParameters(PixelSamplingConverter.PixelCh.D);
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Accepted without any state change. Each of these answers a single 0xFF and
                    // has no payload.
                    case ScopeCommand.UPDATE_OPTICALPOWER:
                    case ScopeCommand.FORCE_UPDATE:
                    case ScopeCommand.RECALL_SAMPLER_PARAMETERS:
                    case ScopeCommand.RECALL_OPTICAL_PARAMETERS:
                    case ScopeCommand.CRU_RELOCK:
                    case ScopeCommand.CALIBRATE_AMPLITUDE:
                    case ScopeCommand.CALIBRATE_DARK_LEVEL:
                    case ScopeCommand.CALIBRATE_OPTICAL_POWER:
                    case ScopeCommand.CALIBRATE_REF_PHASE:
                    case ScopeCommand.SELF_TEST:
                    case ScopeCommand.STORE_DC_OFFSET:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Computes InputFreqency x 1000 / FrequencyMultiplier / 10 with integer
                    // division. It stores the result across registers 0 and 1 and the multiplier
                    // in register 2, the registers UpdateCommonParameters turns back into
                    // bitRate_Hz. Example: 25781 with multiplier 1 gives 2578100, stored as MSB 39
                    // and LSB 22196, so bitRate_Hz later becomes 25781000. A multiplier of 0
                    // throws DivideByZeroException.
                    case ScopeCommand.COUNT_CLOCK_FREQUENCY:
                        int freqMulti = (int)myAppMain.Param.FrequencyMultiplier;
                        long freqInput = (long)myAppMain.Param.InputFreqency;
                        UInt32 freqerncyMaxCountTemp = (UInt32)(freqInput * 1000 / freqMulti / 10);
                        UInt16 freqencyCountLsb = (UInt16)((UInt32)freqerncyMaxCountTemp & 0x0000FFFF);
                        UInt16 freqencyCountMsb = (UInt16)(((UInt32)freqerncyMaxCountTemp >> 16) & 0x0000FFFF);
                        SetRegisterRam(0, (short)freqencyCountLsb);
                        SetRegisterRam(1, (short)freqencyCountMsb);
                        SetRegisterRam(2, (short)freqMulti);
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // An optional mask byte selects channels, bit 0 for A through bit 3 for D. If
                    // only the command byte remains, the mask stays 0xFF and all four channels are
                    // set.
                    case ScopeCommand.AUTOSCALE:
                        Byte scale_ch = 0xFF;
                        if (remain_len > 1)
                        {
                            remain_len--;
                            scale_ch = temp_bf[indx]; indx++;
                        }
                        // Each selected channel gets scale 100000 (0x186A0) and a zero offset. The
                        // scale is stored as LSB 0x86A0, which is -31072 as Int16, and MSB 1.
                        Int32 offsetTempF = 100000;

                        if ((scale_ch & 0x01) > 0)
                        {
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHA_LSB, (Int16)(offsetTempF & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHA_MSB, (Int16)((offsetTempF >> 16) & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHA_LSB, (Int16)(0));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHA_MSB, (Int16)(0));
                        }
                        if ((scale_ch & 0x02) > 0)
                        {
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHB_LSB, (Int16)(offsetTempF & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHB_MSB, (Int16)((offsetTempF >> 16) & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHB_LSB, (Int16)(0));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHB_MSB, (Int16)(0));
                        }
                        if ((scale_ch & 0x04) > 0)
                        {
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHC_LSB, (Int16)(offsetTempF & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHC_MSB, (Int16)((offsetTempF >> 16) & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHC_LSB, (Int16)(0));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHC_MSB, (Int16)(0));
                        }
                        if ((scale_ch & 0x08) > 0)
                        {
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHD_LSB, (Int16)(offsetTempF & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_SCALE_CHD_MSB, (Int16)((offsetTempF >> 16) & 0x0000FFFF));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHD_LSB, (Int16)(0));
                            SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHD_MSB, (Int16)(0));
                        }
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Replies with a 12-byte block: four zero bytes, then the model string encoded
                    // with shift_jis, with the remaining bytes zero.
                    case ScopeCommand.GET_BERTWAVE_MODEL_NUMBER:
                        byte[] model_name = System.Text.Encoding.GetEncoding("shift_jis").GetBytes("MP2110A");
                        byte[] model_block = new byte[12];
                        model_name.CopyTo(model_block, 4);
                        model_block.CopyTo(resp, result_index);
                        result_index += model_block.Length;
                        break;

                    // The serial string is padded with zero bytes to exactly 10 bytes.
                    case ScopeCommand.GET_BERTWAVE_SERIAL_NUMBER:
                        byteArray = System.Text.Encoding.GetEncoding("shift_jis").GetBytes("62000000");
                        byte[] serial_padding = new byte[10 - byteArray.Length];
                        byteArray = byteArray.Concat(serial_padding).ToArray();
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Builds a 128-byte reply listing each nonzero option number from AppMain as a
                    // pair (0, number). The order is Scope, CRU, PrecisionTimeBase, 26GCRU_Ext,
                    // Special, SWDM4; zero entries are skipped and the rest stays zero. Example:
                    // Scope 1 and CRU 2, with the others 0, give 0, 1, 0, 2 followed by 124 zeros.
                    case ScopeCommand.GET_BERTWAVE_OPTION_NUMBER:
                        byte[] option_list = new byte[128];
                        int option_index = 0;
                        byte[] option_numbers = new byte[]
                        {
                            myAppMain.Param.OptionNo_Scope,
                            myAppMain.Param.OptionNo_CRU,
                            myAppMain.Param.OptionNo_PrecisionTimeBase,
                            myAppMain.Param.OptionNo_26GCRU_Ext,
                            myAppMain.Param.OptionNo_Special,
                            myAppMain.Param.OptionNo_SWDM4
                        };
                        foreach (byte option_no in option_numbers)
                        {
                            if (option_no != 0)
                            {
                                option_list[option_index] = 0;
                                option_index++;
                                option_list[option_index] = option_no;
                                option_index++;
                            }
                        }
                        option_list.CopyTo(resp, result_index);
                        result_index += option_list.Length;
                        break;

                    // Fixed 4-byte reply, not derived from any state.
                    case ScopeCommand.GET_BERTWAVE_RUNNING_TIME:
                        byteArray = new byte[] { 0x00, 0x01, 0x02, 0x03 };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Acknowledges with 0xFF and skips a 128-byte payload without storing it.
                    case ScopeCommand.SET_BERTWAVE_OPTION_NUMBER:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        remain_len -= 128;
                        indx += 128;
                        break;

                    // Acknowledges with 0xFF and skips a 4-byte payload without storing it.
                    case ScopeCommand.SET_BERTWAVE_RUNNING_TIME:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        remain_len -= 4;
                        indx += 4;
                        break;

                    // Payload holds a data-type byte, one byte that is passed over, then fc, ev
                    // and co. Only data type 18 produces data: 1001 lines are parsed as Int16 from
                    // CorrectionData\CorrectionsF<co>C<fc>P<ev>.txt under the startup folder. For
                    // example, co 1, fc 2 and ev 0 read CorrectionsF1C2P0.txt. A missing file, or
                    // one with fewer than 1001 lines, throws.
                    case ScopeCommand.GET_CORRECTION:
                        short[] m_dataSample = new short[1001];
                        byte m_datatype = temp_bf[indx]; indx++;
                        indx++;
                        byte m_fc = temp_bf[indx]; indx++;
                        byte m_ev = temp_bf[indx]; indx++;
                        byte m_co = temp_bf[indx]; indx++;
                        if (m_datatype == 18)
                        {
                            string path = System.Windows.Forms.Application.StartupPath;
                            System.IO.StreamReader fileStream = new System.IO.StreamReader(path + @"\CorrectionData\CorrectionsF" + m_co + "C" + m_fc + "P" + m_ev + ".txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
                            for (int indx2 = 0; indx2 < 1001; indx2++) {
                                m_dataSample[indx2] = Int16.Parse(fileStream.ReadLine());
                            }
                            // Reply layout: int 1001, int 130, then 1001 shorts, all in host byte
                            // order, 2010 bytes in all.
                            byteArray = new byte[4];
                            byteArray = System.BitConverter.GetBytes(1001);
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            byteArray = System.BitConverter.GetBytes(130);
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            for (int indx2 = 0; indx2 < 1001; indx2++)
                            {
                                byteArray = System.BitConverter.GetBytes(m_dataSample[indx2]);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }
                        }
                        // remain_len is reduced by five for the payload.
                        remain_len -= 5;
                        indx += 5;
                        // Pads to a 1460 multiple from the current result_index: a lone 2010-byte
                        // reply is followed by 910 skipped bytes to reach 2920. When the data type
                        // is not 18 and nothing was written before, result_index stays 0 and
                        // nothing is added.
                        if ((result_index % 1460) != 0)
                        {
                            int alignNum = ((result_index / 1460) + 1) * 1460;
                            int paddingBytes = alignNum - result_index;
                            result_index += paddingBytes;
                        }
                        break;

                    // Reads a selector byte and passes five more. When the selector is 18, it
                    // returns one fixed file from CorrectionData in the same 1001-entry layout as
                    // GET_CORRECTION. The payload counts as six bytes.
                    case ScopeCommand.GET_CORRECTION_60GHZ:
                        short[] m_dataSample60 = new short[1001];
                        byte m_raw60 = temp_bf[indx]; indx++;
                        indx += 5;
                        if (m_raw60 == 18)
                        {
                            string path = System.Windows.Forms.Application.StartupPath;
                            System.IO.StreamReader fileStream = new System.IO.StreamReader(path + @"\CorrectionData\60GHzScope_CorrectionsF0C0P0.txt", System.Text.Encoding.GetEncoding("Shift_JIS"));
                            for (int indx60 = 0; indx60 < 1001; indx60++)
                            {
                                m_dataSample60[indx60] = Int16.Parse(fileStream.ReadLine());
                            }
                            byteArray = new byte[4];
                            byteArray = System.BitConverter.GetBytes(1001);
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            byteArray = System.BitConverter.GetBytes(130);
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            for (int indx60 = 0; indx60 < 1001; indx60++)
                            {
                                byteArray = System.BitConverter.GetBytes(m_dataSample60[indx60]);
                                byteArray.CopyTo(resp, result_index);
                                result_index += byteArray.Length;
                            }
                        }
                        remain_len -= 6;
                        indx += 6;
                        if ((result_index % 1460) != 0)
                        {
                            int alignNum = ((result_index / 1460) + 1) * 1460;
                            int paddingBytes = alignNum - result_index;
                            result_index += paddingBytes;
                        }
                        break;

                    // Board number and port come from bytes 1 and 2 of the received buffer, and
                    // the reply is one version byte from AppMain. Boards with no case, such as
                    // BERT, RF or numbers above 9, reply 0, the default of the new array. Needs at
                    // least 3 remaining bytes, otherwise finished is set.
                    case ScopeCommand.GET_BOARD_VERSION:
                        int board = 0;
                        if (remain_len > 2)
                        {
                            board = temp_bf[1];
                            indx++;
                            int cru_port = 0;
                            cru_port = temp_bf[2];
                            indx++;
                            byte[] board_version = new byte[1];
                            switch (board)
                            {
                                // 7 equals CRU53G, so it is answered with the scope board version.
                                case 7:
                                case (int)BoardNumberMP2110A.SCOPE:
                                    board_version[0] = myAppMain.Param.HardwareVersionA21;
                                    break;
                                case (int)BoardNumberMP2110A.TRIGGER:
                                    board_version[0] = myAppMain.Param.HardwareVersionA24;
                                    break;
                                // 3 equals OE. It uses the A23 versions chosen by port, except on
                                // BoardType A51, where 0xFF is returned.
                                case 3:
                                case (int)BoardNumberMP2110A.CRU53G_OE:
                                    {
                                        if (myAppMain.Param.BoardType == AppDefine.BoardType.A51)
                                        {
                                            board_version[0] = 0xFF;   // invalid
                                        }
                                        else if (cru_port == 0)
                                        {
                                            board_version[0] = myAppMain.Param.HardwareVersionA23_1;
                                        }
                                        else
                                        {
                                            board_version[0] = myAppMain.Param.HardwareVersionA23_2;
                                        }
                                        break;
                                    }
                                // Sampler version chosen by port: port 0 gives the first A22
                                // version, any other port the second.
                                case (int)BoardNumberMP2110A.SAMPLER:
                                    {
                                        if (cru_port == 0)
                                        {
                                            board_version[0] = myAppMain.Param.HardwareVersionA22_1;
                                        }
                                        else
                                        {
                                            board_version[0] = myAppMain.Param.HardwareVersionA22_2;
                                        }
                                        break;
                                    }
                                // Both CRU codes return the A25 version, or 0xFF on BoardType A51.
                                case (int)BoardNumberMP2110A.CRU:
                                case (int)BoardNumberMP2110A.CRU53G_CRU:
                                    {
                                        if (myAppMain.Param.BoardType == AppDefine.BoardType.A51)
                                        {
                                            board_version[0] = 0xFF;   // invalid
                                        }
                                        else
                                        {
                                            board_version[0] = myAppMain.Param.HardwareVersionA25;
                                        }
                                        break;
                                    }
                            }
                            byteArray = new byte[1] { board_version[0] };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 2;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    case ScopeCommand.SET_BOARD_VERSION:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        remain_len -= 3;
                        indx += 3;
                        break;

                    // Replies with one of four fixed 4-byte names chosen by AppMain's BoardType.
                    // A11, A41 and A51 each have their own name; every other type gets the RF
                    // name.
                    case ScopeCommand.GET_BOARD_NAME:
                        byte[] CRU_unit_name = new byte[]{(byte)0x41, (byte)0x31, (byte)0x31, (byte)0x00};
                        byte[] RF_unit_name = new byte[]{(byte)0x41, (byte)0x32, (byte)0x31, (byte)0x00};
                        byte[] Sampler_unit_name = new byte[]{(byte)0x41, (byte)0x34, (byte)0x31, (byte)0x00};
                        byte[] CRU53G_unit_name = new byte[]{(byte)0x41, (byte)0x35, (byte)0x31, (byte)0x00};

                        if (myAppMain.Param.BoardType == AppDefine.BoardType.A11)
                        {
                            CRU_unit_name.CopyTo(resp, result_index);
                            result_index += CRU_unit_name.Length;
                        }
                        else if (myAppMain.Param.BoardType == AppDefine.BoardType.A41)
                        {
                            Sampler_unit_name.CopyTo(resp, result_index);
                            result_index += Sampler_unit_name.Length;
                        }
                        else if (myAppMain.Param.BoardType == AppDefine.BoardType.A51)
                        {
                            CRU53G_unit_name.CopyTo(resp, result_index);
                            result_index += CRU53G_unit_name.Length;
                        }
                        else
                        {
                            RF_unit_name.CopyTo(resp, result_index);
                            result_index += RF_unit_name.Length;
                        }
                        break;

                    // Replies 0x01 unless the board byte at position 1 of the buffer is SAMPLER,
                    // or is 3 on an A51 board; those cases reply 0. remain_len is reduced by 2.
                    case ScopeCommand.GET_ROM_READ_STATUS:
                        if (remain_len > 2)
                        {
                            int board_type = 0;
                            board_type = temp_bf[1];
                            indx++;
                            byte rom_status = 0;
                            byte no_error = 0x01;
                            byte[] boardrom_status = { no_error };
                            switch (board_type)
                            {
                                case (int)BoardCorrectNumberMP2110A.SAMPLER:
                                    boardrom_status[0] = rom_status;
                                    break;
                                case 3:
                                    if (myAppMain.Param.BoardType == AppDefine.BoardType.A51)
                                    {
                                        boardrom_status[0] = rom_status;
                                    }
                                    break;
                            }
                            byteArray = new byte[1] { boardrom_status[0] };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 2;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Acknowledged with 0xFF. One payload byte is counted off remain_len and
                    // otherwise ignored.
                    case ScopeCommand.UPDATE_OPTICALPOWER_CHANNEL:
                    case ScopeCommand.SET_STATUS_LED:
                        if (remain_len > 1)
                        {
                            byteArray = new byte[] { 0xFF };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 1;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Refreshes one channel entry, using byte 1 of the buffer cast to PixelCh. The
                    // common parameters are not rebuilt.
                    case ScopeCommand.UPDATE_HARDWARE_CHANNEL:
                        if (remain_len > 1)
                        {
                            int buffNo;
                            buffNo = (int)temp_bf[1];
                            indx += 1;
                            this.UpdateChannelParameters((PixelSamplingConverter.PixelCh)buffNo);
                            byteArray = new byte[] { 0xFF };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 1;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Returns the first three bytes of the selected version array, using the type
                    // byte at position 1; unknown types get the DDS FPGA version. Each version
                    // array needs at least three bytes.
                    case ScopeCommand.GET_OBJECT_VERSION:
                        if (remain_len > 1)
                        {
                            int ObjectType = 0;
                            ObjectType = temp_bf[1];
                            indx += 1;
                            byte[] m_returnVer;
                            switch (ObjectType)
                            {
                                case (int)ObjectNumberMP2110A.APP_FIRM:
                                    m_returnVer = myAppMain.Param.FirmwareVersion;
                                    break;
                                case (int)ObjectNumberMP2110A.APP_FPGA:
                                    m_returnVer = myAppMain.Param.FPGAVersion;
                                    break;
                                case (int)ObjectNumberMP2110A.DDS_FPGA:
                                default:
                                    m_returnVer = myAppMain.Param.FPGADDSVersion;
                                    break;
                            }
                            byteArray = new byte[3] { m_returnVer[0], m_returnVer[1], m_returnVer[2] };
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 1;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Fixed four-byte reply, not derived from any state.
                    case ScopeCommand.GET_LATEST_CORRECTION_VERSION:
                        byte[] m_latestVer = new byte[4] { 0x04, 0x00, 0x03, 0x00 };
                        m_latestVer.CopyTo(resp, result_index);
                        result_index += m_latestVer.Length;
                        break;

                    // Board and channel bytes are read from positions 1 and 2, but every branch
                    // returns the same fixed 12-byte block. Needs at least 3 remaining bytes.
                    case ScopeCommand.GET_CORRECTION_INFO:
                        if (remain_len > 2)
                        {
                            int board_type;
                            int chAB_no;
                            board_type = (int)recv[1];
                            indx++;
                            chAB_no = (int)recv[2];
                            indx++;
                            switch (board_type)
                            {
                                case (int)BoardCorrectNumberMP2110A.SCOPE:
                                    byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    break;
                                case (int)BoardCorrectNumberMP2110A.SAMPLER:
                                    if (chAB_no == (int)ChannelNumberMP2110A.CH_12_A)
                                    {
                                        byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    }
                                    else
                                    {
                                        byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    }
                                    break;
                                default:
                                    byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    break;
                            }
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 2;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Same decoding and the same fixed 12-byte reply as GET_CORRECTION_INFO.
                    case ScopeCommand.GET_CORRECTION_INFO_VARIABLE:
                        if (remain_len > 2)
                        {
                            int board_type;
                            int chAB_no;
                            board_type = (int)recv[1];
                            indx++;
                            chAB_no = (int)recv[2];
                            indx++;
                            switch (board_type)
                            {
                                case (int)BoardCorrectNumberMP2110A.SCOPE:
                                    byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    break;
                                case (int)BoardCorrectNumberMP2110A.SAMPLER:
                                    if (chAB_no == (int)ChannelNumberMP2110A.CH_12_A)
                                    {
                                        byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    }
                                    else
                                    {
                                        byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    }
                                    break;
                                default:
                                    byteArray = new byte[12] { 0x01, 0x00, 0x4b, 0xad, 0xdb, 0x57, 0x00, 0x00, 0x00, 0x00, 0x03, 0x00 };
                                    break;
                            }
                            byteArray.CopyTo(resp, result_index);
                            result_index += byteArray.Length;
                            remain_len -= 2;
                        }
                        else
                        {
                            finished = true;
                        }
                        break;

                    // Acknowledges with 0xFF and skips an 11-byte payload without storing it.
                    case ScopeCommand.SET_CORRECTION_INFO:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        remain_len -= 11;
                        indx += 11;
                        break;

                    // Fixed six-byte reply.
                    case ScopeCommand.GET_ETHERNET_MAC_ADDRESS:
                        byteArray = new byte[6] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Acknowledges with 0xFF and skips a 6-byte payload without storing it.
                    case ScopeCommand.SET_ETHERNET_MAC_ADDRESS:
                        byteArray = new byte[1] { 0xFF };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        remain_len -= 6;
                        indx += 6;
                        break;

                    // Fixed four-byte reply.
                    case ScopeCommand.GET_ETHERNET_IP_ADDRESS:
                        byteArray = new byte[4] { 0x7F, 0x00, 0x00, 0x01 };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // 10-byte reply: the status flag, the recovery-locked flag, then CRUClockRate
                    // converted to long and written as 8 bytes in host byte order.
                    case ScopeCommand.GET_CRU_MONITOR:
                        byteArray = new byte[10];
                        byteArray[0] = (byte)myAppMain.Param.CRUStatusFlag;
                        byteArray[1] = (byte)myAppMain.Param.CRURecoveryLockedFlag;
                        long temp_l = (long)myAppMain.Param.CRUClockRate;
                        byte[] bytebuf = null;
                        bytebuf = BitConverter.GetBytes(temp_l);
                        Buffer.BlockCopy(bytebuf, 0, byteArray, 2, 8);
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // One fixed byte, 0xA5.
                    case ScopeCommand.FIRMWARE_STATUS:
                        byteArray = new byte[1] { (byte)0xA5 };
                        byteArray.CopyTo(resp, result_index);
                        result_index += byteArray.Length;
                        break;

                    // Ends processing by throwing. resp_len is not updated on this path, so
                    // replies already written by this call are not reported.
                    case ScopeCommand.CLOSE_CONNECTION:
                        throw new Exception("Close");

                    // Programming and reboot requests are refused. ret_flag false makes the call
                    // report resp_len 0, while the loop still goes on with the bytes after them.
                    case ScopeCommand.PROGRAM_CPU1_FIRMWARE:
                    case ScopeCommand.PROGRAM_CPU2_FIRMWARE:
                    case ScopeCommand.PROGRAM_FPGA:
                    case ScopeCommand.PROGRAM_FPGA2:
                    case ScopeCommand.PROGRAM_FIRMWARE_60GHZ:
                    case ScopeCommand.PROGRAM_FPGA_60GHZ:
                    case ScopeCommand.PROGRAM_FPGA2_60GHZ:
                    case ScopeCommand.REBOOT_SYSTEM:
                        ret_flag = false;
                        break;

                    default:
                        ret_flag = false;
                        break;
                }

                // Counts the command byte and logs the command name when Logging_Receive is set.
                // It is skipped when finished, so a truncated command is neither counted nor
                // logged.
                if (finished == false)
                {
                    remain_len--;
                    if (myAppMain.Param.Logging_Receive)
                    {
                        myAppMain.myLog.WriteMessage("  : (Commend = " + recv_cmd.ToString() + ")");
                    }
                }
            }

            if (ret_flag)
            {
                // resp_len is the final write position, padding included.
                resp_len = result_index;
            }
            else
            {
                resp_len = 0;
                byteArray = new byte[1] { 0x77 };
                recv = byteArray;
            }
            return finished;

        }
        /// <summary>
        /// Maps the listed sizes to the unique sample counts in the table; 8191 keeps its value,
        /// and any other size passes through unchanged, negatives included. It writes the unique
        /// count, then the count times Multiplier truncated to short. Example: 2047 stores 2039 in
        /// both registers when Multiplier is 1.
        /// </summary>
        public void SetNumberOfSamples(short MaxNumberOfSamples, short Multiplier)
        {
            short numberOfSample;
            switch (MaxNumberOfSamples)
            {
                case 511:
                    numberOfSample = 509;
                    break;
                case 1023:
                    numberOfSample = 1021;
                    break;
                case 2047:
                    numberOfSample = 2039;
                    break;
                case 4095:
                    numberOfSample = 4093;
                    break;
                case 8191:
                    numberOfSample = 8191;
                    break;
                case 16383:
                    numberOfSample = 16381;
                    break;
                default:
                    numberOfSample = MaxNumberOfSamples;
                    break;
            }
            SetRegisterRam((int)ScopeParameter.R_RAM_NUM_UNIQUE_SAMPLES, numberOfSample);
            SetRegisterRam((int)ScopeParameter.R_RAM_NUMBER_OF_SAMPLES, (short)(numberOfSample * Multiplier));
        }

        /// <summary>
        /// Keeps dependent registers consistent after SET_PARAMETER or SET_SEPARATE_PARAMETER. A
        /// new maximum sample size recomputes both sample counts, and FUNCTION_ENABLE is copied
        /// into FUNCTION_SET. The channel A or B amplitude offset LSB sign-extends into its MSB: -5
        /// sets the MSB to 0xFFFF and 100 sets it to 0, so UpdateChannelParameters reads -5 or 100.
        /// Other IDs, including the C and D offset LSBs, have no follow-up.
        /// </summary>
        private void SetParameterAfterUpdate(int ParamId, Int16 value)
        {
            UInt16 offsetMsbTemp;
            switch (ParamId)
            {
                case (int)ScopeParameter.R_RAM_MAX_NUMBER_OF_SAMPLES:
                    SetNumberOfSamples(value, MULTIPLIER);
                    break;
                case (int)ScopeParameter.R_RAM_FUNCTION_ENABLE:
                    SetRegisterRam((int)ScopeParameter.R_RAM_FUNCTION_SET, value);
                    break;
                case (int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHA_LSB:
                    // Any negative LSB makes the MSB all ones; zero or positive makes it zero.
                    offsetMsbTemp = (value < 0) ? (UInt16)0xFFFF : (UInt16)0;
                    SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHA_MSB, (Int16)offsetMsbTemp);
                    break;
                case (int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHB_LSB:
                    offsetMsbTemp = (value < 0) ? (UInt16)0xFFFF : (UInt16)0;
                    SetRegisterRam((int)ScopeParameter.R_RAM_AMPLITUDE_OFFSET_CHB_MSB, (Int16)offsetMsbTemp);
                    break;
            }
        }

        private void GetParameterAfterUpdate(int ParamId)
        {
            ScopeParameter paramId = (ScopeParameter)ParamId;
            switch (paramId)
            {
                default:
                    break;
            }
        }
    }
}
