/*
 * Wraps the native communication library and a set of per-board socket connections behind one
 * lazily created shared instance. getInstance builds it once. The constructor initializes the
 * native mainframe interface, overrides retry and timeout defaults from ini settings, and picks
 * the run environment from a version file. When auto-connect is requested, it also creates three
 * BoardConnection entries from the address file and connects those that have an address. Callers
 * then reach boards through the indexer or Connections, restart them with Reboot, and use the
 * mainframe and license wrappers. Each wrapper allocates a fixed-size buffer, calls the native
 * function and turns its status into a bool or passes it back raw. disInstance closes the sockets
 * and drops the instance, so the next getInstance starts over.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;

namespace MaintenanceTool
{
    /// <summary>
    /// 通信情報を管理するクラス。
    /// </summary>
    class Communication
    {
        /// <summary>Ver.txtファイル。</summary>
        private const string VER_FILE = @"Ver.txt";
        /// <summary>アドレスファイル。</summary>
        private const string ADDR_FILE = @"ModuleAddress.txt";
        /// <summary>設定ファイル。</summary>
        internal const string INI_FILE = @"MP2100A.ini";
        
        #region タイムアウト時間定義
        /// <summary>タイムアウト時間(msec)。</summary>
        public const int TIMEOUT = 2000;
        /// <summary>送信タイムアウト時間(msec)。</summary>
        public const int SEND_TIMEOUT = 2000;
        /// <summary>受信タイムアウト時間(msec)。</summary>
        public const int RECEIVE_TIMEOUT = 2000;
        /// <summary>送信(DL)タイムアウト時間(msec)。</summary>
        public const int SEND_TIMEOUT_DL = 10000;
        /// <summary>受信(DL)タイムアウト時間(msec)。</summary>
        public const int RECEIVE_TIMEOUT_DL = 10000;
        #endregion
        
        /// <summary>バッファマックスサイズ。</summary>
        private const int BUFFERSIZE = 256;
        /// <summary>返信文字。</summary>
        public const int SETPARAM_RESPONSE = 0xFF;
        /// <summary>オプションの最大数。</summary>
        public const int MAX_OPTION_NUM = 128;
        /// <summary>オプションの最大数。</summary>
        private const int MAX_OPTION_MAIN_NUM = 64;
        /// <summary>オプションの最大数。</summary>
        private const int MAX_OPTION_HW_MAIN_NUM = 32;
        /// <summary>オプションの最大数。</summary>
        private const int MAX_OPTION_PACKAGE_NUM = 32;
        /// <summary>Serial Numberの最大数。</summary>
        private const int MAX_SERIALNUMBER = 10;
        /// <summary>モジュールHW Ver.の最大数。</summary>
        private const int MAX_MODULE_HWVER = 3;
        /// <summary>正常終了。</summary>
        private const int CM_SUCCESS = 0x00;

        /// <summary>再起動にかかる時間。</summary>
        public const int REBOOT_TIME = 15000;

        #region ライセンスファイルエラー
        /// <summary>ライセンス情報取得失敗エラー。</summary>
        public const int ERR_CANNOT_GET_LICENSE_INFO = 110001;
        /// <summary>アーキ・バージョン情報取得失敗エラー。</summary>
        public const int ERR_NOT_FOUND_VERSION = 110002;
        /// <summary>FeatureString文字列定義不正エラー。</summary>
        public const int ERR_UNDEFINED_FEATURE_STRING = 110004;
        /// <summary>ライセンスファイルがないエラー。</summary>
        public const int ERR_NOT_FOUND_LICENSE_FILE = 110005;
        /// <summary>ファイル読み出し失敗エラー。</summary>
        public const int ERR_CANNOT_READ_FILE = 110006;

        /// <summary>重複ライセンスインストールエラー。</summary>
        public const int SNTL_DUPLICATE_LICENSE = 210093;
        /// <summary>ライセンスの有効期間が終了。</summary>
        public const int SNTL_LICENSE_EXPIRED = 214109;
        /// <summary>ライセンスの有効期限開始日に達していません。</summary>
        public const int SNTL_LICENSE_START_DATE_NOT_REACHED = 210188;

        #endregion

        /// <summary>実行権限不足エラー。</summary>
        public const int ERR_INSUFFICIENT_PERMISIONS = 0x00020000;

        /// <summary>Serial Mismatchエラー。</summary>
        public const int ERR_SERIAL_NUMBER_MISMATCH = 1000;
        /// <summary>ライセンス用のライブラリdllが不正エラー。</summary>
        public const int ERR_INVALID_NATIVE_DLL = 1001;
        /// <summary>ライセンス期限切れエラー。</summary>
        public const int ERR_EXPIRED_LICENSE = 1002;
        /// <summary>データベースがないエラー。</summary>
        public const int ERR_NOT_FOUND_DATA_BASE = 1003;
        /// <summary>Failed to load Libraryエラー。</summary>
        public const int ERR_FAILED_LOADLIBRARY = 1004;

        /// <summary>unknownエラー。</summary>
        public const int ERR_UNKNOWN = 2000;

        /// <summary>Communicationインスタンス。</summary>
        private static Communication communication = null;
        /// <summary>実行環境リスト。</summary>
        private enum ExecutionEnvironment { NONE = 0, MP2110A = 1, PC = 2};
        /// <summary>実行環境。</summary>
        private ExecutionEnvironment environment;
        /// <summary>システムフォルダ。</summary>
        private string sysFileFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + @"\Rendalor\MX210000A\SysFile";
        /// <summary>通信許可フラグ  true：許可、false：不許可</summary>
        private bool connectFlg;
        /// <summary>接続タイムアウト時間(ms)。</summary>
        private int connectTimeout = 500;
        /// <summary>接続リトライ回数。</summary>
        private int connectRetry = 10;
        /// <summary>アプリの起動時の通信確認処理の再接続のリトライ間隔 msec。</summary>
        private int reconnectTimeout = 5000;
        /// <summary>アプリの起動時の通信確認処理で接続できない時の再接続(Reboot含む)のリトライ回数 回。</summary>
        private int reconnectRetry = 3;
        /// <summary>Rebootしてからの再接続のリトライ回数</summary>
        private int reconnectRetryCount = 5;

        /// <summary>Common共通機能。</summary>
        private Common common = null;

        /// <summary>
        /// 接続機器を定義します。
        /// </summary>
        public enum connection
        {
            /// <summary>
            /// Values run from BERT = 0 to CRU = 4. unspecified and TLSMain are aliases equal to
            /// NONE (3), so any comparison against NONE, such as the filter in Reboot, treats them
            /// as NONE too. Connections is keyed by this enum, and the constructor only ever adds
            /// Scope, BERT and CRU.
            /// </summary>
            BERT,
            Scope,
            MainFrame,
            NONE,
            CRU,
            /// <summary>再起動しないスロット(NONE)</summary>
            unspecified = NONE,
            /// <summary>再起動しないスロット(NONE)</summary>
            TLSMain = NONE
        }

        /// <summary>
        /// ボード番号種別
        /// </summary>
        public enum BoardNumber
        {
            /// <summary>
            /// Implicit values run from Scope = 0 through CRU_53G_CHILD = 9, with None = 10;
            /// inserting a member in the middle shifts every later value.
            /// </summary>
            Scope,
            BERT,
            Trigger,
            OE,
            Sampler,
            RF,
            CRU,
            CRU_53G_MAIN,
            CRU_53G_OE,
            CRU_53G_CHILD,
            /// <summary>ボードなし</summary>
            None
        }

        /// <summary>
        /// 接続先
        /// </summary>
        public enum connectionType
        {
            /// <summary>
            /// The first five members have the same order and values as connection (BERT = 0
            /// through CRU = 4); Scope60G = 5 exists only here, and NONE here has no aliases.
            /// </summary>
            BERT,
            Scope,
            MainFrame,
            NONE,
            CRU,
            Scope60G
        }

        /// <summary>
        /// オブジェクト番号
        /// </summary>
        public enum ObjectNumber
        {
            /// <summary>
            /// ファームウェア
            /// </summary>
            FIRM = 0,
            /// <summary>
            /// FPGA
            /// </summary>
            FPGA = 1,
            /// <summary>
            /// DDS
            /// </summary>
            DDS = 2
        };

        /// <summary>
        /// 送受信コマンド
        /// </summary>
        public enum COMMANDS
        {
            //====== Read / Write commands ==========//
            /// <summary>
            /// オプションNumber取得コマンド
            /// </summary>
            GET_BERTWAVE_OPTION_NUMBER = 100,
            /// <summary>
            /// オプションNumber設定コマンド
            /// </summary>
            SET_BERTWAVE_OPTION_NUMBER = 101,
            /// <summary>
            /// 稼働時間取得コマンド
            /// </summary>
            GET_BERTWAVE_RUNNING_TIME = 102,
            /// <summary>
            /// 稼働時間設定コマンド
            /// </summary>
            SET_BERTWAVE_RUNNING_TIME = 103,
            /// <summary>
            /// ボードVer.取得コマンド
            /// </summary>
            GET_BOARD_VERSION = 144,
            /// <summary>
            /// ボードVer.設定コマンド
            /// </summary>
            SET_BOARD_VERSION = 145,
            /// <summary>
            /// ボード名取得コマンド
            /// </summary>
            GET_BOARD_NAME = 146,
            /// <summary>
            /// オブジェクトVer.取得コマンド
            /// </summary>
            GET_OBJECT_VERSION = 147,
            /// <summary>
            /// ROM読み取りステータスコマンド
            /// </summary>
            GET_ROM_READ_STATUS = 150,
            /// <summary>
            /// EthernetMACアドレス取得コマンド
            /// </summary>
            GET_ETHERNET_MAC_ADDRESS = 176,
            /// <summary>
            /// EthernetMACアドレス設定コマンド
            /// </summary>
            SET_ETHERNET_MAC_ADDRESS = 177,

            //====== Firmware programming commands ==========//
            /// <summary>
            /// ファームウェアステイタスコマンド
            /// </summary>
            FIRMWARE_STATUS = 224,
            /// <summary>
            /// ファームウェアプログラムコマンド(CPU1用)
            /// </summary>
            PROGRAM_CPU1_FIRMWARE = 225,
            /// <summary>
            /// ファームウェアプログラムコマンド(CPU2用)
            /// </summary>
            PROGRAM_CPU2_FIRMWARE = 226,
            /// <summary>
            /// FPGAプログラムコマンド
            /// </summary>
            PROGRAM_FPGA = 234,
            /// <summary>
            /// CPU2のFPGAプログラムコマンド
            /// </summary>
            PROGRAM_FPGA2 = 235,
            /// <summary>
            /// 再起動
            /// </summary>
            REBOOT_SYSTEM = 239,
            /// <summary>
            /// 60GHz用ファームウェアプログラムコマンド
            /// </summary>
            PROGRAM_FIRMWARE_60GHZ = 228,
            /// <summary>
            /// 60GHz用FPGAプログラムコマンド(CB-04CB)
            /// </summary>
            PROGRAM_FPGA_60GHZ = 229,
            /// <summary>
            /// 60GHz用FPGAプログラムコマンド(CB-05CB)
            /// </summary>
            PROGRAM_FPGA2_60GHZ = 230,

        //------ Close connection command -------------------//
            CLOSE_CONNECTION = 255
        }

        /// <summary>
        /// シンセサイザのチャンネル
        /// </summary>
        public enum ChannelNumber
        {
            /// <summary>
            /// ChA = 0 and ChB = 1.
            /// </summary>
            ChA,
            ChB
        }

        /// <summary>
        /// 接続情報一覧
        /// </summary>
        public Dictionary<connection, BoardConnection> Connections { get; set; }

        /// <summary>
        /// ネイティブコード(Communication.dll)
        /// </summary>
        #region CmIfInitializeMainFrame
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfInitializeMainFrame", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfInitializeMainFrame();
        #endregion
        #region CmIfIsConnect
        /// <summary>
        /// Returns a native status that GetMainframeConnection reads as connected only when it is 0
        /// (CM_SUCCESS). Like every import here it uses StdCall, so the native export must use that
        /// convention.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfIsConnect", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfIsConnect();
        #endregion
        #region CmIfReadMainFrameSerialNumber
        /// <summary>
        /// The caller allocates the buffer; GetSerialNumber passes MAX_SERIALNUMBER (10) bytes and
        /// the native side fills them in place.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameSerialNumber", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameSerialNumber(byte[] serialNumber);
        #endregion
        #region CmIfWriteMainFrameSerialNumber
        /// <summary>
        /// size is the count of meaningful bytes in serialNumber, which SetSerialNumber takes from
        /// the input string length rather than from the buffer length.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFrameSerialNumber", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFrameSerialNumber(byte[] serialNumber, ulong size);
        #endregion
        #region CmIfReadMainFrameOption
        /// <summary>
        /// Fills a caller-allocated buffer, which GetSoftwareOption sizes at MAX_OPTION_MAIN_NUM
        /// (64) bytes.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameOption", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameOption(byte[] option);
        #endregion
        #region CmIfWriteMainFrameOption
        /// <summary>
        /// The wrappers for this and the other option writers always pass the full padded buffer
        /// length, never the caller's original array length.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFrameOption", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFrameOption(byte[] option, ulong size);
        #endregion
        #region CmIfReadMainFrameOptionFlag
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameOptionFlag", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameOptionFlag(byte[] option);
        #endregion
        #region CmIfWriteMainFrameOptionFlag
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFrameOptionFlag", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFrameOptionFlag(byte[] option, ulong size);
        #endregion
        #region CmIfReadMainFrameHardwareOption
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameHardwareOption", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameHardwareOption(byte[] option);
        #endregion
        #region CmIfWriteMainFrameHardwareOption
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFrameHardwareOption", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFrameHardwareOption(byte[] option, ulong size);
        #endregion
        #region CmIfWriteMainFramePackageInfo
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFramePackageInfo", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFramePackageInfo(byte[] option, ulong size);
        #endregion
        #region CmIfReadMainFrameRuntime
        /// <summary>
        /// Receives the running time through the ref argument; the write counterpart is only called
        /// with 0, by ResetMainframeRunningTime.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameRuntime", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameRuntime(ref ulong runtime);
        #endregion
        #region CmIfWriteMainFrameRuntime
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFrameRuntime", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFrameRuntime(ref ulong runtime);
        #endregion
        #region CmIfReadMainFrameACPower
        /// <summary>
        /// The wrappers use this byte convention: 0 means AC power on and any other value means
        /// off; the write side sends either 0 or SETPARAM_RESPONSE (0xFF).
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameACPower", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameACPower(ref byte power);
        #endregion
        #region CmIfWriteMainFrameACPower
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteMainFrameACPower", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteMainFrameACPower(ref byte power);
        #endregion
        #region CmIfOpenLicense
        /// <summary>
        /// Fills options with option bytes, sets size to how many of them are valid and sets date;
        /// ReadLicenseFile treats size 0 as nothing to format.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfOpenLicense", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfOpenLicense(string fileName, byte[] options, ref int size, ref int date);
        #endregion
        #region CmIfUseLicense
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfUseLicense", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfUseLicense(string fileName, byte[] options, int size);
        #endregion
        #region CmIfGetLicenseParameter_SerialNumber
        /// <summary>
        /// The native side writes a null-terminated string into the StringBuilder, whose capacity
        /// the caller must size to the longest value plus the terminator.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfGetLicenseParameter_SerialNumber", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfGetLicenseParameter_SerialNumber(string fileName, StringBuilder serialNumber);
        #endregion
        #region CmIfGetLicenseParameter_EndDate
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfGetLicenseParameter_EndDate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfGetLicenseParameter_EndDate(string fileName, ref int date, ref int ver);
        #endregion
        #region CmIfGetLicenseParameter_StartDate
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfGetLicenseParameter_StartDate", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfGetLicenseParameter_StartDate(string fileName, ref int date, ref int ver);
        #endregion
        #region CmIfReadMainFrameHWVersion
        /// <summary>
        /// Fills a MAX_MODULE_HWVER (3) byte buffer, of which GetMainframeHWVersion reads only the
        /// first byte.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadMainFrameHWVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadMainFrameHWVersion(byte[] ver);
        #endregion
        #region CmIfIsBackplaneFPGANewVersion
        /// <summary>
        /// IsBackplaneFPGANewVersion treats a return of exactly 1 as newest and every other value
        /// as not newest.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfIsBackplaneFPGANewVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfIsBackplaneFPGANewVersion();//バックプレーンボード用FPGAコマンド(最新Verか)
        #endregion
        #region CmIfWriteToBusTest
        /// <summary>
        /// Bus test primitives addressed by a GPIO index; the read form returns its byte through
        /// the ref argument.
        /// </summary>
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfWriteToBusTest", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfWriteToBusTest(uint gpioIndex, byte data);
        #endregion
        #region CmIfReadFromBusTest
        [DllImport(@"Communication.dll", EntryPoint = @"CmIfReadFromBusTest", CallingConvention = CallingConvention.StdCall)]
        public static extern uint CmIfReadFromBusTest(uint gpioIndex, ref byte data);
        #endregion

        /// <summary>
        /// Communicationのインスタンスを取得します。
        /// </summary>
        /// <remarks>
        /// CommunicationEndメソッドが呼ばれていない場合は、生成されているインスタンスを返します。
        /// </remarks>
        /// <returns>Communicationのインスタンスを取得します。</returns>
        public static Communication getInstance(bool autoConnect = true)
        {
            // The first call fixes autoConnect for the life of the instance. Later calls return
            // the existing object and ignore the argument, so a caller who needs the other
            // behaviour must call disInstance first.
            if (communication == null)
            {
                communication = new Communication(autoConnect);
            }

            return communication;
        }

        /// <summary>
        /// 接続を解除して、Communicationクラスのインスタンスを解除します。
        /// </summary>
        public static void disInstance()
        {
            if (communication != null)
            {
                // Sockets are closed only when the instance was created with autoConnect;
                // otherwise Connections is empty anyway. Clearing the static field makes the next
                // getInstance run the constructor again, including native initialization and the
                // address file read.
                if (communication.connectFlg)
                {
                    communication.DisConnection();
                }
                communication = null;
            }
        }

        /// <summary>
        /// [コンストラクタ]Communication
        /// </summary>
        private Communication(bool autoConnect)
        {
            // connectFlg records whether the caller asked for connections; it gates both the
            // address file step below and the disconnect in disInstance.
            connectFlg = autoConnect;
            common = Common.getInstance();

            Connections = new Dictionary<connection, BoardConnection>();
            // The native mainframe interface is initialized on every construction, before any
            // settings are read and regardless of autoConnect; its status code is ignored.
            CmIfInitializeMainFrame();

            // Each setting below replaces its field default only when the ini value parses as an
            // int. A missing or non-numeric entry keeps the default: 500 ms, 10, 5000 ms, 3 and 5
            // respectively.
            int num;
            //アプリの起動時の通信確認処理で接続できない場合のタイムアウト時間(ms)
            if (int.TryParse(common.GetIniVal("Startup", "Timeout"), out num))
            {
                connectTimeout = num;
            }
            //アプリの起動時の通信確認処理で接続できない場合のリトライ回数-10
            if (int.TryParse(common.GetIniVal("Startup", "Retrycount"), out num))
            {
                connectRetry = num;
            }
            //アプリの起動時の通信確認処理の再接続のリトライ間隔 msec。数値がない場合はデフォルトで5000をセット
            if (int.TryParse(common.GetIniVal("Maintenance", "ReconnectTimeout"), out num))
            {
                reconnectTimeout = num;
            }
            //アプリの起動時の通信確認処理で接続できない時の再接続処理のリトライ回数-3
            if (int.TryParse(common.GetIniVal("Maintenance", "ReconnectRetry"), out num))
            {
                reconnectRetry = num;
            }
            //Rebootしてからの再接続のリトライ回数-5
            if (int.TryParse(common.GetIniVal("Maintenance", "reconnectRetryCount"), out num))
            {
                reconnectRetryCount = num;
            }
            //バージョンファイルチェック
            if (File.Exists(@"C:\" + VER_FILE))
            {
                using (StreamReader sr = File.OpenText(@"C:\" + VER_FILE))
                {
                    if (!sr.ReadLine().StartsWith(";MP2110A"))
                    {
                        StartUp.ErrorEnd(2, "ver error");
                    }
                    environment = ExecutionEnvironment.MP2110A;
                }
            }
            else
            {
                environment = ExecutionEnvironment.PC;
            }

            // Without autoConnect the constructor stops here and Connections stays empty. The
            // indexer and Reboot then raise KeyNotFoundException for any board until a connecting
            // instance is created.
            if(!connectFlg)
                return;

            //アドレスファイルチェック
            if (File.Exists(sysFileFolder + @"\" + ADDR_FILE))
            {
                try
                {
                    string str_anapp;
                    string str_sysbrd;
                    string str_60gsys;

                    using (StreamReader sr = File.OpenText(sysFileFolder + @"\" + ADDR_FILE))
                    {
                        str_60gsys = sr.EndOfStream ? "" : sr.ReadLine().Trim();
                        if(str_60gsys.IndexOf("//")>= 0)
                            str_60gsys = str_60gsys?.Substring(0,str_60gsys.IndexOf("//")).Trim();
                        str_anapp = sr.EndOfStream ? "" : sr.ReadLine().Trim();
                        if (str_anapp.IndexOf("//") >= 0)
                            str_anapp = str_anapp?.Substring(0, str_anapp.IndexOf("//")).Trim();
                        str_sysbrd = sr.EndOfStream ? "" : sr.ReadLine().Trim();
                        if (str_sysbrd.IndexOf("//") >= 0)
                            str_sysbrd = str_sysbrd?.Substring(0, str_sysbrd.IndexOf("//")).Trim();
                    }

                    // Each address may be empty or consist only of digits and dots; anything else,
                    // such as a host name, ends startup with code 3. The pattern does not check
                    // the number or range of octets, so "1..2" passes.
                    Regex regex = new Regex(@"^[0-9.]+$");
                    if ((!regex.IsMatch(str_60gsys) && !string.IsNullOrEmpty(str_60gsys)) ||
                        (!regex.IsMatch(str_anapp) && !string.IsNullOrEmpty(str_anapp)) ||
                        (!regex.IsMatch(str_sysbrd) && !string.IsNullOrEmpty(str_sysbrd)))
                    {
                        StartUp.ErrorEnd(3, "IP Address error.");
                    }

                    //シナリオアプリ
                    Connections.Add(connection.Scope, new BoardConnection(connection.Scope, str_anapp, 63802, common));
                    Connections.Add(connection.BERT, new BoardConnection(connection.BERT, str_60gsys, 63801, common));
                    var port = (str_sysbrd == "127.0.0.1") ? 63803 : 63802;
                    Connections.Add(connection.CRU, new BoardConnection(connection.CRU, str_sysbrd, port, common));

                    //シナリオアプリ
                    foreach (var conn in Connections.Values)
                    {
                        // Connect uses connectRetry attempts with the fixed TIMEOUT of 2000 ms.
                        // The ini-derived connectTimeout and the reconnect settings are stored on
                        // a board only after it connects, so boards that failed keep
                        // BoardConnection's own values.
                        if (!string.IsNullOrEmpty(conn.IPAddress))
                        {
                            conn.Connect(connectRetry, TIMEOUT);
                            if (conn.Connected)
                            {
                                conn.ReconnectRetryCount = reconnectRetry;
                                conn.ReconnectRetryCountAfterReboot = reconnectRetryCount;
                                conn.ReconnectTimeoutAfterReboot = reconnectTimeout;
                                conn.ConnectTimeout = connectTimeout;
                            }
                        }
                    }
                    // The board name query runs only on a connected Scope board. IsA51 becomes
                    // true when the reported name is exactly "A51", false for any other name, and
                    // is left untouched if the query fails.
                    if (Connections[connection.Scope].Connected)
                    {
                        string name;
                        if (Connections[connection.Scope].GetBoardName(out name))
                        {
                            Connections[connection.Scope].IsA51 = name=="A51";
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception while reading the file, validating or connecting is logged
                    // with its full text, and startup is ended with code 1.
                    common.WriteErrorLog("Connection Error.\r\n" + e.ToString());
                    StartUp.ErrorEnd(1, "Connection Error.");

                }
            }
        }

        /// <summary>
        /// Communicationのインスタンス
        /// </summary>
        /// <param name="boardId"></param>
        /// <returns></returns>
        public BoardConnection this[connection boardId]
        {
            // Throws KeyNotFoundException for a board that was never added, which covers every
            // board when the instance was built without autoConnect or without an address file.
            get { return Connections[boardId]; }
        }

        /// <summary>
        /// 環境情報取得
        /// </summary>
        /// <returns></returns>
        public string GetEnvironment()
        {
            string env;

            // Only the two recognised environments produce text; any other value yields an empty
            // string.
            switch (environment)
            {
                case ExecutionEnvironment.MP2110A:
                    env = "MP2110A";
                    break;
                case ExecutionEnvironment.PC:
                    env = "External PC";
                    break;
                default:
                    env = "";
                    break;
            }

            return env;
        }

        /// <summary>
        /// 外付けPC実行環境判定
        /// </summary>
        /// <returns></returns>
        public bool IsExternalPC()
        {
            // True only when no version file was found at construction.
            return (environment == ExecutionEnvironment.PC) ? true : false;
        }
        
        /// <summary>
        /// MP2110A実行環境判定
        /// </summary>
        /// <returns></returns>
        public bool IsMP2110A()
        {
            // True only when the version file was present at construction.
            return (environment == ExecutionEnvironment.MP2110A) ? true : false;
        }

        /// <summary>
        /// IPアドレスのPingでの通信確認
        /// </summary>
        /// <param name="Addr">IPアドレス</param>
        /// <returns></returns>
        public bool PingTest(string Addr)
        {
            Ping p = new Ping();

            // Makes up to MAX_SERIALNUMBER (10) attempts. Each waits at most 500 ms for a reply
            // and sleeps 500 ms after a failure, so an unreachable address blocks the caller for
            // about 10 s before false is returned. The first successful reply returns at once.
            for (int i = 0; i < MAX_SERIALNUMBER; i++)
            {
                if (p.Send(Addr, 500).Status == IPStatus.Success)
                {
                    return true;
                }
                Thread.Sleep(500);
            }
            return false;
        }

        #region 接続関係
        /// <summary>
        /// Communication.dll で開くすべてのソケット接続を閉じます。
        /// </summary>
        public void DisConnection()
        {
            // Calls Disconnect on every registered board, including boards that have no address
            // and were never connected.
            foreach (var conn in Connections.Values)
            {
                conn.Disconnect();
            }
        }

        /// <summary>
        /// 未読データ削除
        /// </summary>
        public void ReadClear()
        {
            // Discards pending received data on every registered board; Reboot calls this after
            // reconnecting, so nothing received before the restart stays unread.
            foreach (var conn in Connections.Values)
            {
                conn.ReadClear();
            }
        }

        /// <summary>
        /// 再起動
        /// </summary>
        /// <param name="connections">再起動するボードの情報</param>
        public void Reboot(connection[] connections)
        {
            // The reboot request is a single byte holding the REBOOT_SYSTEM command value (239).
            byte[] setData1 = new byte[1];
            setData1[0] = Convert.ToByte(COMMANDS.REBOOT_SYSTEM);
            // NONE and MainFrame are dropped, and unspecified and TLSMain go too because they
            // equal NONE; for example {BERT, TLSMain, MainFrame} reboots only BERT. The query is
            // lazy, so the second loop evaluates it again and gets the same boards.
            var connectionlst = connections.Where(con => (con != connection.NONE) && (con != connection.MainFrame));

            foreach (var connection in connectionlst)
            {
                // Each board is reconnected before its reboot byte is sent. Every board gets its
                // command before the single shared wait, so the wait does not grow with the number
                // of boards.
                this[connection].Reconnect();           //ボード再起動
                this[connection].SendData(setData1);    //再起動コマンド送信
            }

            // Blocks the calling thread for REBOOT_TIME (15000 ms) while the boards restart; on a
            // UI thread the window stops responding for that time.
            Thread.Sleep(REBOOT_TIME);

            foreach (var connection in connectionlst)
            {
                // Reconnection after the wait runs one board at a time, in the order the boards
                // were given.
                this[connection].RebootReConnection();  //ソケット切断し再接続
            }
            // ReadClear runs over every registered board, not only the rebooted ones.
            ReadClear();
        }
        #endregion

        /// <summary>
        /// シナリオアプリの稼働状態を取得する
        /// </summary>
        /// <returns>true-動作中</returns>
        public bool CheckApplicationStatus()
        {
            // Only connected boards are asked. All stops at the first board that reports false,
            // and with no connected boards the result is true.
            return Connections.Values.Where(board => board.Connected).All(board => board.GetApplicationStatus());
        }

        /// <summary>
        /// Communication.dll で開くすべてのソケット接続から初期で割り当たっている接続状態を取得します。
        /// </summary>
        /// <returns>true:通信確認成功 false:通信確認失敗</returns>
        public bool GetMainframeConnection()
        {
            // Any nonzero native status, whatever its value, is reported as not connected.
            if (CmIfIsConnect() != CM_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serial Numberを取得します。
        /// </summary>
        /// <param name="serial">シリアルナンバー</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetSerialNumber(out string serial)
        {
            // The buffer is fixed at MAX_SERIALNUMBER (10) bytes.
            byte[] serialNumber = new byte[MAX_SERIALNUMBER];

            if (CmIfReadMainFrameSerialNumber(serialNumber) != CM_SUCCESS)
            {
                // On failure the out value is still assigned, as ten zero characters, and false is
                // returned.
                serial = "0000000000";
                return false;
            }

            serial = "";
            // Each byte is appended as decimal text with no padding, so bytes
            // {1,2,3,4,5,6,7,8,9,0} give "1234567890". A byte above 9 adds more than one
            // character.
            foreach (byte data in serialNumber)
            {
                serial += data.ToString();
            }
            return true;
        }

        /// <summary>
        /// Serial Numberを設定します。
        /// </summary>
        /// <param name="data">Serial Number</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool SetSerialNumber(string data)
        {
            byte[] serialNumber = new byte[MAX_SERIALNUMBER];

            // data must be at most 10 decimal digits. Each character is parsed alone by
            // Convert.ToByte, so "0123" becomes bytes {0,1,2,3}. A non-digit raises
            // FormatException, more than 10 characters raises IndexOutOfRangeException, and unused
            // trailing bytes stay 0.
            for (int i = 0; i < data.Length; i++)
            {
                serialNumber[i] = Convert.ToByte(data.Substring(i, 1));
            }
            // The size passed is the string length, so a short serial is sent with a count smaller
            // than the buffer.
            return CmIfWriteMainFrameSerialNumber(serialNumber, (ulong)data.Length) == CM_SUCCESS;
        }

        /// <summary>
        /// OPTION情報を取得する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetSoftwareOption(out byte[] option)
        {
            // The array is allocated before the call, so callers get a 64-byte array even when the
            // read fails.
            option = new byte[MAX_OPTION_MAIN_NUM];

            if (CmIfReadMainFrameOption(option) != CM_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// OPTION情報を設定する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool SetSoftwareOption(byte[] option)
        {
            byte[] option2 = new byte[MAX_OPTION_MAIN_NUM];

            // Copies at most MAX_OPTION_MAIN_NUM (64) bytes, zero-pads the rest and always sends
            // 64. A 10-byte input sends its 10 bytes plus 54 zeros; a 100-byte input sends only
            // its first 64.
            for (int i = 0; i < option.Length; i++)
            {
                if (i >= MAX_OPTION_MAIN_NUM)
                {
                    break;
                }
                option2[i] = option[i];
            }

            return CmIfWriteMainFrameOption(option2, (ulong)option2.Length) == CM_SUCCESS;
        }

        /// <summary>
        /// [web]OptionFlagを取得する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetSoftwareOptionFlag(out byte[] option)
        {
            // Uses the same 64-byte buffer as the software option read; the array is handed out
            // even when the call fails.
            option = new byte[MAX_OPTION_MAIN_NUM];

            if (CmIfReadMainFrameOptionFlag(option) != CM_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// [web]OptionFlagを設定する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool SetSoftwareOptionFlag(byte[] option)
        {
            byte[] option2 = new byte[MAX_OPTION_MAIN_NUM];

            // Follows the same truncate-or-pad rule as SetSoftwareOption, so the flag block is
            // always written as exactly 64 bytes.
            for (int i = 0; i < option.Length; i++)
            {
                if (i >= MAX_OPTION_MAIN_NUM)
                {
                    break;
                }
                option2[i] = option[i];
            }

            return CmIfWriteMainFrameOptionFlag(option2, (ulong)option2.Length) == CM_SUCCESS;
        }

        /// <summary>
        /// HWOPTION情報を取得する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetHardwareOption(out byte[] option)
        {
            // The hardware option block is 32 bytes, half the size of the software block.
            option = new byte[MAX_OPTION_HW_MAIN_NUM];

            if (CmIfReadMainFrameHardwareOption(option) != CM_SUCCESS)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// HWOPTION情報を設定する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool SetHardwareOption(byte[] option)
        {
            byte[] option2 = new byte[MAX_OPTION_HW_MAIN_NUM];

            // Truncates or zero-pads to MAX_OPTION_HW_MAIN_NUM (32) bytes; for example, 40 input
            // bytes send only the first 32.
            for (int i = 0; i < option.Length; i++)
            {
                if (i >= MAX_OPTION_HW_MAIN_NUM)
                {
                    break;
                }
                option2[i] = option[i];
            }

            return CmIfWriteMainFrameHardwareOption(option2, (ulong)option2.Length) == CM_SUCCESS;
        }

        /// <summary>
        /// パッケージ情報を設定する
        /// </summary>
        /// <param name="option">OPTION</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool SetPackageInfo(byte[] option)
        {
            // Package info is written as exactly MAX_OPTION_PACKAGE_NUM (32) bytes, using the same
            // truncate-or-pad copy.
            byte[] option2 = new byte[MAX_OPTION_PACKAGE_NUM];

            for (int i = 0; i < option.Length; i++)
            {
                if (i >= MAX_OPTION_PACKAGE_NUM)
                {
                    break;
                }
                option2[i] = option[i];
            }

            return CmIfWriteMainFramePackageInfo(option2, (ulong)option2.Length) == CM_SUCCESS;
        }

        /// <summary>
        /// 通電時間(ｍｓｅｃ)を取得する
        /// </summary>
        /// <param name="runningTime">RUNNING時間</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetMainframeRunningTime(out byte[] runningTime)
        {
            ulong runtime = 0;

            // On failure the out array is empty rather than null, so callers can safely check its
            // Length.
            if (CmIfReadMainFrameRuntime(ref runtime) != CM_SUCCESS)
            {
                runningTime = new byte[0];
                return false;
            }
            // BitConverter.GetBytes returns the 8 bytes of the ulong in the machine's byte order,
            // little-endian on usual Windows hardware; for example, 1000 gives E8 03 00 00 00 00
            // 00 00.
            runningTime = BitConverter.GetBytes(runtime);
            return true;
        }

        /// <summary>
        /// 通電時間(ｍｓｅｃ)をクリアする
        /// </summary>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool ResetMainframeRunningTime()
        {
            // Clearing is done by writing a running time of 0, which the native call receives by
            // reference.
            ulong runtime = 0;

            return CmIfWriteMainFrameRuntime(ref runtime) == CM_SUCCESS;
        }

        /// <summary>
        /// ACOFF情報を取得する
        /// </summary>
        /// <param name="power">電源情報 true:ON false:OFF</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetMainframeACPower(out bool power)
        {
            byte acsts = SETPARAM_RESPONSE;

            if (CmIfReadMainFrameACPower(ref acsts) != CM_SUCCESS)
            {
                power = false;
                return false;
            }
            // Only 0 means AC on; 0xFF or any other value reports off. On a read failure power is
            // false as well, so callers must check the return value to tell a failure from power
            // off.
            power = (acsts == 0) ? true : false; ;
            return true;
        }

        /// <summary>
        /// ACOFF情報を設定する
        /// </summary>
        /// <param name="power">AC ON：true、AC OFF：false</param>
        /// <returns>true:書込成功 false:書込失敗</returns>
        public bool SetMainframeACPower(bool power)
        {
            byte acsts;
            // Encodes the flag with the same convention GetMainframeACPower decodes: true → 0,
            // false → 0xFF.
            if (power == true)
            {
                acsts = 0;
            }
            else
            {
                acsts = (byte)SETPARAM_RESPONSE;
            }
            return CmIfWriteMainFrameACPower(ref acsts) == CM_SUCCESS;
        }

        /// <summary>
        /// モジュールHW Verを取得する
        /// </summary>
        /// <param name="ver">HWVER</param>
        /// <returns>true:読込成功 false:読込失敗</returns>
        public bool GetMainframeHWVersion(out string ver)
        {
            byte[] hwver = new byte[MAX_MODULE_HWVER];

            if (CmIfReadMainFrameHWVersion(hwver) != CM_SUCCESS)
            {
                ver = "00";
                return false;
            }
            // Only the first of the three bytes is used, formatted as two uppercase hex digits:
            // 0x1A gives "1A" and 5 gives "05".
            ver = string.Format("{0:X2}", hwver[0]);
            return true;
        }

        /// <summary>
        /// バックプレーンFPGA最新有無を取得する。
        /// </summary>
        /// <returns>true:最新 false:最新でない</returns>
        public bool IsBackplaneFPGANewVersion()
        {
            // Only an exact 1 counts as newest; 0 and any other status give false.
            return (CmIfIsBackplaneFPGANewVersion() == 1) ? true : false;
        }

        /// <summary>
        /// LicenseのOptionを取得する
        /// </summary>
        /// <param name="fileName">ライセンスファイル名</param>
        /// <param name="options">OPTION</param>
        /// <param name="date">期限日付 y m d</param>
        /// <returns>error code</returns>
        public uint ReadLicenseFile(string fileName, ref string options, ref int date)
        {
            byte[] op = new byte[MAX_OPTION_MAIN_NUM];
            int size = 0;
            
            // The native status is returned unchanged. When size is 0, options keeps the caller's
            // value and is not cleared, and date holds whatever the native call stored.
            uint res = CmIfOpenLicense(fileName, op, ref size, ref date);
            if (size == 0)
            {
                return res;
            }

            options = "";
            // The valid bytes are joined as three-digit decimals separated by slashes, so {1, 23,
            // 200} becomes "001/023/200". size must not exceed the 64-byte buffer.
            for (int i = 0; i < size; i++)
            {
                if (i > 0)
                {
                    options += "/";
                }
                options += op[i].ToString("000");
            }

            return res;
        }

        /// <summary>
        /// Licenseファイルを展開する
        /// </summary>
        /// <param name="fileName">ライセンスファイル名</param>
        /// <param name="optionList">Option情報</param>
        /// <returns>error code</returns>
        public uint UseLicenseFile(string fileName, List<byte> optionList)
        {
            // This buffer is MAX_OPTION_NUM (128) bytes, twice the size of the one read by
            // ReadLicenseFile.
            byte[] op = new byte[MAX_OPTION_NUM];
            int i;

            // Copies up to 128 entries, and i ends as the number copied, which is passed as the
            // count. A 200-entry list sends 128 and an empty list sends 0; bytes past the count
            // stay 0.
            for (i = 0; i < optionList.Count(); i++)
            {
                if (i >= MAX_OPTION_NUM)
                {
                    break;
                }
                op[i] = optionList[i];
            }

            return CmIfUseLicense(fileName, op, i);
        }

        /// <summary>
        /// ライセンスのSerialNumberを取得する
        /// </summary>
        /// <param name="fileName">ライセンスファイル名</param>
        /// <param name="serialNumber">OPTION</param>
        /// <returns>error code</returns>
        public uint GetLicenseParameter_SerialNumber(string fileName, ref string serialNumber)
        {
            // A capacity of 11 holds a 10-character serial plus its terminator; the text is read
            // back whatever the status, so it is empty if the native call writes nothing.
            StringBuilder sn = new StringBuilder(11);   // Byte fields are null terminated

            uint ret = CmIfGetLicenseParameter_SerialNumber(fileName, sn);
            serialNumber = sn.ToString();

            return ret;
        }

        /// <summary>
        /// ライセンスの有効期間(終了日付)を取得する
        /// </summary>
        /// <param name="fileName">ライセンスファイル名</param>
        /// <param name="date">y m d</param>
        /// <param name="ver">バージョン情報</param>
        /// <returns>error code</returns>
        public uint GetLicenseParameter_EndDate(string fileName, ref int date, ref int ver)
        {
            // Returns the raw native status with no mapping to bool, so callers must compare it
            // against 0 or the error code constants themselves.
            return CmIfGetLicenseParameter_EndDate(fileName, ref date, ref ver);
        }

        /// <summary>
        /// ライセンスの有効期間(開始日付)を取得する
        /// </summary>
        /// <param name="fileName">ライセンスファイル名</param>
        /// <param name="date">y m d</param>
        /// <param name="ver">バージョン情報</param>
        /// <returns>error code</returns>
        public uint GetLicenseParameter_StartDate(string fileName, ref int date, ref int ver)
        {
            // Passes the native status straight through, like the end-date query, but for the
            // start of the validity period.
            return CmIfGetLicenseParameter_StartDate(fileName, ref date, ref ver);
        }
    }
}
