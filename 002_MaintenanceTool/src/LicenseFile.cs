using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MaintenanceTool
{
    public class LicenseFile
    {
        /// <summary>
        /// ライセンスキー生成のDLL呼び出し
        /// </summary>
        [DllImport("Cryptic.dll", EntryPoint = "EncryptKey", CallingConvention = CallingConvention.StdCall)]
        public static extern void EncryptKey(
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeConst = 256)]byte[] encryptKey,   //生成キー格納領域
            [MarshalAs(UnmanagedType.LPStr)]string option,
            [MarshalAs(UnmanagedType.LPStr)]string serialNumber                                                      //シリアル名コード
        );

        private List<string> baseOpt;                  //現在搭載オプションのリスト
        private List<string> addOpt;                  //拡張オプションのリスト
        private List<string> removeOpt;               //削除オプションのリスト
        private List<byte> ScopeAddOpt;
        private List<byte> Scope60GAddOpt;
        private List<byte> CRUAddOpt;
        private List<byte> BERTAddOpt;
        private List<byte> SWAddOpt;

        private Common common;

        public OptionDefinition ScopeOptions;
        public OptionDefinition Scope60GOptions;
        public OptionDefinition CRUOptions;
        public OptionDefinition BERTOptions;
        public OptionDefinition SWOptions;

        public LicenseFile()
        {
            common = Common.getInstance();
            addOpt = new List<string>();
            removeOpt = new List<string>();
            baseOpt = new List<string>();
            ScopeAddOpt = new List<byte>();
            Scope60GAddOpt = new List<byte>();
            CRUAddOpt = new List<byte>();
            BERTAddOpt = new List<byte>();
            SWAddOpt = new List<byte>();
            ScopeOptions = new OptionDefinition(OptionDefinition.boardName.Scope);
            Scope60GOptions = new OptionDefinition(OptionDefinition.boardName.Scope60G);
            CRUOptions = new OptionDefinition(OptionDefinition.boardName.CRU);
            BERTOptions = new OptionDefinition(OptionDefinition.boardName.BERT);
            SWOptions = new OptionDefinition(OptionDefinition.boardName.MainFrame);
        }

        /// <summary>
        /// Resets every list before a new file is read, because the read and validate methods only
        /// ever append.
        /// </summary>
        public void Clear()
        {
            this.addOpt.Clear();
            this.removeOpt.Clear();
            this.removeOpt.Clear();
            this.baseOpt.Clear();
            this.ScopeAddOpt.Clear();
            this.Scope60GAddOpt.Clear();
            this.CRUAddOpt.Clear();
            this.BERTAddOpt.Clear();
            this.SWAddOpt.Clear();
        }

        //file open parameter define
#region define 
        private const string LICENSE_SECTION = "OptionLicense";         //ライセンスファイル セクション名
        private const string LICENSE_KEY_ADD_OPTION = "Option";    //ライセンス項目 拡張オプション項目
        private const string LICENSE_KEY_REMOVE_OPTION = "OptionOff"; //ライセンス項目 削除オプション項目
        private const string LICENSE_KEY_SERIALNUMBER = "SerialNumber";    //ライセンス項目 シリアル番号項目
        private const string LICENSE_KEY_KEY = "Key";              //ライセンス項目 ライセンスキー項目

        private const string INFORMATION_SECTION = "Information";      //機器情報ファイル　セクション名
        private const string INFORMATION_KEY_MODELNAME = "ModelName";                               //機器情報ファイル  機種名
        private const string INFORMATION_KEY_SERIALNUMBER = "SerialNumber";                            //機器情報ファイル  シリアル番号
        private const string INFORMATION_KEY_BASE_OPTIOM = "OptionInformation";   //機器情報ファイル　現在オプション情報
        private const string INFORMATION_KEY_ADD_OPTION = "AddOption";      //機器情報ファイル　拡張オプション情報
        private const string INFORMATION_KEY_REMOVE_OPTION = "RemoveOption";  //機器情報ファイル　削除オプション情報
        private const string CREATER_LICENSEFILE_NAME = "OptionLicense";
        #endregion

        /// <summary>ライセンスファイルを読込み変数に格納する</summary>
        public bool ReadLicenseFile(string path)
        {
            string settingFileData = "";

            settingFileData = common.GetIniVal(LICENSE_SECTION, LICENSE_KEY_ADD_OPTION, path);
            OptSplit(settingFileData, this.addOpt);
            settingFileData = common.GetIniVal(LICENSE_SECTION, LICENSE_KEY_REMOVE_OPTION, path);
            OptSplit(settingFileData, this.removeOpt);
            settingFileData = common.GetIniVal(LICENSE_SECTION, LICENSE_KEY_SERIALNUMBER, path);
            this.serial = settingFileData.Trim();
            settingFileData = common.GetIniVal(LICENSE_SECTION, LICENSE_KEY_KEY, path);
            this.key = settingFileData.Trim();

            // A license must either add or remove at least one option, and it must carry both a
            // serial number and a key.
            if (addOpt.ToList<string>().Count() == 0 && removeOpt.ToList<string>().Count() == 0)
            { return false; }
            if (string.IsNullOrEmpty(this.serial) || string.IsNullOrEmpty(this.key))
            { return false; }
            return true;
        }

        /// <summary>
        /// Call this only after ReadLicenseFile, because it uses the serial and key read there.
        /// Sorting appends to the per-board lists, so a second call without Clear adds the same
        /// options again.
        /// </summary>
        public bool ValidateParameter(bool isA51 = false)
        {
            //option文字列の内、数値に変換出来るものの数 == option文字列の数であるか
            byte dumpByte;

            // Every add entry must be exactly three characters and parse as a byte, so "020"
            // passes while "20", "0020" and "300" fail. Any failing entry rejects the whole file
            // before any entry is sorted into a board.
            if (addOpt.Where(elem => (elem.Length == 3 && byte.TryParse(elem, out dumpByte))).ToList<string>().Count() != addOpt.ToList<string>().Count())
            { return false; }

            // Remove entries follow the same three-character byte rule but are never checked
            // against a board's option list.
            if (removeOpt.Where(elem => (elem.Length == 3 && byte.TryParse(elem, out dumpByte))).ToList<string>().Count() != removeOpt.ToList<string>().Count())
            { return false; }

            byte temp;
            // Each add option goes to the first board whose list contains it, in the order Scope,
            // Scope60G, CRU, BERT, then SW. An option found in none of them ends validation with
            // false, and options already sorted stay in their lists.
            foreach (string elem in addOpt)
            {
                if (byte.TryParse(elem, out temp))
                {
                    if (ScopeOptions.getOptions().Contains(temp))
                    {
                        // When isA51 is true, Scope options are filed with the Scope60G options
                        // instead of the Scope options.
                        if (isA51)
                        {
                            Scope60GAddOpt.Add(temp);
                        } else
                        {
                            ScopeAddOpt.Add(temp);
                        }
                    } else if (Scope60GOptions.getOptions().Contains(temp))
                    {
                        Scope60GAddOpt.Add(temp);
                    } else if (CRUOptions.getOptions().Contains(temp))
                    {
                        CRUAddOpt.Add(temp);
                    } else if (BERTOptions.getOptions().Contains(temp))
                    {
                        BERTAddOpt.Add(temp);
                    } else if (SWOptions.getOptions().Contains(temp))
                    {
                        SWAddOpt.Add(temp);
                    } else { return false; }
                }
            }

            //キーが一致しているか
            string optLine = addOpt.Count == 0 ? "" : addOpt.Aggregate((sum, elem) => sum + "/" + elem);
            string removeOption = removeOpt.Count == 0 ? "" : removeOpt.Aggregate((sum, elem) => sum + "/" + elem);

            // The key is rebuilt from the add and remove lists joined by "/", with one more "/"
            // between the two groups, and compared with the stored key as text. For example, add
            // "020","024" and remove "058" give "020/024/058", and add "020" with nothing removed
            // gives "020/". The order of entries as read from the file is part of the input, so
            // reordering either list changes the key.
            if (CreateLicenseKey(optLine + "/" + removeOption, this.serial).Trim().Trim() != this.key)
            { return false; }

            return true;
        }

        public string[] GetAddOption()
        {
            return this.addOpt.ToArray();
        }
        public string[] GetRemoveOption()
        {
            return this.removeOpt.ToArray();
        }
        public byte[] GetScopeAddOption()
        {
            return this.ScopeAddOpt.ToArray();
        }   
        public byte[] GetScope60GAddOption()
        {
            return this.Scope60GAddOpt.ToArray();
        }
       public byte[] GetCRUAddOption()
        {
            return this.CRUAddOpt.ToArray();
        }
		public byte[] GetBERTAddOption()
        {
            return this.BERTAddOpt.ToArray();
        }     
		public byte[] GetSWAddOption()
        {
            return this.SWAddOpt.ToArray();
        }

        public string modelName
        {
            get;
            private set;
        }
        public string serial
        {
            get;
            private set;
        }
        public string key
        {
            get;
            private set;
        }
        
        /// <summary>機器情報ファイルを読込む</summary>
        public bool ReadInformationFile(string path)
        {
            string settingFileData = "";

            //ModelName
            settingFileData = common.GetIniVal(INFORMATION_SECTION, INFORMATION_KEY_MODELNAME, path);
            this.modelName = settingFileData.Trim();
            //Sserialnumber
            settingFileData = common.GetIniVal(INFORMATION_SECTION, INFORMATION_KEY_SERIALNUMBER, path);
            this.serial = settingFileData.Trim();

            //現在のオプション
            settingFileData = common.GetIniVal(INFORMATION_SECTION, INFORMATION_KEY_BASE_OPTIOM, path);
            OptSplit(settingFileData, this.baseOpt);
            //add
            settingFileData = common.GetIniVal(INFORMATION_SECTION, INFORMATION_KEY_ADD_OPTION, path);
            OptSplit(settingFileData, this.addOpt);
            //remove
            settingFileData = common.GetIniVal(INFORMATION_SECTION, INFORMATION_KEY_REMOVE_OPTION, path);
            OptSplit(settingFileData, this.removeOpt);

            if (baseOpt.ToList<string>().Count() == 0)
            { return false; }

            if (addOpt.ToList<string>().Count() == 0 && removeOpt.ToList<string>().Count() == 0)
            { return false; }

            if (string.IsNullOrEmpty(this.modelName))
            { return false; }
            if (string.IsNullOrEmpty(this.serial))
            { return false; }

            return true;
        }

        /// <summary>
        /// Writes or overwrites OptionLicense.txt on the desktop as ASCII. Empty Option or
        /// OptionOff lines are left out, and the key is built from the same add and remove lists
        /// that ValidateParameter rebuilds on reading.
        /// </summary>
        public bool CreateLicenseFile()
        {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + CREATER_LICENSEFILE_NAME + ".txt";
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.ASCII))
                {

                    sw.WriteLine("[OptionLicense]");
                    if (this.addOpt.ToArray().Length != 0)
                    {
                        sw.WriteLine("Option=" + addOpt.ToArray().Aggregate((sum, elem) => sum + "/" + elem));
                    }
                    if (this.removeOpt.ToArray().Length != 0)
                    {
                        sw.WriteLine("OptionOff=" + removeOpt.ToArray().Aggregate((sum, elem) => sum + "/" + elem));
                    }
                    sw.WriteLine("SerialNumber=" + this.serial);
                    sw.WriteLine("Key=" + CreateLicenseKey());
                }
            }
            catch
            {
                MessageBox.Show("Write failed.");
                return false;
            }

            MessageBox.Show("Create OptionLicense file.");
            return true;
        }

        private string CreateLicenseKey()
        {
            string optLine = addOpt.Count == 0 ? "" : addOpt.Aggregate((sum, elem) => sum + "/" + elem);
            string removeOption = removeOpt.Count == 0 ? "" : removeOpt.Aggregate((sum, elem) => sum + "/" + elem);

            return CreateLicenseKey(optLine + "/" + removeOption, this.serial);
        }

        /// <summary>
        /// The native call fills a fixed 256-byte buffer, which matches the SizeConst in the
        /// import. Trailing zero bytes and surrounding white space are removed so the result can be
        /// compared with the Key text from the file.
        /// </summary>
        private string CreateLicenseKey(string option, string serialNumber)
        {
            byte[] temp = new byte[256];

            EncryptKey(temp, option, serialNumber);
            return System.Text.Encoding.ASCII.GetString(temp).Trim().Trim('\0').Replace("・", "");
        }

        /// <summary>
        /// An empty or null value adds nothing. Otherwise each "/"-separated part is trimmed and
        /// added, so "020/ 024" gives "020" and "024", and an empty part between two slashes is
        /// kept as an empty entry.
        /// </summary>
        private void OptSplit(string option, List<string> addList)
        {
            if (string.IsNullOrEmpty(option))
            { return; }
            foreach (string tempStr in option.Split('/'))
            {
                addList.Add(tempStr.Trim());
            }
        }
    }
}
