/*
 * Turns imported oscilloscope result files into integer or floating sample blocks, logs messages
 * to size-rotated files, and exposes application settings. SupportInfoSamplingConverter loads one
 * column of numbers per channel and hands them out in blocks, scaled by an attenuator.
 * PixelSamplingConverter loads four 665×497 hit-count grids and draws random samples whose rows
 * follow each column's hit distribution. Both converters read per-channel settings through
 * AppParameters, which fetches most values live from form controls on each access. An import call
 * must precede conversion because conversion reads only the arrays the import filled.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ScopeImitateModule
{
    public partial class AppMain : Form
    {
        /// <summary>
        /// A settable delegate property, not an event; assigning it replaces any handler stored
        /// before.
        /// </summary>
        public CancelEventHandler openFileDialogWaveformFile_FileOk { get; set; }

        /// <summary>
        /// Delegate type taking one bool status value.
        /// </summary>
        private delegate void ChangeConnectStatusDelegate(bool status);
    }

    /// <summary>
    /// Keeps one imported array per channel and a read cursor per channel that persists across
    /// conversion calls, so successive calls walk through the data and then wrap around.
    /// </summary>
    public class SupportInfoSamplingConverter
    {
        /// <summary>
        /// The numeric values 0–3 index ReadPosition and match PixelCh member by member.
        /// </summary>
        public enum TgtCh{
            A=0,
            B,
            C,
            D
        }

        public SupportInfoSamplingConverter(AppParameters param)
        {
            Param = param;
            // One cursor per channel, indexed by (int)TgtCh, starting at 0.
            ReadPosition = new int[4];
        }

        private AppParameters Param { get; set; }

        private double[] SupportInfoDataChA;
        private double[] SupportInfoDataChB;
        private double[] SupportInfoDataChC;
        private double[] SupportInfoDataChD;

        private int[] ReadPosition;

        public bool ImportScopeResultFileChannel(TgtCh ch, StreamReader SupportInfoFile)
        {
            long Index;
            long fileLineCount;

            fileLineCount = 0;
            while(!SupportInfoFile.EndOfStream){
                SupportInfoFile.ReadLine();
                fileLineCount++;
            }
            // StreamReader buffers ahead of the stream, so the stale buffer must be dropped along
            // with the seek. Otherwise EndOfStream would stay true and the parse loop would read
            // nothing. The stream must be seekable.
            SupportInfoFile.DiscardBufferedData();
            SupportInfoFile.BaseStream.Seek(0, SeekOrigin.Begin);

            double[] dataArray;

            // The final else handles D and any other value.
            if(ch == TgtCh.A){
                SupportInfoDataChA = new double[fileLineCount];
                dataArray = SupportInfoDataChA;
            }else if(ch ==TgtCh.B){
                SupportInfoDataChB = new double[fileLineCount];
                dataArray=SupportInfoDataChB;
            }else if(ch==TgtCh.C){
                SupportInfoDataChC = new double[fileLineCount];
                dataArray=SupportInfoDataChC;
            }else{
                SupportInfoDataChD = new double[fileLineCount];
                dataArray=SupportInfoDataChD;
            }

            Index = 0;
            while(!SupportInfoFile.EndOfStream){
                string str = SupportInfoFile.ReadLine();
                dataArray[Index] = Convert.ToDouble(str);
                Index++;
            }

            return true;
        }

        /// <summary>
        /// Fills SamplingData[0..NumberOfSamples) from the channel cursor, multiplying each value
        /// by 10^(attenuator/10). With attenuator 3 the factor is about 1.995, so a stored 2
        /// becomes about 3.99. SamplingData must hold at least NumberOfSamples elements. A zero or
        /// negative count leaves it untouched. Always returns 0.
        /// </summary>
        public long ConvertSupportInfoToSampling(TgtCh Ch, short NumberOfSamples, ref double[] SamplingData)
        {
            double[] dataArray;
            PixelSamplingConverter.PixelCh pixCh;

            switch(Ch){
                case TgtCh.A:
                    pixCh = PixelSamplingConverter.PixelCh.A;
                    dataArray = SupportInfoDataChA;
                    break;
                case TgtCh.B:
                    pixCh = PixelSamplingConverter.PixelCh.B;
                    dataArray = SupportInfoDataChB;
                    break;
                case TgtCh.C:
                    pixCh = PixelSamplingConverter.PixelCh.C;
                    dataArray = SupportInfoDataChC;
                    break;
                case TgtCh.D:
                default:
                    pixCh = PixelSamplingConverter.PixelCh.D;
                    dataArray = SupportInfoDataChD;
                    break;
            }

            // Read from the UI control on every call through the channel indexer, converted from
            // decimal to double.
            double attenuator = (double)Param[pixCh].SupportInfoAttenuator;

            for (long sampleIndex = 0; sampleIndex < NumberOfSamples; sampleIndex++ )
            {
                // Once the cursor passes the end, the remaining slots of this block are
                // zero-filled rather than wrapped mid-block.
                if (ReadPosition[(int)Ch] >= dataArray.Length)
                {
                    SamplingData[sampleIndex] = 0;
                    continue;
                }

                double tmpDouble =  dataArray[ReadPosition[(int)Ch]];
                SamplingData[sampleIndex] = tmpDouble * Math.Pow(10, attenuator / 10.0);
                ReadPosition[(int)Ch]++;
            }

            // Wraps only after the block ends. With 5 stored values and 3 samples per call, the
            // first call takes indices 0–2. The second call takes 3 and 4 plus one zero, and then
            // the cursor resets to 0.
            if(dataArray.Length <= ReadPosition[(int)Ch]){
                ReadPosition[(int)Ch] = 0;
            }

            return 0;
        }
    }

    /// <summary>
    /// Holds one hit-count grid per channel, indexed [column, row], and converts a channel into a
    /// sample block by weighted random row draws per column.
    /// </summary>
    public class PixelSamplingConverter
    {
        public enum PixelCh{
            A=0,
            B,
            C,
            D
        }

        public enum ScopeInfo
        {
            None=0,
            Electrical,
            Optical,
            /// <summary>
            /// Invalid is an alias of None; both equal 0.
            /// </summary>
            Invalid=None,
        }

        public PixelSamplingConverter(AppParameters param)
        {
            Param = param;
            // Evaluates to about 0.7404.
            PickOffTeeGain = Math.Pow(10.0, -0.1305);

            // Each grid is indexed [x, y], with x from 0 to 664 and y from 0 to 496.
            PixelDataChA = new long[PixelWidth, PixelHeight];
            PixelDataChB = new long[PixelWidth, PixelHeight];
            PixelDataChC = new long[PixelWidth, PixelHeight];
            PixelDataChD = new long[PixelWidth, PixelHeight];
        }

        public enum Port
        {
            Port1=0, Port2,
        }

        private AppParameters Param { get; set; }

        private const double PickOffTeeChA = 2.61;
        private double PickOffTeeGain;

        private const long PixelHeight=497;

        private const long PixelWidth = 665;
        private long[,] PixelDataChA;
        private long[,] PixelDataChB;
        private long[,] PixelDataChC;
        private long[,] PixelDataChD;

        public ScopeInfo InfoChA;
        public ScopeInfo InfoChB;
        public ScopeInfo InfoChC;
        public ScopeInfo InfoChD;

        /// <summary>
        /// All four channel searches share one reader, so sections must appear in order A, B, C, D.
        /// The search for a later header consumes everything before it, and an out-of-order section
        /// is skipped. If "CH A" is missing, its search reaches end of file and B, C and D then
        /// fail too. Always returns 0.
        /// </summary>
        public long ImportScopeResultFile(StreamReader WaveformFile)
        {
            bool infoChA = ImportScopeResultFileChannel(PixelCh.A, PixelDataChA, WaveformFile);
            bool infoChB = ImportScopeResultFileChannel(PixelCh.B, PixelDataChB, WaveformFile);
            bool infoChC = ImportScopeResultFileChannel(PixelCh.C, PixelDataChC, WaveformFile);
            bool infoChD = ImportScopeResultFileChannel(PixelCh.D, PixelDataChD, WaveformFile);

            //ファイルにChAだけin場合は、ChAをChCにCopyする。
            if (infoChA == true && infoChC == false)
            {
                // Array.Copy treats both rank-2 arrays as flattened in row-major order; they have
                // equal shape, so the whole grid is copied. If A came back false, C keeps its
                // previous contents.
                Array.Copy(PixelDataChA, PixelDataChC, PixelDataChA.Length);
            }

            //ファイルにChBだけin場合は、ChBをChDにCopyする。
            if (infoChB == true && infoChD == false)
            {
                // Same flattened full copy as above, from B into D.
                Array.Copy(PixelDataChB, PixelDataChD, PixelDataChB.Length);
            }

            return 0;
        }

        /// <summary>
        /// Skips lines until one equals the header exactly, case-sensitively and with no extra
        /// spaces. It then reads up to 497 lines, splitting each on single spaces and parsing the
        /// first 665 tokens as Int32 into column p of the current row. Double spaces yield empty
        /// tokens that throw FormatException, and fewer than 665 tokens throw
        /// IndexOutOfRangeException. Returns true only if all 497 rows were read; a short section
        /// returns false but leaves the rows it did write.
        /// </summary>
        private bool ImportScopeResultFileChannel(PixelCh ch, long[,] PixelData, StreamReader WaveformFile)
        {
            string channelStr;
            switch (ch)
            {
                case PixelCh.A:
                    channelStr = "CH A";
                    break;
                case PixelCh.B:
                    channelStr = "CH B";
                    break;
                case PixelCh.C:
                    channelStr = "CH C";
                    break;
                case PixelCh.D:
                default:
                    channelStr = "CH D";
                    break;
            }

            string[] tokens;
            bool flgStart = false;
            string str;
            while(WaveformFile.Peek() != -1){
                str = WaveformFile.ReadLine();
                if(str == channelStr){
                    flgStart = true;
                    break;
                }
            }
            if(flgStart == false){
                return false;
            }

            long p;
            long Height = 0;

            while ((WaveformFile.Peek() != -1) && (Height != PixelHeight))
            {
                str = WaveformFile.ReadLine();
                tokens = str.Split(' ');

                for (p = 0; p < PixelWidth; p++)
                {
                    PixelData[p, Height] = Convert.ToInt32(tokens[p]);
                }
                Height++;
            }

            if (Height == PixelHeight)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public long ConvertPixelToSampling(PixelCh Ch, short NumberOfSamples, double ExtAttenuation,
            double YOffset, double YScaleConversionRatio, double YScaleCenter, long XOffsetSkew,
            ref long[] SamplingData, bool fastSamplingMode, Port port)
        {

            // This local shadows the 665 constant. Fast mode uses only the first 332 columns,
            // while rows still span the full 497.
            long PixelWidth = fastSamplingMode ? 332 : ScopeImitateModule.PixelSamplingConverter.PixelWidth;
            long x = 0;
            long y = 0;
            long index = 0;

            long[] SamplingDataCh = new long[PixelWidth];
            long[] TotalBinsPerX = new long[(int)NumberOfSamples];
            long[] DataPointPerX = new long[(int)NumberOfSamples];
            double[] SamplingDataDouble = new double[(int)NumberOfSamples];
            double[] SamplingDataDouble2 = new double[(int)NumberOfSamples];

            // The value is divided by 100 before being used as amplitude decibels. 600 gives 6 dB
            // and a factor of 1/10^0.3, about 0.501.
            double AttenuatorRaw = 1 / Math.Pow(10, ExtAttenuation/100.0 / 20.0);

            long[,] PixelData;

            switch(Ch){
                case PixelCh.A:
                    PixelData = PixelDataChA;
                    break;
                case PixelCh.B:
                    PixelData = PixelDataChB;
                    break;
                case PixelCh.C:
                    PixelData = PixelDataChC;
                    break;
                case PixelCh.D:
                default:
                    PixelData = PixelDataChD;
                    break;
            }

            // Random draws make repeated calls on the same grid return different blocks.
            Random rnd = new Random();

            // Column totals, later used as the upper bound of each column's random draw.
            for (x = 0; x < PixelWidth; x++)
            {
                for (y = 0; y < PixelHeight; y++)
                {
                    SamplingDataCh[x] += PixelData[x, y];
                }
            }

            // With 1000 samples and 665 columns, dX is about 1.504, so sample 100 maps to column
            // (long)(66.5+0.5) = 67. dY is the value span of one row.
            double dX = (double)NumberOfSamples / (double)PixelWidth;
            double dY = (double)YScaleConversionRatio / PixelHeight;

            // Integer division truncates toward zero, so -5 becomes -2.
            XOffsetSkew = fastSamplingMode ? XOffsetSkew / 2 : XOffsetSkew;

            // Clamps the skew to ±(PixelWidth-1), which is ±664 in normal mode.
            if (XOffsetSkew > PixelWidth - 1)
            {
                XOffsetSkew = PixelWidth - 1;
            }
            else if (XOffsetSkew < (PixelWidth - 1) * -1)
            {
                XOffsetSkew = (PixelWidth - 1) * -1;
            }

            for (index = 0; index < NumberOfSamples; index++)
            {
                // Rounds the sample's position to the nearest column, then clamps it at the last
                // column.
                x = (long)(index / dX + 0.5);

                if (x > PixelWidth - 1)
                {
                    x = PixelWidth - 1;
                }

                // Shifts by the skew and wraps by PixelWidth-1. With 665 columns, x=10 and skew 20
                // give -10, which wraps to 654. x=660 with skew -10 gives 670, which wraps to 6.
                x = x - XOffsetSkew;
                if (x > PixelWidth - 1)
                {
                    x -= PixelWidth - 1;
                }
                else if (x < 0)
                {
                    x += PixelWidth - 1;
                }


                // Inverse-CDF draw: pick a random count below the column total, then take the
                // first row whose running total exceeds it, so rows with more hits are chosen more
                // often. An empty column gives Next(0) = 0, no row matches, and the point stays at
                // row 0.
                TotalBinsPerX[index] = rnd.Next((int)SamplingDataCh[x]);
                // Running total down the column, compared against the random draw.
                long tmpTotals = 0;

                for (y = 0; y < PixelHeight; y++)
                {
                    tmpTotals += PixelData[x, y];

                    // The nonzero test skips leading empty rows. For row counts [0,3,5] and a draw
                    // of 4, the running totals are 0, 3, 8, so row 2 is chosen.
                    if ((tmpTotals != 0) && (TotalBinsPerX[index] < tmpTotals))
                    {
                        DataPointPerX[index] = y;
                        break;
                    }
                }

                // Row 0 gives a uniform value in [0, dY). Any other row y gives a value in
                // [(y-1)·dY, y·dY), so rows 0 and 1 share the same band. With dY=0.5, row 2 lands
                // in [0.5, 1.0).
                if (DataPointPerX[index] == 0)
                {
                    SamplingDataDouble[index] = rnd.NextDouble() * dY;
                }
                else
                {
                    SamplingDataDouble[index] = ((DataPointPerX[index] - 1) * dY) + (rnd.NextDouble() * dY);
                }

                // After centering and offset, the value is divided by 4, scaled by attenuation,
                // divided by -1000 (negating it), and raised by 5. It is then mapped onto 16384
                // steps over 10 and multiplied by 256. A zero centered value gives 5, then 8192,
                // then 2097152. A centered value of -4000 with factor 1 gives 6, then 9830.4, then
                // about 2516582.
                SamplingDataDouble2[index] = SamplingDataDouble[index] - YScaleCenter + YOffset;
                SamplingDataDouble2[index] /= 4;
                SamplingDataDouble2[index] *= AttenuatorRaw;
                SamplingDataDouble2[index] /= -1000;
                SamplingDataDouble2[index] += 5;
                SamplingDataDouble2[index] = SamplingDataDouble2[index] / 10 * 16384;
                SamplingDataDouble2[index] *= 256;

                // Adding 0.5 and then truncating rounds positive values to nearest. Negative
                // values truncate toward zero.
                long data = (long)(SamplingDataDouble2[index] + 0.5);

                // With PrecisionTriggerEnabled (precision time base option 24), the whole value
                // overwrites the slot. Otherwise Port1 keeps the low 16 bits and Port2 moves the
                // value up 16 bits. Either result is ORed into what the slot already holds, so
                // both ports' calls build one shared array, and an uncleared array keeps old bits.
                // 2097152 (0x200000) masked for Port1 becomes 0.
                if (Param.PrecisionTriggerEnabled == true)
                {
                    SamplingData[index] = data;
                }
                else
                {
                    if (port == Port.Port1)
                    {
                        data &= 0xFFFF;
                    }
                    else
                    {
                        data <<= 16;
                    }

                    SamplingData[index] |= data;

                }
            }

            return 0;
        }


        /// <summary>
        /// Reorders a buffer into an output of the same length, each output element copied from one
        /// input position. Position i picks one of 128 equal blocks, (16·i mod 128 +
        /// convFactor·(i/128)) mod 128, and a per-block counter steps through that block. With 1024
        /// elements and factor 1, outputs 0, 1 and 8 read inputs 0, 128 and 1, and output 128 reads
        /// input 8. Above 40 GHz the factor is 2, so the block shift per 128 outputs doubles.
        /// </summary>
        public static T[] ConvertFastPatternLockModeBuffer<T>(T[] mainData, double bitRate_Hz)
        {
            //mainData length：NumberOfSamples
            //T：long or double
            int convFactor = 1;
            if (bitRate_Hz > (double)40000000000)
            {
                convFactor = 2;
            }

            T[] convData = new T[mainData.Length];
            int[] addrOffset = new int[128];

            for (int i = 0; i < mainData.Length; i++)
            {
                int conversionPos = i * 16 % 128; //  ' $30ps/Sample, 8GHz/64 Sample スイープ(敷居値が変化するので)
                int conversionOfs = (int)((double)i / 128);

                //        ' **** FFEに対する補正を加味する 
                int revPos = (conversionPos + convFactor * conversionOfs) % 128;

                // addrOffset counts how many outputs have already read from each block, so
                // repeated visits to a block take successive elements.
                int realPos = (int)((double)revPos * mainData.Length / 128) + addrOffset[revPos];
                addrOffset[revPos]++;

                convData[i] = mainData[realPos];
            }

            return convData;
        }
    }

    /// <summary>
    /// Writes numbered, timestamped lines to files named base_NNNN.txt and moves to the next number
    /// once the current file reaches the configured size in KB.
    /// </summary>
    public class Log
    {
        //******************************
        // メンバ変数
        //******************************
        private AppMain myAppMain;                  // Form
        /// <summary>
        /// Replaced on every rollover; myTextWriter wraps the current instance.
        /// </summary>
        private StreamWriter myStreamWriter;
        private TextWriter myTextWriter;
        private string myLogFile;
        /// <summary>
        /// Suffix of the current file, formatted as four digits, such as 0000 and then 0001.
        /// </summary>
        private long myLogFileCount;
        /// <summary>
        /// Line counter that continues across file rollovers and is never reset.
        /// </summary>
        private long myLogCount;
        private object LogLock = new object();


        //******************************
        // コンストラクタ
        //******************************
        public Log(AppMain thisAppMain)
        {
            //アプリケーションクラスを保持
            myAppMain = thisAppMain;

            //個人データを保持
            myLogCount = 0;
            // The file is opened only if logging is enabled at construction time.
            myLogFileCount = 0;

            if (myAppMain.Param.LogOutputEnable == true)
            {
                // Falls back to the application startup folder when the configured directory does
                // not exist.
                if (Directory.Exists(myAppMain.Param.LogOutputPath))
                {
                    myLogFile = myAppMain.Param.LogOutputPath + @"\log_" + DateTime.Now.ToString("yyyyMMddhhmmss");
                }
                else
                {
                    myLogFile = Application.StartupPath + @"\log_" + DateTime.Now.ToString("yyyyMMddhhmmss");
                }

                // Opens in append mode, so an existing file of the same name is extended.
                // AutoFlush writes each line straight to disk, which the on-disk size check in
                // IsFileDivid depends on.
                myStreamWriter = new StreamWriter(myLogFile + "_" + myLogFileCount.ToString("0000") + ".txt", true);
                myStreamWriter.AutoFlush = true;
                // The synchronized wrapper and LogLock both serialize writes from several threads.
                myTextWriter = TextWriter.Synchronized(myStreamWriter);
            }
        }

        //******************************
        // メッセージ出力処理
        //******************************
        public void WriteMessage(string str)
        {
            // The enable flag is re-read on every call, outside the lock.
            if (myAppMain.Param.LogOutputEnable == false) { return; }

            lock (LogLock)
            {
                // The size is checked before writing, so a file can exceed the limit by one line.
                if (IsFileDivid() == true)
                {
                    DividFile();
                }

                // Produces, for example, "0012 03/14 09:05:07.123 | message"; past 9999 the
                // counter simply prints more digits.
                myTextWriter.WriteLine(myLogCount.ToString("0000 ") + DateTime.Now.ToString("MM/dd HH:mm:ss.fff") + " | " + str);
                myLogCount++;
            }
        }

        /// <summary>
        /// Measures the current file on disk against LogDivideSize×1024 bytes, so 100 means 102400.
        /// The size setting is re-read from the combo box on each call.
        /// </summary>
        public bool IsFileDivid()
        {
            bool ret = false;

            FileInfo fi = new FileInfo(myLogFile + "_" + myLogFileCount.ToString("0000") + ".txt");
            if (fi.Length >= myAppMain.Param.LogDivideSize * 1024)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Closes the current file, advances the suffix, and opens the next file with the same
        /// append and flush settings.
        /// </summary>
        public void DividFile()
        {
            if (myStreamWriter != null)
            {
                myStreamWriter.Close();
            }

            myLogFileCount++;

            myStreamWriter = new StreamWriter(myLogFile + "_" + myLogFileCount.ToString("0000") + ".txt", true);
            myStreamWriter.AutoFlush = true;
            myTextWriter = TextWriter.Synchronized(myStreamWriter);
        }
    }

    /// <summary>
    /// Parameterless callback type.
    /// </summary>
    public delegate void AppTimerEvent();
    /// <summary>
    /// Callback type taking one message string.
    /// </summary>
    public delegate void AppSyncSendMessageDelegate(string str);

    /// <summary>
    /// Gives access to settings. Most getters read form controls each time, so values reflect the
    /// current UI and parsing errors surface at the point of access. Option bytes and flags are
    /// plain stored properties, and the indexer returns a per-channel view.
    /// </summary>
    public class AppParameters
    {
        /// <summary>
        /// Per-channel view that picks channel A–D controls; D and any other value use the D
        /// control.
        /// </summary>
        public class AppChannelParameters
        {
            private readonly PixelSamplingConverter.PixelCh Channel;
            private readonly AppMain myAppMain;

            public AppChannelParameters(PixelSamplingConverter.PixelCh channel, AppMain appMain)
            {
                Channel = channel;
                myAppMain = appMain;
            }

            public decimal YScaleConversionRatio
            {
                get
                {
                    switch (Channel)
                    {
                        case PixelSamplingConverter.PixelCh.A:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleConvRatioChA);
                        case PixelSamplingConverter.PixelCh.B:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleConvRatioChB);
                        case PixelSamplingConverter.PixelCh.C:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleConvRatioChC);
                        case PixelSamplingConverter.PixelCh.D:
                        default:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleConvRatioChD);
                    }
                }
            }

            public decimal YScaleCenter
            {
                get
                {
                    switch (Channel)
                    {
                        case PixelSamplingConverter.PixelCh.A:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleCenterChA);
                        case PixelSamplingConverter.PixelCh.B:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleCenterChB);
                        case PixelSamplingConverter.PixelCh.C:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleCenterChC);
                        case PixelSamplingConverter.PixelCh.D:
                        default:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownYScaleCenterChD);
                    }
                }
            }

            public decimal XOffsetSkew
            {
                get
                {
                    switch (Channel)
                    {
                        case PixelSamplingConverter.PixelCh.A:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownXOffsetSkewChA);
                        case PixelSamplingConverter.PixelCh.B:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownXOffsetSkewChB);
                        case PixelSamplingConverter.PixelCh.C:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownXOffsetSkewChC);
                        case PixelSamplingConverter.PixelCh.D:
                        default:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownXOffsetSkewChD);
                    }
                }
            }
                        
            public decimal SupportInfoAttenuator
            {
                get
                {
                    switch (Channel)
                    {
                        case PixelSamplingConverter.PixelCh.A:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownAttenuatorCHA);
                        case PixelSamplingConverter.PixelCh.B:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownAttenuatorCHB);
                        case PixelSamplingConverter.PixelCh.C:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownAttenuatorCHC);
                        case PixelSamplingConverter.PixelCh.D:
                        default:
                            return myAppMain.GetControlValue(myAppMain.numericUpDownAttenuatorCHD);
                    }
                }
            }
        }

        private readonly AppChannelParameters[] myChannels;
        private readonly AppMain myAppMain;

        public AppParameters(AppMain appMain)
        {
            // Fills the array by each member's int value, which relies on PixelCh members being
            // 0..n-1.
            Array channels = Enum.GetValues(typeof(PixelSamplingConverter.PixelCh));
            myChannels = new AppChannelParameters[channels.Length];
            foreach (PixelSamplingConverter.PixelCh channel in channels)
            {
                myChannels[(int)channel] = new AppChannelParameters(channel, appMain);
            }

            myAppMain = appMain;
            // Send and receive logging start enabled.
            Logging_Send = true;
            Logging_Receive = true;
        }

        public AppChannelParameters this[PixelSamplingConverter.PixelCh channel]
        {
            get { return myChannels[(int)channel]; }
        }

        //******************************
        // パラメータ設定処理
        //******************************

        // 変更可
        public string ServerIPAddress { get; set; }
        public string ServerPortNo { get; set; }

        //20150605
        public bool Is53GCRU
        {
            get
            {
                return(OptionNo_CRU == 55 || OptionNo_CRU == 57);
            }
        }

        public bool Is60GScope
        {
            get
            {
                return((OptionNo_Scope == 80) || (OptionNo_Scope == 84) || (OptionNo_Scope == 85) || Is60GScopeBoard);
            }
        }

        public bool PrecisionTriggerEnabled
        {
            get
            {
                // Switches ConvertPixelToSampling from 16-bit port packing to storing whole
                // values.
                return(OptionNo_PrecisionTimeBase == 24);
            }
        }
        public byte OptionNo_Scope { get; set; }
        public byte OptionNo_CRU { get; set; }
        public byte OptionNo_PrecisionTimeBase { get; set; }
        public byte OptionNo_26GCRU_Ext { get; set; }
        public byte OptionNo_Special { get; set; }
        public byte OptionNo_SWDM4 { get; set; }

        public AppDefine.EquipmentType EquipmentType { get; set; }

        public bool OldStye { get; set; }

        public bool IsUsedPixel {get;set;}

        public AppDefine.BoardType BoardType { get; set; }

        public bool Is60GScopeBoard { get; set; }

        public bool LogOutputEnable { get; set; }

        /// <summary>
        /// Parsed with decimal.Parse in the current culture; non-numeric text throws
        /// FormatException. Log multiplies it by 1024.
        /// </summary>
        public decimal LogDivideSize
        {
            get { return decimal.Parse(myAppMain.GetControlText(myAppMain.comboBoxDivedeSize)); }
        }

        public string LogOutputPath
        {
            get { return myAppMain.GetControlText(myAppMain.textBoxLogFile); }
        }
        public bool Logging_Send { get; set; }
        public bool Logging_Receive { get; set; }

        //20150605 end

        public byte HardwareVersionA21
        {
            // Parsed as decimal text from 0 to 255; larger values throw OverflowException, unlike
            // the hex-parsed version bytes below.
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBoxHWVerH)); }
        }

        public byte HardwareVersionA22_1
        {
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBox7HWVerH)); }
        }

        public byte HardwareVersionA22_2
        {
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBox8HWVerH)); }
        }

        public byte HardwareVersionA23_1
        {
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBox5HWVerH)); }
        }

        public byte HardwareVersionA23_2
        {
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBox6HWVerH)); }
        }

        public byte HardwareVersionA24
        {
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBox4HWVerH)); }
        }

        public byte HardwareVersionA25
        {
            get { return byte.Parse(myAppMain.GetControlText(myAppMain.textBox3HWVerH)); }
        }

        public byte[] FirmwareVersion
        {
            get
            {
                byte[] fwVer = new byte[3];
                // Each field is hex text, so "1A" gives 26; the bytes are ordered F, H, L.
                fwVer[0] = byte.Parse(myAppMain.GetControlText(myAppMain.textBoxFWVerF), System.Globalization.NumberStyles.HexNumber);
                fwVer[1] = byte.Parse(myAppMain.GetControlText(myAppMain.textBoxFWVerH), System.Globalization.NumberStyles.HexNumber);
                fwVer[2] = byte.Parse(myAppMain.GetControlText(myAppMain.textBoxFWVerL), System.Globalization.NumberStyles.HexNumber);

                return fwVer;
            }
        }

        public byte[] FPGAVersion
        {
            get
            {
                byte[] fpgaVer = new byte[3];
                fpgaVer[0] = byte.Parse(myAppMain.GetControlText(myAppMain.textBoxFPGAVerF), System.Globalization.NumberStyles.HexNumber);
                fpgaVer[1] = byte.Parse(myAppMain.GetControlText(myAppMain.textBoxFPGAVerH), System.Globalization.NumberStyles.HexNumber);
                fpgaVer[2] = byte.Parse(myAppMain.GetControlText(myAppMain.textBoxFPGAVerL), System.Globalization.NumberStyles.HexNumber);

                return fpgaVer;
            }
        }

        public byte[] FPGADDSVersion
        {
            get
            {
                byte[] fpgaVer = new byte[3];
                fpgaVer[0] = byte.Parse(myAppMain.GetControlText(myAppMain.textBox2FPGAVerF), System.Globalization.NumberStyles.HexNumber);
                fpgaVer[1] = byte.Parse(myAppMain.GetControlText(myAppMain.textBox2FPGAVerH), System.Globalization.NumberStyles.HexNumber);
                fpgaVer[2] = byte.Parse(myAppMain.GetControlText(myAppMain.textBox2FPGAVerL), System.Globalization.NumberStyles.HexNumber);

                return fpgaVer;
            }
        }

        public byte CRUStatusFlag
        {
            get
            {
                byte ctrFlg = 0;
                // Bit 0 is set from the status box and bit 1 from the rate box, so both checked
                // gives 0x03.
                if(myAppMain.GetControlCheck(myAppMain.checkBoxCRUStatus) == true){
                    ctrFlg |= 0x01;
                }
                if (myAppMain.GetControlCheck(myAppMain.checkBoxCRURate) == true)
                {
                    ctrFlg |= 0x02;
                }

                return ctrFlg;
            }
        }

        public byte CRURecoveryLockedFlag
        {
            get
            {
                // Inverted mapping: checked gives 0x00 and unchecked gives 0x01.
                if (myAppMain.GetControlCheck(myAppMain.checkBoxCRURecoveryLocked) == true)
                {
                    return 0x00;
                }
                else
                {
                    return 0x01;
                }
            }
        }

        public decimal CRUClockRate
        {
            // Convert.ToDecimal on the box text throws FormatException for non-numeric input.
            get { return Convert.ToDecimal(myAppMain.GetControlText(myAppMain.textCRUClockRate)); }
        }

        public decimal InputFreqency
        {
            get { return Convert.ToDecimal(myAppMain.GetControlText(myAppMain.txtInputFreqency)); }
        }

        public decimal FrequencyMultiplier
        {
            get { return Convert.ToDecimal(myAppMain.GetControlText(myAppMain.txtFrequencyMultiplier)); }
        }

        public decimal CurrentTemperature
        {
            get { return (myAppMain.GetControlValue(myAppMain.numericUpDownCurrTempr)); }
        }

        public decimal CalibrationTemperature
        {
            get { return (myAppMain.GetControlValue(myAppMain.numericUpDownCalTempr)); }
        }

        public string PixelFilePath
        {
            // File paths are read from their text boxes on every access, not cached.
            get { return (myAppMain.GetControlText(myAppMain.textBoxPixelFile)); }
        }

        public string SupportInfoFilePathCHA
        {
            get { return (myAppMain.GetControlText(myAppMain.textBoxSupportInfoFileCHA)); }
        }

        public string SupportInfoFilePathCHB
        {
            get { return (myAppMain.GetControlText(myAppMain.textBoxSupportInfoFileCHB)); }
        }

        public string SupportInfoFilePathCHC
        {
            get { return (myAppMain.GetControlText(myAppMain.textBoxSupportInfoFileCHC)); }
        }

        public string SupportInfoFilePathCHD
        {
            get { return (myAppMain.GetControlText(myAppMain.textBoxSupportInfoFileCHD)); }
        }
    }
}
