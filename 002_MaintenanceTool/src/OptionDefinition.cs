using System.Collections.Generic;

namespace MaintenanceTool
{
    /// <summary>
    /// Holds the option numbers for one board together with its exclusive and prerequisite groups.
    /// The constructor chooses the set from the board name, and a board name with no case leaves
    /// every list null.
    /// </summary>
    public class OptionDefinition
    {
        public boardName board { get; private set; }
        private List<byte> options;
        private List<List<byte>> exclusiveOptions;
        private List<List<byte>> exc_prerequisiteOptions;
        private List<Prerequisite> prerequisiteOptions;
        public bool UseExclusiveOptions
        {
            get;
            private set;
        }
        public bool UsePrerequisiteOptions
        {
            get;
            private set;
        }

        public enum boardName
        {
            Scope = 0,
            BERT = 1,
            MainFrame = 2,
            CRU = 3,
            Scope60G = 4
        }

        public OptionDefinition(boardName con)
        {
            this.board = con;

            switch (con)
            {
                case boardName.Scope:
                    ScopeOptionSetting();
                    break;
                case boardName.Scope60G:
                    Scope60GOptionSetting();
                    break;
				case boardName.CRU:
                    CRUOptionSetting();
                    break;
				case boardName.BERT:
                    BERTOptionSetting();
                    break;
				case boardName.MainFrame:
                    SWOptionSetting();
                    break;
				default:
                    break;
            }
        }

        #region definition setting
        /// <summary>
        /// ScopeCoreユニットのOption定義を行う
        /// options               :スコープに関連した項目が全て入ったリスト
        /// exclusiveOptions      :同時指定出来ないOption
        /// exc_prerequisiteOptions :同時指定出来ない且つOptionが指定できないOption
        /// prerequisiteOptions   :前提Option
        /// UseExclusiveOptions   :同時指定を調べるか
        /// UsePrerequisiteOptions:前提Optionを調べるか
        /// </summary>
        private void ScopeOptionSetting()
        {
            // This list decides board membership in ValidateParameter, so a number missing from it
            // is rejected as unknown even when it appears in a prerequisite list.
            options = new List<byte> { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29,
                                        30, 32, 33, 35, 36, 37, 38, 39, 40, 42,
                                        43, 45, 46, 47, 48, 49, 54, 58, 59, 60, 61 };

            List<byte> getSamplingOpt = new List<byte> { 20, 21, 22, 23, 25, 26, 27, 28, 29,
                                        30, 32, 33, 35, 36, 37, 38, 39, 40, 42, 43,
                                        45, 46, 47, 48, 49 };
            // Options in this group cannot be given together. Option 24 and options 54 to 61 are
            // left out, so they can be combined with a sampling option.
            exclusiveOptions = new List<List<byte>> { getSamplingOpt };

            List<byte> exc_PrqOpt_150MHz = new List<byte> { 54, 58 };
            // Options 54 and 58 cannot be given together.
            exc_prerequisiteOptions = new List<List<byte>> { exc_PrqOpt_150MHz };

            // Option 24 needs one of these options. The same pattern applies to 54, 58, 60, 59 and
            // 61 below, and option 59 needs option 54.
            List<byte> prrqOpt_24 = new List<byte> { 21, 22, 23, 25, 26, 27, 28, 32, 33, 35, 36, 37, 38, 42, 43,
                                        45, 46, 47, 48 };
            List<byte> prrqOpt_54 = new List<byte> { 20, 21, 22, 23, 25, 26, 27, 28, 29,
                                        30, 32, 33, 35, 36, 37, 38, 39, 40, 42, 43,
                                        45, 46, 47, 48, 49 };
            List<byte> prrqOpt_58 = new List<byte> { 20, 21, 22, 23, 25, 26, 27, 28, 29,
                                        30, 32, 33, 35, 36, 37, 38, 39, 40, 42, 43,
                                        45, 46, 47, 48, 49 };
            List<byte> prrqOpt_60 = new List<byte> { 32, 33, 35, 37, 30 };
            List<byte> prrqOpt_59 = new List<byte> { 54 };
            List<byte> prrqOpt_61 = new List<byte> { 20, 22, 23, 25, 27, 30, 32, 33, 35, 37, 40, 42, 43,
                                        45, 47 };

            Prerequisite prq_24 = new Prerequisite();
            prq_24.option = 24;
            prq_24.prerequisiteOptions = prrqOpt_24;
            Prerequisite prq_54 = new Prerequisite();
            prq_54.option = 54;
            prq_54.prerequisiteOptions = prrqOpt_54;
            Prerequisite prq_58 = new Prerequisite();
            prq_58.option = 58;
            prq_58.prerequisiteOptions = prrqOpt_58;
            Prerequisite prq_60 = new Prerequisite();
            prq_60.option = 60;
            prq_60.prerequisiteOptions = prrqOpt_60;
            Prerequisite prq_59 = new Prerequisite();
            prq_59.option = 59;
            prq_59.prerequisiteOptions = prrqOpt_59;
            Prerequisite prq_61 = new Prerequisite();
            prq_61.option = 61;
            prq_61.prerequisiteOptions = prrqOpt_61;

            // The prerequisite entries are listed here in the order 24, 54, 58, 60, 59, 61.
            prerequisiteOptions = new List<Prerequisite> { prq_24, prq_54, prq_58, prq_60, prq_59, prq_61 };
            UseExclusiveOptions = true;
            UsePrerequisiteOptions = true;
        }

        /// <summary>
        /// ScopeCoreユニットのOption定義を行う
        /// options               :スコープに関連した項目が全て入ったリスト
        /// exclusiveOptions      :同時指定出来ないOption
        /// exc_prerequisiteOptions :同時指定出来ない且つOptionが指定できないOption
        /// prerequisiteOptions   :前提Option
        /// UseExclusiveOptions   :同時指定を調べるか
        /// UsePrerequisiteOptions:前提Optionを調べるか
        /// </summary>
        private void Scope60GOptionSetting()
        {
            options = new List<byte> { 80, 84, 85 };

            List<byte> samplingOpt = new List<byte> { 80, 84, 85 };
            exclusiveOptions = new List<List<byte>> { samplingOpt };

            // An empty group stands in the list so that callers always find one element in it.
            List<byte> exc_PrqOpt_150MHz = new List<byte> { };
            exc_prerequisiteOptions = new List<List<byte>> { exc_PrqOpt_150MHz };

            // This entry is left at its defaults, with option 0 and a null list, and
            // UsePrerequisiteOptions is false for this board.
            Prerequisite prq_24 = new Prerequisite();

            prerequisiteOptions = new List<Prerequisite> { prq_24 };
            UseExclusiveOptions = true;
            UsePrerequisiteOptions = false;

        }

        /// <summary>
        /// CRUユニットのOption定義を行う
        /// options               :CRUに関連した項目が全て入ったリスト
        /// exclusiveOptions      :同時指定出来ないOption
        /// exc_prerequisiteOptions :同時指定出来ない且つOptionが指定できないOption
        /// prerequisiteOptions   :前提Option
        /// UseExclusiveOptions   :同時指定を調べるか
        /// UsePrerequisiteOptions:前提Optionを調べるか
        /// </summary>
        private void CRUOptionSetting()
        {
            options = new List<byte> { 55, 57 };
            List<byte> samplingOpt = new List<byte> { 55, 57 };
            exclusiveOptions = new List<List<byte>> { samplingOpt };

            List<byte> exc_PrqOpt_150MHz = new List<byte> { };
            exc_prerequisiteOptions = new List<List<byte>> { exc_PrqOpt_150MHz };

            Prerequisite prq_24 = new Prerequisite();

            prerequisiteOptions = new List<Prerequisite> { prq_24 };
            UseExclusiveOptions = true;
            UsePrerequisiteOptions = false;

        }

        /// <summary>
        /// BERTユニットのOption定義を行う
        /// options               :BERTに関連した項目が全て入ったリスト
        /// exclusiveOptions      :同時指定出来ないOption
        /// exc_prerequisiteOptions :同時指定出来ない且つOptionが指定できないOption
        /// prerequisiteOptions   :前提Option
        /// UseExclusiveOptions   :同時指定を調べるか
        /// UsePrerequisiteOptions:前提Optionを調べるか
        /// </summary>
        private void BERTOptionSetting()
        {
            // Option 93 belongs to the board but sits outside the exclusive group, so it can be
            // combined with 11, 12 or 14.
            options = new List<byte> { 11, 12, 14, 93 };
            List<byte> samplingOpt = new List<byte> { 11, 12, 14 };
            exclusiveOptions = new List<List<byte>> { samplingOpt };

            List<byte> exc_PrqOpt_93 = new List<byte> { };
            exc_prerequisiteOptions = new List<List<byte>> { exc_PrqOpt_93 };

            // Option 93 needs one of 11, 12 or 14.
            List<byte> prrqOpt_93 = new List<byte> { 11, 12, 14 };

            Prerequisite prq_93 = new Prerequisite();
            prq_93.option = 93;
            prq_93.prerequisiteOptions = prrqOpt_93;

            prerequisiteOptions = new List<Prerequisite> { prq_93 };
            UseExclusiveOptions = true;
            UsePrerequisiteOptions = true;

        }

        /// <summary>
        /// SWユニットのOption定義を行う
        /// options               :SWに関連した項目が全て入ったリスト
        /// exclusiveOptions      :同時指定出来ないOption
        /// exc_prerequisiteOptions :同時指定出来ない且つOptionが指定できないOption
        /// prerequisiteOptions   :前提Option
        /// UseExclusiveOptions   :同時指定を調べるか
        /// UsePrerequisiteOptions:前提Optionを調べるか
        /// </summary>
        private void SWOptionSetting()
        {
            // No exclusive or prerequisite rules apply here, so every listed option can be
            // combined freely.
            options = new List<byte> { 95, 96, 98, 62, 63, 69, 74 };

            List<byte> samplingOpt = new List<byte> { };
            exclusiveOptions = new List<List<byte>> { samplingOpt };

            List<byte> exc_PrqOpt_150MHz = new List<byte> { };
            exc_prerequisiteOptions = new List<List<byte>> { exc_PrqOpt_150MHz };

            Prerequisite prq_24 = new Prerequisite();

            prerequisiteOptions = new List<Prerequisite> { prq_24 };
            UseExclusiveOptions = false;
            UsePrerequisiteOptions = false;
        }
        #endregion

        /// <summary>
        /// Each getter returns a new array, so changing the array does not change the definition.
        /// The inner lists in the exclusive and prerequisite arrays are still the same objects,
        /// though, so changing them does change the definition.
        /// </summary>
        public byte[] getOptions()
        {
            return this.options.ToArray();
        }

        public List<byte>[] getExclusiveOptions()
        {
            return this.exclusiveOptions.ToArray();
        }

        public List<byte>[] getExc_PrerequisiteOptions()
        {
            return this.exc_prerequisiteOptions.ToArray();
        }

        public Prerequisite[] getPrerequisiteOptions()
        {
            return this.prerequisiteOptions.ToArray();
        }
    }

    /// <summary>
    /// Ties an option to the options it needs. The list is null when the entry is left at its
    /// defaults.
    /// </summary>
    public class Prerequisite
    {
        public byte option { get; set; }
        public List<byte> prerequisiteOptions;
    }
}
