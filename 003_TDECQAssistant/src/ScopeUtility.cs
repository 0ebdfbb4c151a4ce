/*
 * Models one or two connected scopes for TDECQ measurements. UnitOptions parses each unit's
 * comma-separated option string into a channel count and feature flags. ScopeUnit holds the
 * channel a unit measures and keeps per-channel result histories. ScopeUnitList maps combined
 * channel names such as "B", "1A", "2C" and "ALL" to UnitCh values and back. ClearResults resets
 * each unit from the shared Settings, and InitializeResults then allocates the lists that the
 * name-based accessors read by channel index. InstrumentSession sends newline-terminated text
 * commands over TCP, logs each exchange, and reads line or definite-length binary replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TDECQ_Assistant
{
    //Options Classes
    class ScopeUnitList : List<ScopeUnit>
    {
        /// <summary>
        /// Resets units from the shared settings and enables a unit only when the selected
        /// MeasureCh belongs to it: A..D select the first unit, A2..D2 the second, and ALL both. An
        /// empty list throws ArgumentOutOfRangeException because this[0] is read unconditionally.
        /// </summary>
        public void ClearResults(Settings CurrentSettings)
        {
            bool MeasUnit1Enabled;
            switch (CurrentSettings.MeasureCh)
            {
                case UnitCh.A:
                case UnitCh.B:
                case UnitCh.C:
                case UnitCh.D:
                case UnitCh.ALL:
                    {
                        MeasUnit1Enabled = true;
                        break;
                    }
                default:
                    {
                        MeasUnit1Enabled = false;
                        break;
                    }
            }
            this[0].Reset(MeasUnit1Enabled, CurrentSettings);

            // The second unit is reset only when exactly two units exist. With one unit, a
            // selection such as B2 resets the first unit with measurement disabled.
            if(this.Count == 2)
            {
                bool MeasUnit2Enabled;
                switch (CurrentSettings.MeasureCh)
                {
                    case UnitCh.ALL:
                    case UnitCh.A2:
                    case UnitCh.B2:
                    case UnitCh.C2:
                    case UnitCh.D2:
                        {
                            MeasUnit2Enabled = true;
                            break;
                        }
                    default:
                        {
                            MeasUnit2Enabled = false;
                            break;
                        }
                }
                this[1].Reset(MeasUnit2Enabled, CurrentSettings);
            }
        }

        /// <summary>
        /// Concatenates the measured channels of all units in list order, so with two units the
        /// first unit's channels come first. An empty list yields an empty result rather than an
        /// exception.
        /// </summary>
        public List<UnitChannel> AllMeasUnitChannels()
        {
            List<UnitChannel> result = new List<UnitChannel>();

            foreach (ScopeUnit unit in this)
            {
                result = result.Concat(unit.MeasUnitChannels().ToList()).ToList();
            }
            return result;
        }

        /// <summary>
        /// Uses the same ordering as AllMeasUnitChannels but returns only the full names, meaning
        /// unit name followed by channel letter. Unlike that method, it throws when no unit is
        /// present.
        /// </summary>
        public string[] AllMeasUnitChNames()
        {
            if (this.Count == 0) throw new Exception("No ScopeUnit");

            List<string> unitChNameList = new List<string>();
            foreach (ScopeUnit unit in this)
            {
                unitChNameList = unitChNameList.Concat(unit.MeasUnitChannels().Select(unitChannel => unitChannel.Name)).ToList();
            }
            string[] unitChNames = unitChNameList.ToArray();

            return unitChNames;
        }

        /// <summary>
        /// Maps each recognized name to its UnitCh value, boxed as Object. The bare letter and the
        /// "1"-prefixed form both map to the first unit's channel, so "A" and "1A" give UnitCh.A.
        /// Unlisted names, including "ALL", are skipped, and a repeated name makes Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        public Dictionary<string, Object> MakeUnitChDictionary_ByUnitChNames(string[] UnitChNames)
        {
            //Make UnitChannel Dictionary
            Dictionary<string, Object> UnitChDictionary = new Dictionary<string, Object>();

            foreach (string UnitChName in UnitChNames)
            {
                switch (UnitChName)
                {
                    case "A":
                    case "1A":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.A);
                            break;
                        }
                    case "B":
                    case "1B":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.B);
                            break;
                        }
                    case "C":
                    case "1C":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.C);
                            break;
                        }
                    case "D":
                    case "1D":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.D);
                            break;
                        }
                    case "2A":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.A2);
                            break;
                        }
                    case "2B":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.B2);
                            break;
                        }
                    case "2C":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.C2);
                            break;
                        }
                    case "2D":
                        {
                            UnitChDictionary.Add(UnitChName, UnitCh.D2);
                            break;
                        }
                }
            }
            return UnitChDictionary;
        }
        /// <summary>
        /// Builds the selectable channels of the connected units, keyed by display name. With one
        /// unit the keys have no prefix. With two units the first unit's keys gain "1" and the
        /// second's use "2". Example: a 4-channel first unit and a 1-channel second unit give 1A,
        /// 1B, 1C, 1D and 2B, plus ALL when addAll is set.
        /// </summary>
        public Dictionary<string, Object> MakeUnitChDictionary_ByConnectedUnit(bool addAll)
        {
            //Make UnitChannel Dictionary
            Dictionary<string, Object> UnitChDictionary = new Dictionary<string, Object>();

            if (this.Count == 0) throw new Exception("No ScopeUnit");

            // CHName_Unit2 holds the prefix used for the first unit's keys: empty for a single
            // unit and "1" otherwise. ChNum_Unit2 stays 0 without a second unit, so the second
            // switch adds nothing.
            string CHName_Unit2;
            int ChNum_Unit1, ChNum_Unit2;

            //Unit1
            if (this.Count == 1)
            {
                CHName_Unit2 = "";
                ChNum_Unit1 = this[0].NumOfOptCh;
                ChNum_Unit2 = 0;
            }
            else
            {
                CHName_Unit2 = "1";
                ChNum_Unit1 = this[0].NumOfOptCh;
                ChNum_Unit2 = this[1].NumOfOptCh;
            }

            // Only channel counts of 1, 2 and 4 add entries, and any other count contributes no
            // keys. A single-channel unit exposes only channel B.
            switch (ChNum_Unit1)
            {
                case 1:
                    {
                        UnitChDictionary.Add(CHName_Unit2 + "B", UnitCh.B);
                        break;
                    }
                case 2:
                    {
                        UnitChDictionary.Add(CHName_Unit2 + "A", UnitCh.A);
                        UnitChDictionary.Add(CHName_Unit2 + "B", UnitCh.B);
                        break;
                    }
                case 4:
                    {
                        UnitChDictionary.Add(CHName_Unit2 + "A", UnitCh.A);
                        UnitChDictionary.Add(CHName_Unit2 + "B", UnitCh.B);
                        UnitChDictionary.Add(CHName_Unit2 + "C", UnitCh.C);
                        UnitChDictionary.Add(CHName_Unit2 + "D", UnitCh.D);
                        break;
                    }
            }

            //Unit2
            switch (ChNum_Unit2)
            {
                case 1:
                    {
                        UnitChDictionary.Add("2B", UnitCh.B2);
                        break;
                    }
                case 2:
                    {
                        UnitChDictionary.Add("2A", UnitCh.A2);
                        UnitChDictionary.Add("2B", UnitCh.B2);
                        break;
                    }
                case 4:
                    {
                        UnitChDictionary.Add("2A", UnitCh.A2);
                        UnitChDictionary.Add("2B", UnitCh.B2);
                        UnitChDictionary.Add("2C", UnitCh.C2);
                        UnitChDictionary.Add("2D", UnitCh.D2);
                        break;
                    }
            }


            //Add "ALL"
            if (addAll)
            {
                // ALL is added only when some unit has 2 or 4 channels. Two single-channel units
                // give 1B and 2B but no ALL.
                bool exist4ch = false;

                switch (ChNum_Unit1)
                {
                    case 2:
                    case 4:
                        {
                            exist4ch = true;
                            break;
                        }
                }
                switch (ChNum_Unit2)
                {
                    case 2:
                    case 4:
                        {
                            exist4ch = true;
                            break;
                        }
                }
                if (exist4ch)
                {
                    UnitChDictionary.Add("ALL", UnitCh.ALL);
                }
            }
            return UnitChDictionary;
        }

        /// <summary>
        /// Turns a UnitCh into a UnitChannel whose name follows the same prefix rule as
        /// MakeUnitChDictionary_ByConnectedUnit. With one unit the prefix is empty, so both
        /// UnitCh.B and UnitCh.B2 become "B". With two units UnitCh.B becomes "1B" and UnitCh.B2
        /// becomes "2B". UnitCh.ALL throws from whichever switch reaches it first.
        /// </summary>
        public UnitChannel UnitChTOUnitChannel(UnitCh unitCh)
        {
            if (this.Count == 0) throw new Exception("No unit");

            string UnitChName_Unit;
            if (this.Count == 1)
            {
                UnitChName_Unit = "";
            }
            else
            {
                switch (unitCh)
                {
                    case UnitCh.A:
                    case UnitCh.B:
                    case UnitCh.C:
                    case UnitCh.D:
                        {
                            UnitChName_Unit = "1";
                            break;
                        }
                    case UnitCh.A2:
                    case UnitCh.B2:
                    case UnitCh.C2:
                    case UnitCh.D2:
                        {
                            UnitChName_Unit = "2";
                            break;
                        }
                    default:
                        {
                            throw new Exception("Could not specify ALL");
                        }
                }
            }

            string UnitChName_Ch;
            // The letter is chosen independently of the unit, so A and A2 both give "A".
            switch (unitCh)
            {
                case UnitCh.A:
                case UnitCh.A2:
                    {
                        UnitChName_Ch = "A";
                        break;
                    }
                case UnitCh.B:
                case UnitCh.B2:
                    {
                        UnitChName_Ch = "B";
                        break;
                    }
                case UnitCh.C:
                case UnitCh.C2:
                    {
                        UnitChName_Ch = "C";
                        break;
                    }
                case UnitCh.D:
                case UnitCh.D2:
                    {
                        UnitChName_Ch = "D";
                        break;
                    }
                default:
                    {
                        throw new Exception("Could not specify ALL");
                    }
            }
            // The UnitChannel constructor splits this name again: "2B" gives UIndex 1 and ChName
            // "B".
            return new UnitChannel(UnitChName_Unit + UnitChName_Ch);
        }
    }

    class UnitOptions
    {
        /// <summary>
        /// OptionString keeps the raw input. The booleans and NumOfOptCh are derived from it only
        /// in the constructor, so changing OptionString later does not update them.
        /// </summary>
        public string OptionString;
        public bool Scope, DiffElecCh, OptCh;
        public bool Opt061, Opt054, Opt055, Opt024, Opt08x, SmfInput, MmfInput;
        public bool PAM4;
        public int NumOfOptCh;

        /// <summary>
        /// Splits opt_str on commas and matches each token exactly, case-sensitively and without
        /// trimming, so in "OPT040, OPT054" the token " OPT054" is not recognized. Unknown tokens
        /// are ignored. Channel options overwrite NumOfOptCh, so the last one listed wins. Example:
        /// "OPT040,OPT054,OPT055,OPT061,OPT095" sets Scope, OptCh, SmfInput, Opt054, Opt055, Opt061
        /// and PAM4, with NumOfOptCh 4.
        /// </summary>
        public UnitOptions(string opt_str)
        {
            OptionString = opt_str;
            Scope = false;
            DiffElecCh = false;
            OptCh = false;
            Opt061 = false;
            Opt054 = false;
            Opt055 = false;
            Opt024 = false;
            Opt08x = false;
            SmfInput = false;
            MmfInput = false;
            PAM4 = false;
            NumOfOptCh = 0;

            string[] opt_arr = opt_str.Split(',');
            foreach (string opt in opt_arr)
            {
                switch (opt)
                {
                    //////// OPT scope ////////
                    //1ch option
                    case "OPT023":
                    case "OPT033":
                    case "OPT043":
                    case "OPT025":
                    case "OPT035":
                    case "OPT045":
                    case "OPT026":
                    case "OPT036":
                    case "OPT046":
                    case "OPT085p": //80Sx
                    case "OPT085": //80Ex
                        {
                            Scope = true;
                            OptCh = true;
                            NumOfOptCh = 1;
                            break;
                        }
                    //2ch option
                    case "OPT022":
                    case "OPT032":
                    case "OPT042":
                    case "OPT084": //85E
                        {
                            Scope = true;
                            OptCh = true;
                            NumOfOptCh = 2;
                            break;
                        }
                    //4ch option
                    case "OPT030":
                    case "OPT040":
                    case "OPT039":
                    case "OPT049":
                    case "OPT080":  //85S
                        {
                            Scope = true;
                            OptCh = true;
                            NumOfOptCh = 4;
                            break;
                        }
                    // pin photodiode
                    case "OPT021":
                        {
                            // OPT021 sets a 2-channel count and DiffElecCh but not OptCh. When it
                            // is the only channel option, the fiber-type classification below
                            // never runs.
                            Scope = true;
                            DiffElecCh = true;
                            NumOfOptCh = 2;
                            break;
                        }
                    ////// kind of Option ////////
                    //for TDECQ
                    case "OPT061":
                        {
                            Opt061 = true;
                            break;
                        }
                    case "OPT054":
                        {
                            Opt054 = true;
                            break;
                        }
                    case "OPT055":
                        {
                            Opt055 = true;
                            break;
                        }
                    //for TFall
                    case "OPT024":
                        {
                            Opt024 = true;
                            break;
                        }
                }
                //SMF/MMF
                if (OptCh)
                {
                    // The fiber-type check runs only while OptCh is true. The channel switch above
                    // has already handled this token, so a channel option classifies itself. Some
                    // options set both SmfInput and MmfInput.
                    switch (opt)
                    {
                        //SMF
                        case "OPT025":
                        case "OPT035":
                        case "OPT045":
                        case "OPT030":
                        case "OPT040":
                        case "OPT085p":
                        case "OPT080":
                        case "OPT084":
                        case "OPT085":
                            {
                                SmfInput = true;
                                break;
                            }
                        //SMF/MMF
                        case "OPT023":
                        case "OPT033":
                        case "OPT043":
                        case "OPT022":
                        case "OPT032":
                        case "OPT042":
                            {
                                SmfInput = true;
                                MmfInput = true;
                                break;
                            }
                        // MMF
                        case "OPT026":
                        case "OPT036":
                        case "OPT046":
                        case "OPT039":
                        case "OPT049":
                            {
                                MmfInput = true;
                                break;
                            }
                    }
                }

                //OPT08x is 80x and 85x
                switch (opt)
                {
                    // Opt08x is set from these four tokens whether or not OptCh is set.
                    case "OPT085p": //80Sx
                    case "OPT080":  //85S
                    case "OPT084":  //85E
                    case "OPT085":  //85E
                        {
                            Opt08x = true;
                            break;
                        }
                }

                //OPT95, 63
                switch (opt)
                {
                    // Either token sets PAM4, whatever channel options are present.
                    case "OPT095":
                    case "OPT063":
                        {
                            PAM4 = true;
                            break;
                        }
                }
            }
        }
    }

    class ScopeUnit
    {
        public string IPAddress { get; set; }

        public UnitOptions Options { get; set; }
        /// <summary>
        /// Copied from Options.NumOfOptCh in the constructor. AllChNames reads it to choose the
        /// channel letters.
        /// </summary>
        public int NumOfOptCh { get; set; }

        public bool MeasureEnabled { get; set; }

        public Settings MeasSettings { get; set; }

        /// <summary>
        /// UnitName is prefixed to each measured letter to form the names that
        /// MeasChIndexFor(string) searches. The caller must assign it before any name-based
        /// accessor is used.
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// After Reset this never holds A2..D2, because Reset folds those values onto A..D.
        /// </summary>
        public UnitCh MeasureCh { get; set; }

        public double SetupTime { get; set; } = 0;
        public double CalibrationTime { get; set; } = 0;
        public double RelockTime { get; set; } = 0;
        public double AutoScaleTime { get; set; } = 0;
        public double TapCalculationTime { get; set; } = 0;
        public double SamplingTime { get; set; } = 0;
        public double FetchResultTime { get; set; } = 0;
        public double ScreenshotTime { get; set; } = 0;

        /// <summary>
        /// Clears the per-measurement stage timings. SetupTime and CalibrationTime keep their
        /// values.
        /// </summary>
        public void ResetTime()
        {
            RelockTime = 0;
            AutoScaleTime = 0;
            TapCalculationTime = 0;
            SamplingTime = 0;
            FetchResultTime = 0;
            ScreenshotTime = 0;
        }

        /// <summary>
        /// Set to false by Reset and to true by InitializeResults. Between the two, Results is
        /// null, which ExistResults reports as false.
        /// </summary>
        public bool IsResultsInitialized { get; set; } = false;

        public int TapsCount
        {
            get { return Taps.Length; }
        }

        /// <summary>
        /// Results[param] holds one double[] per recorded entry, and each array is indexed by
        /// measured-channel position. Taps[tapNum] holds the same kind of per-channel arrays for
        /// each tap number.
        /// </summary>
        public Dictionary<MeasParam, List<double[]>> Results { get; set; }
        public List<double[]>[] Taps { get; set; }

        /// <summary>
        /// The channel index comes from MeasChIndexFor(string), so the name must include UnitName.
        /// The result is the channel's values across all recorded entries, in list order.
        /// </summary>
        public double[] TapsOf(int tapNum, string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return Taps[tapNum].Select(result => result[ci]).ToArray();
        }
        public double[] ResultsOf(MeasParam measParam, string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return Results[measParam].Select(result => result[ci]).ToArray();
        }
        /// <summary>
        /// Returns the last list entry for the channel. Enumerable.Last throws
        /// InvalidOperationException when nothing has been recorded yet.
        /// </summary>
        public double CurrentTapOf(int tapNum, string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return Taps[tapNum].Select(result => result[ci]).Last();
        }
        public double CurrentResultOf(MeasParam measParam, string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return Results[measParam].Select(result => result[ci]).Last();
        }

        /// <summary>
        /// Each of these arrays has one slot per measured channel.
        /// ClearCurrentTapCalcResultAndScreenshotPath sizes them, and the name-based accessors
        /// below read them.
        /// </summary>
        public bool[] TapCalcFailed { get; set; }
        public string[] CurrentScreenshotPath_NonEqs { get; set; }
        public string[] CurrentScreenshotPath_Eqs { get; set; }

        public bool TapCalcFailedReuslt(string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return TapCalcFailed[ci];
        }
        public string CurrentScreenshotPath_NonEq(string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return CurrentScreenshotPath_NonEqs[ci];
        }
        public string CurrentScreenshotPath_Eq(string UnitChName)
        {
            int ci = MeasChIndexFor(UnitChName);
            return CurrentScreenshotPath_Eqs[ci];
        }

        public bool ExistResults
        {
            get
            {
                if (this.Results == null) return false;
                else return true;
            }
        }

        /// <summary>
        /// Parses the options immediately. MeasureCh, MeasSettings and the result fields stay unset
        /// until Reset.
        /// </summary>
        public ScopeUnit(string IPAddress, string opt_str)
        {
            this.IPAddress = IPAddress;
            Options = new UnitOptions(opt_str);
            NumOfOptCh = Options.NumOfOptCh;
            MeasureEnabled = false;
        }

        /// <summary>
        /// Reallocates the per-channel arrays to the current measured-channel count: four slots
        /// when MeasureCh is ALL on a 4-channel unit, one slot for a single letter. MeasureCh must
        /// already be set. AllChNames throws for channel counts other than 1, 2 or 4.
        /// </summary>
        public void ClearCurrentTapCalcResultAndScreenshotPath()
        {
            int chCount = MeasChNames().Length;
            TapCalcFailed = new bool[chCount];
            CurrentScreenshotPath_NonEqs = new string[chCount];
            CurrentScreenshotPath_Eqs = new string[chCount];
        }

        /// <summary>
        /// Applies new settings and discards previous results. MeasureCh is assigned before
        /// ClearCurrentTapCalcResultAndScreenshotPath runs, because that method sizes its arrays
        /// from MeasChNames.
        /// </summary>
        public void Reset(bool measEnabled, Settings settings)
        {
            MeasureEnabled = measEnabled;
            MeasSettings = settings;

            // MeasChNames understands only A..D and ALL, so second-unit values are folded onto the
            // local letter, for example B2 becomes B. Other values pass through unchanged, so a
            // disabled unit may hold the other unit's letter.
            switch (settings.MeasureCh)
            {
                case UnitCh.A2:
                    {
                        MeasureCh = UnitCh.A;
                        break;
                    }
                case UnitCh.B2:
                    {
                        MeasureCh = UnitCh.B;
                        break;
                    }
                case UnitCh.C2:
                    {
                        MeasureCh = UnitCh.C;
                        break;
                    }
                case UnitCh.D2:
                    {
                        MeasureCh = UnitCh.D;
                        break;
                    }
                default:
                    {
                        MeasureCh = settings.MeasureCh;
                        break;
                    }
            }

            this.IsResultsInitialized = false;
            this.Results = null;
            this.Taps = null;
            ClearCurrentTapCalcResultAndScreenshotPath();
        }

        /// <summary>
        /// Creates empty histories for each requested parameter. MeasParam.Taps never becomes a
        /// Results key; it creates tapsCount separate lists in Taps instead. If Taps is not
        /// requested, Taps keeps its prior value, which is null after Reset. A parameter listed
        /// twice makes Dictionary.Add throw.
        /// </summary>
        public void InitializeResults(List<MeasParam> measParams, int tapsCount)
        {
            this.Results = new Dictionary<MeasParam, List<double[]>>();

            foreach (MeasParam measParam in measParams)
            {
                if (measParam == MeasParam.Taps)
                {
                    Taps = new List<double[]>[tapsCount];
                    for (int i = 0; i < tapsCount; i++)
                    {
                        Taps[i] = new List<double[]>();
                    }
                    continue;
                }

                this.Results.Add(measParam, new List<double[]>());
            }

            this.IsResultsInitialized = true;
        }

        /// <summary>
        /// Lists the channel letters the unit has, chosen by channel count. A single-channel unit's
        /// only channel is B, matching the ScopeUnitList dictionaries. Any other count throws with
        /// the count as the message.
        /// </summary>
        public string[] AllChNames()
        {
            switch (NumOfOptCh)
            {
                case 1:
                    return new string[] { "B" };
                case 2:
                    return new string[] { "A", "B" };
                case 4:
                    return new string[] { "A", "B", "C", "D" };
            }

            throw new Exception(NumOfOptCh.ToString());
        }

        /// <summary>
        /// Gives one letter for A..D, or every channel for ALL. Any other MeasureCh value, such as
        /// A2 on a unit Reset has not yet set, throws.
        /// </summary>
        private string[] MeasChNames()
        {
            switch (MeasureCh)
            {
                case UnitCh.A:
                    return new string[] { "A" };
                case UnitCh.B:
                    return new string[] { "B" };
                case UnitCh.C:
                    return new string[] { "C" };
                case UnitCh.D:
                    return new string[] { "D" };
                case UnitCh.ALL:
                    return AllChNames();
            }
            throw new Exception(MeasureCh.ToString());
        }
        private string[] MeasUnitChNames()
        {
            return MeasChNames().Select(ch => UnitName + ch).ToArray();
        }
        /// <summary>
        /// Returns the position of the full name among the measured names, or -1 when it is absent.
        /// Example: if UnitName is "2" and MeasureCh is ALL on a 4-channel unit, the names are
        /// 2A..2D and "2C" yields 2.
        /// </summary>
        private int MeasChIndexFor(string UnitChName)
        {
            return Array.IndexOf(MeasUnitChNames(), UnitChName);
        }

        public UnitChannel[] MeasUnitChannels()
        {
            return MeasUnitChNames().Select(ch => new UnitChannel(ch)).ToArray();
        }

        /// <summary>
        /// Unlike the string overload, this compares only the channel letter, so UnitName does not
        /// matter and "1C" and "2C" both find C.
        /// </summary>
        public int MeasChIndexFor(UnitChannel unitChannel)
        {
            return Array.IndexOf(this.MeasChNames(), unitChannel.ChName);
        }
    }


    //Other Classes
    class InstrumentSession : IDisposable
    {
        //Componets
        private readonly System.Net.Sockets.TcpClient client;
        /// <summary>
        /// Writes go straight to this stream. The reader layers buffered ASCII line reading on the
        /// same stream for text replies.
        /// </summary>
        private readonly System.Net.Sockets.NetworkStream stream;
        private readonly System.IO.StreamReader reader;

        //Variables
        private bool disposed = false;
        private string address;
        /// <summary>
        /// Holds commands queued by Write with flush set to false, each followed by a semicolon,
        /// until a flushing Write sends them.
        /// </summary>
        private string writeBuffer = string.Empty;
        /// <summary>
        /// Accumulates instrument error strings found by CheckError, each preceded by a semicolon,
        /// until ClearErrorMessage empties it.
        /// </summary>
        public string ErrorMessage = string.Empty;

        public void ClearErrorMessage()
        {
             ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Connects during construction, and TcpClient throws SocketException if the connection
        /// fails. The timeout applies only to reads, so a reply that takes longer than timeout_ms
        /// makes the read throw IOException.
        /// </summary>
        public InstrumentSession(string address = "127.0.0.1", int port_num = 5001, int timeout_ms = 10000)
        {
            client = new System.Net.Sockets.TcpClient(address, port_num);
            client.ReceiveTimeout = timeout_ms;

            stream = client.GetStream();
            reader = new System.IO.StreamReader(stream, System.Text.Encoding.ASCII);
            this.address = address;
        }

        public int TimeoutMsec
        {
            get
            {
                return client.ReceiveTimeout;
            }
            set
            {
                client.ReceiveTimeout = value;
            }
        }

        /// <summary>
        /// Echoes the message to the console and appends a timestamped, tab-separated line to a
        /// per-address file in the Log folder of the working directory. StreamWriter throws
        /// DirectoryNotFoundException if that folder does not exist.
        /// </summary>
        public void AddLog(string message)
        {
            Console.WriteLine(message);
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(".\\Log\\log" + address + ".txt", true))
            {
                sw.WriteLine(string.Format("{0}\t{1}", DateTime.Now.ToString("yyyy-MM-dd\tHH:mm:ss.fff"), message));
            }
        }

        /// <summary>
        /// With flush set to false the command is only queued. A flushing call adds its own command
        /// and a newline, sends everything at once and then drains the error queue. Example:
        /// Write("X", false) followed by Write("Y") sends "X;Y\n". An empty command is not logged,
        /// so Write() just sends whatever is queued.
        /// </summary>
        public void Write(string command = "", bool flush = true)
        {
            if (command != "") AddLog(command);

            if (!flush)
            {
                writeBuffer += command + ";";
            }
            else
            {
                writeBuffer += command + "\n";
                byte[] data = System.Text.Encoding.ASCII.GetBytes(writeBuffer);
                stream.Write(data, 0, data.Length);

                writeBuffer = String.Empty;
                CheckError();
            }
        }
        /// <summary>
        /// Sends one command and blocks until one text line comes back as the reply. It bypasses
        /// writeBuffer and does not call CheckError.
        /// </summary>
        public string Query(string command)
        {
            AddLog(command);

            byte[] data = System.Text.Encoding.ASCII.GetBytes(command + "\n");
            stream.Write(data, 0, data.Length);

            string ret = reader.ReadLine();

            AddLog("=> " + ret + Environment.NewLine);

            return ret;
        }
        /// <summary>
        /// Reads the SCPI error queue one entry at a time until the instrument returns the standard
        /// no-error reply. Each other entry is appended to ErrorMessage.
        /// </summary>
        public void CheckError()
        {
            //Check Error
            bool errorFound = false;
            string err_comment;
            while ((err_comment = this.Query(":SYSTem:ERRor?")) != "0,\"No error\"")
            {
                errorFound = true;
                ErrorMessage += ";" + err_comment;
            }
            if (errorFound)
            {
                AddLog(@"SCPI COMMAND ERROR" + Environment.NewLine);
            }
        }

        /// <summary>
        /// Sleeps before each query, so the first check comes after interval_ms, and the status
        /// comparison ignores case. The timeout is checked only after a non-matching reply. With
        /// the defaults, false comes after roughly 30 queries, and the total wait can exceed
        /// timeout_ms by up to one interval plus the query time.
        /// </summary>
        public bool WaitStatus(string command, string waitStatus, int interval_ms = 1000, int timeout_ms = 30000)
        {
            //指定コマンドをinterval_ms間隔で送信し、
            //指定ステータスになればtrue
            //タイムアウト時はfalse

            string ret;
            System.Diagnostics.Stopwatch swatch = new System.Diagnostics.Stopwatch();
            swatch.Start();
            var start_time = swatch.ElapsedMilliseconds;

            while (true)
            {
                System.Threading.Thread.Sleep(interval_ms);
                ret = Query(command);
                if (String.Equals(ret, waitStatus, StringComparison.OrdinalIgnoreCase)) return true;
                if (swatch.ElapsedMilliseconds - start_time > timeout_ms) return false;
            }
        }

        /// <summary>
        /// Reads an IEEE 488.2 definite-length block: '#', one digit n, then n ASCII digits giving
        /// the byte count, then the data. Example: "#3" followed by "120" means 120 data bytes
        /// follow.
        /// </summary>
        public byte[] BinaryQuery(string command)
        {
            AddLog(command);

            byte[] data = System.Text.Encoding.ASCII.GetBytes(command + "\n");
            stream.Write(data, 0, data.Length);

            //Read header
            //Respond Header format is "#means_Num_of_data_length_of_data_num_data(Binary Image Data.)\n"
            byte[] recv_header = new byte[2];
            stream.Read(recv_header, 0, 2);
            Int32 means_Num_of_data_length_of_data_num_data = Convert.ToInt32(System.Text.Encoding.ASCII.GetString(recv_header, 1, 1));
            byte[] recv_num = new byte[means_Num_of_data_length_of_data_num_data];
            stream.Read(recv_num, 0, means_Num_of_data_length_of_data_num_data);

            Int32 length_of_data_num_data = 0;
            // Builds the byte count from the digits, most significant first: "1", "2", "0" gives
            // 1, then 12, then 120.
            for (int i = 0; i < means_Num_of_data_length_of_data_num_data; i++)
            {
                if (length_of_data_num_data != 0) length_of_data_num_data *= 10;
                length_of_data_num_data += Convert.ToInt32(System.Text.Encoding.ASCII.GetString(recv_num, i, 1));
            }

            //Read Binary Data
            byte[] binary_data = new byte[length_of_data_num_data];
            int dataLeft = length_of_data_num_data;
            int offsetData = 0;

            // Stream.Read may return fewer bytes than requested, so reading repeats until the full
            // count has arrived.
            do
            {
                int readSize = stream.Read(binary_data, offsetData, dataLeft);
                offsetData += readSize;
                dataLeft -= readSize;
            }
            while (dataLeft > 0);

            AddLog($"=> (read {offsetData:d} bytes of binary data)" + Environment.NewLine);
            // Reads the rest of the line after the block, including its terminator.
            String Last1Byte = reader.ReadLine();
            return binary_data;
        }
        /// <summary>
        /// Closes the reader, the stream and the client. The disposed flag turns later calls into
        /// no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                }
                if (this.reader != null) this.reader.Close();
                if (this.stream != null) this.stream.Close();
                if (this.client != null) this.client.Close();
                disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~InstrumentSession()
        {
            this.Dispose(false);
        }

    }

    class UnitChannel
    {
        public string Name;
        public string ChName;
        public int UIndex;

        /// <summary>
        /// A one-character name is a bare letter on the first unit, giving UIndex 0. Otherwise the
        /// first character is a 1-based unit digit and the second is the letter, so "2C" gives
        /// UIndex 1 and ChName "C". A non-digit first character makes int.Parse throw
        /// FormatException, so "ALL" cannot be parsed.
        /// </summary>
        public UnitChannel(string UnitChName)
        {
            this.Name = UnitChName;
            if (UnitChName.Length == 1)
            {
                this.UIndex = 0;
                this.ChName = UnitChName;
            }
            else
            {
                this.UIndex = int.Parse(UnitChName[0].ToString()) - 1;
                this.ChName = UnitChName[1].ToString();
            }
        }
    }

    /// <summary>
    /// Initial values for the unit configuration and the settings tabs. Both units default to the
    /// same option string, which UnitOptions parses as a 4-channel unit, and the second unit starts
    /// disabled.
    /// </summary>
    static class DefaultSettings
    {
        //Unit
        public static readonly string IPAddress_FirstUnit = "127.0.0.1";
        public static readonly string IPAddress_SecondUnit = "192.168.100.101";
        public static readonly bool SecondUnitEnabled = false;
        public static readonly int NumOfOptCh = 4;
        public static readonly UnitCh MeasureCh = UnitCh.B;

        //Settings of InitSettingsTab
        public static readonly DUT DUT = DUT.TypeUserDefined;
        public static readonly Wavelength Wavelength = Wavelength.Nm1310;
        public static readonly BaudRate BaudRate = BaudRate.Baud26G;
        public static readonly CRUOption CRUOption = CRUOption.NotUse;
        public static readonly DivideRatio DivideRatio = DivideRatio.div4;
        public static readonly TestPattern TestPattern = TestPattern.SSPRQ;
        public static readonly int NumOfPatterns = 1;
        public static readonly TDECQStandard TDECQStandard = TDECQStandard.IEEE8023cd;
        public static readonly LinearityDefinition LinearityDefinition = LinearityDefinition.Clause94;

        //Settings of MemoryTab
        public static readonly string OptionString_FirstUnit = "OPT040,OPT054,OPT055,OPT061,OPT095";
        public static readonly string OptionString_SecondUnit = "OPT040,OPT054,OPT055,OPT061,OPT095";
        public static readonly FiberEmulation FiberEmulation = FiberEmulation.TECQ;
        public static readonly InputConnector InputConnector = InputConnector.SMF;
    }
}
