/*
 * Shows a form that compares the firmware and FPGA object versions installed on the connected
 * Scope, BERT and CRU units with the versions listed in Ver.txt, and writes the chosen object
 * files to those units. Ver.txt is read once into four parallel lists. On load, the list view is
 * rebuilt from live version queries, and rows whose versions differ are checked and shown in red.
 * Update validates each checked file and queues the files, and a BackgroundWorker sends each one
 * with its matching command and then reboots the units. Automatic mode closes the form when
 * nothing differs, or starts the update on Shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MaintenanceTool;

namespace MaintenanceTool
{
    /// <summary>
    /// アップデートツール
    /// </summary>
    public class ObjectUpdate : Form
    {
        #region 定数定義...
        /// <summary>BERT</summary>
        private const String MODULE_BERT = "BERT";
        /// <summary>Scope</summary>
        private const String MODULE_SCOPE = "Scope";
        /// <summary>CRU</summary>
        private const String MODULE_CRU = "CRU";
        /// <summary>バージョン定義ファイル名</summary>
        private const String VER_FILE = "Ver.txt";
        /// <summary>ダウンロードファイル格納フォルダ名</summary>
        private const String DOWNLOADPATH = @"download\MP2110A";
        /// <summary>Module Name：BERT firmware</summary>
        private const String MODULE_NAME_BERT_FIRM = "MP2110A_BERT_SYST";
        /// <summary>Module Name：BERT fpga</summary>
        private const String MODULE_NAME_BERT_FPGA = "MP2110A_BERT_FPGA";
        /// <summary>Module Name：Scope firmware1</summary>
        private const String MODULE_NAME_SCOPE_FIRM1 = "MP2110A_Scope_CPU1";
        /// <summary>Module Name：Scope firmware2</summary>
        private const String MODULE_NAME_SCOPE_FIRM2 = "MP2110A_Scope_CPU2";
        /// <summary>Module Name：Scope fpga1</summary>
        private const String MODULE_NAME_SCOPE_FPGA1 = "MP2110A_Scope_FPGA1";
        /// <summary>Module Name：Scope fpga2</summary>
        private const String MODULE_NAME_SCOPE_FPGA2 = "MP2110A_Scope_FPGA2";
        /// <summary>Module Name：CRU firmware</summary>
        private const String MODULE_NAME_CRU_FIRM = "MP2110A_CRU_CPU";
        /// <summary>Module Name：CRU fpga</summary>
        private const String MODULE_NAME_CRU_FPGA = "MP2110A_CRU_FPGA";
        /// <summary>Module Name：Scope 60G firmware</summary>
        private const String MODULE_NAME_SCOPE_60G_FIRM = "MP2110A_Scope_60G_CPU";
        /// <summary>Module Name：Scope 60G fpga1</summary>
        private const String MODULE_NAME_SCOPE_60G_FPGA1 = "MP2110A_Scope_60G_FPGA1";
        /// <summary>Module Name：Scope 60G fpga2</summary>
        private const String MODULE_NAME_SCOPE_60G_FPGA2 = "MP2110A_Scope_60G_FPGA2";
        #endregion

        /// <summary>
        /// Obtained once in the constructor and indexed by connection (Scope, BERT, CRU) to reach
        /// each unit for version queries, downloads and the final reboot.
        /// </summary>
        private Communication com; // 通信クラス
        /// <summary>
        /// The four ver* lists are parallel: entry i of each comes from the same Ver.txt line, so
        /// an index found in one list (by module name or by file name) is used to read the others.
        /// </summary>
        private List<String> verModuleName = new List<String>(); // ファイル定義情報'ModuleName'一時保存変数
        private List<String> verKind = new List<String>(); // ファイル定義情報'種類'一時保存変数
        private List<String> verFileName = new List<String>(); // ファイル定義情報'ファイル名'一時保存変数
        private List<String> verVersion = new List<String>(); // ファイル定義情報'バージョン'一時保存変数
        /// <summary>
        /// Set true just before the worker starts and false when it completes; FormClosing cancels
        /// any close while it is true.
        /// </summary>
        private bool running = false; // ダウンロード実行中フラグ
        /// <summary>
        /// Incremented on the worker thread before each progress report; ProgressChanged reads it
        /// back to show the file at position downloadCount - 1.
        /// </summary>
        private int downloadCount = 0; // ダウンロードカウンタ
        /// <summary>
        /// Each inner list is [unit label (BERT, Scope or CRU), object file name].
        /// CheckDownloadFile rebuilds it and the worker consumes it in order.
        /// </summary>
        private List<List<String>> downloadItems = new List<List<string>>(); // ダウンロード対象ファイル保存変数
        /// <summary>
        /// True selects unattended behaviour: errors go to StartUp.ErrorEnd instead of dialogs, the
        /// form closes itself when nothing needs updating, and the update starts on Shown.
        /// </summary>
        private Boolean autoFlg; // 自動判別フラグ

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView FileList;
        private System.Windows.Forms.ProgressBar UpdateProgressBar;
        private System.Windows.Forms.Button ButtonUpdate;
        private System.Windows.Forms.Button ButtonExit;
        private System.Windows.Forms.Label LabelUpdate;
        private System.ComponentModel.BackgroundWorker bgWorker;

        /// <summary>
        /// コントラクタ
        /// </summary>
        /// <param name="autoUpdate">TRUE="自動判別", FALSE="任意選択"</param>
        public ObjectUpdate(Boolean autoUpdate)
        {
            //----------
            // 画面作成
            //----------
            InitializeComponent();

            //----------
            // 画面表示パラメータ設定
            //----------
            this.StartPosition = FormStartPosition.CenterScreen;
            // With no control box, the Done button is the user's way to close the form, and it is
            // disabled during a download.
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.autoFlg = autoUpdate;

            //----------
            // 通信クラスのインスタンス取得
            //----------
            MainteMessage MesForm = new MainteMessage(this.Text, this.autoFlg);
            // In manual mode, the message form is shown and painted before the slow connection
            // setup and version reading, so the user sees it while the constructor blocks. In
            // automatic mode it is closed at once.
            if (!this.autoFlg)
            {
                MesForm.Show();
                MesForm.Update();
            }
            else
            {
                MesForm.Close();
            }
            // The title gets the environment string reported by the communication object, which
            // must exist before any unit is queried.
            com = Communication.getInstance(true);
            this.Text = "Update Tool (" + com.GetEnvironment() + ")";
            //----------
            // ファイル定義情報読込み
            //----------
            ReadVer();
            //----------
            // リストビュー作成
            //----------
            FileList.View = View.Details; // 詳細情報で表示
            FileList.GridLines = true; // グリッド線の描写有無
            FileList.HeaderStyle = ColumnHeaderStyle.Nonclickable; // ヘッダのスタイル
            // The check state of each row is the only input CheckDownloadFile uses to decide which
            // files to send.
            FileList.CheckBoxes = true; // チェックボックス
            FileList.FullRowSelect = true; // 行選択時ハイライト方法
            //----------
            // 列追加
            //----------
            FileList.Columns.Add("Module Name", 180, HorizontalAlignment.Left);
            // Columns are read back through UPDATE_TOOL.PANEL indices, so this order has to match
            // the order in which CreateListView adds Text and SubItems.
            FileList.Columns.Add("File Name", 280, HorizontalAlignment.Left);
            FileList.Columns.Add("Installed Version", 180, HorizontalAlignment.Left);
            FileList.Columns.Add("New Version", 180, HorizontalAlignment.Left);

            if (!this.autoFlg)
            {
                // Closes the message form left open during construction in manual mode.
                MesForm.Close();
            }
        }

        /// <summary>
        /// 画面ロード時処理
        /// </summary>
        private void ObjectUpdate_Load(object sender, EventArgs e)
        {
            //----------
            // リストビュに情報表示
            //----------
            SetDownloadDisplay();
        }

        /// <summary>
        /// リストビュに情報表示
        /// </summary>
        private void SetDownloadDisplay()
        {
            // 画面初期化
            AllClear();
            // リストビュー作成
            CreateListView();
            // 端末にインストールされているバージョンが最新版のファイル、
            // 最新のものがない場合、ファイル定義情報のないもの
            // アップデートしない
            bool updateFlag = false;

            // The comparison is plain text inequality, not a version comparison. For example,
            // "1.2" against "1.20" counts as different, and an empty new version differs from any
            // non-empty installed version.
            foreach (ListViewItem item in FileList.Items)
            {
                if (item.SubItems[(int)UPDATE_TOOL.PANEL.INSTALLED].Text
                    != item.SubItems[(int)UPDATE_TOOL.PANEL.NEW_VER].Text)
                {
                    // Per-subitem colours only take effect once the item's own style is no longer
                    // applied to all subitems.
                    item.UseItemStyleForSubItems = false;
                    item.SubItems[(int)UPDATE_TOOL.PANEL.MODULE_NAME].ForeColor = Color.Black;
                    item.SubItems[(int)UPDATE_TOOL.PANEL.FILENAME].ForeColor = Color.Red;
                    item.SubItems[(int)UPDATE_TOOL.PANEL.INSTALLED].ForeColor = Color.Red;
                    item.SubItems[(int)UPDATE_TOOL.PANEL.NEW_VER].ForeColor = Color.Red;
                    // Pre-checks each differing row, so Update sends all of them unless the user
                    // unchecks some.
                    item.Checked = true;
                    updateFlag = true;
                }
            }

            // Automatic mode with no differing row ends the run here, without any download.
            if (autoFlg && !updateFlag)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 画面の情報クリア処理
        /// </summary>
        private void AllClear()
        {
            // Called before every rebuild, so rows from a previous display never accumulate and
            // the progress bar and status text start empty.
            UpdateProgressBar.Value = UpdateProgressBar.Minimum; // ダウンロードバーの初期化
            FileList.Items.Clear(); // リストビューの初期化
            LabelUpdate.Text = "";
        }

        /// <summary>
        /// バージョンファイル読み込み処理
        /// </summary>
        private void ReadVer()
        {
            try
            {
                // Ver.txt is read from the executable's startup folder.
                using (StreamReader sr = File.OpenText(Application.StartupPath + "\\" + VER_FILE))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();

                        // Text after the first ';' is dropped as a remark, so `"a","b","c","1.0" ;
                        // note` keeps only the four quoted fields.
                        if (line.IndexOf(";") >= 0) line = line.Substring(0, line.IndexOf(";")).Trim();

                        string[] fileData = line.Split(',');

                        // Only lines that split into exactly four comma-separated fields are
                        // stored. Blank or remark-only lines give one field and are skipped, which
                        // keeps the four lists aligned.
                        if (fileData.Length == 4)
                        {
                            // Each field has surrounding double quotes removed, then whitespace.
                            // For example, "Scope1.syst" becomes Scope1.syst.
                            verModuleName.Add(fileData[(int)UPDATE_TOOL.VERINFO.MODULE_NAME].Trim(new char[] { '\"' }).Trim());
                            verKind.Add(fileData[(int)UPDATE_TOOL.VERINFO.KIND].Trim(new char[] { '\"' }).Trim());
                            verFileName.Add(fileData[(int)UPDATE_TOOL.VERINFO.FILE_NAME].Trim(new char[] { '\"' }).Trim());
                            verVersion.Add(fileData[(int)UPDATE_TOOL.VERINFO.NEW_VER].Trim(new char[] { '\"' }).Trim());
                        }
                    }
                }
            }
            catch (Exception)
            {
                // ファイルが見つからない場合
            }
        }

        /// <summary>
        /// アップデート対象一覧作成処理
        /// </summary>
        private void CreateListView()
        {
            // リストビューのアイテム格納用の変数を作成します。
            ListViewItem items = null;
            string objectName;
            int index;
            // Selects between the plain and the _EPCQA object files for each unit: values below 3
            // pick the plain name, and 3 or more pick the _EPCQA name.
            int boardVersion;

            #region for Scope 60G
            // The 60G Scope is tested first and the ordinary Scope is an else-if, so at most one
            // set of Scope rows is added. The 60G rows are looked up in Ver.txt by module name
            // rather than by file name.
            if (com[Communication.connection.Scope].IsConnected(Communication.connectionType.Scope60G))
            {
               // 60G Scope 60G CPU Firmをアップデート
                items = new ListViewItem();
                // Only the first row of each unit carries the unit label. Later rows have empty
                // Text, and CheckDownloadFile carries the last non-empty label forward.
                items.Text = MODULE_SCOPE; // Module Name
                index = verModuleName.FindIndex(s => s == MODULE_NAME_SCOPE_60G_FIRM);
                // SubItems are added as file name, installed version, new version. A lookup index
                // of -1 leaves the file name and new version empty.
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.Scope].GetObjectVersion(Communication.ObjectNumber.FIRM)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示

                // 60G Scope FPGAをアップデート
                items = new ListViewItem();
                items.Text = "";
                index = verModuleName.FindIndex(s => s == MODULE_NAME_SCOPE_60G_FPGA1);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.Scope].GetObjectVersion(Communication.ObjectNumber.FPGA)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示

                //60G Sync クロック
                if (com[Communication.connection.Scope].GetApplicationStatus())
                {
                    items = new ListViewItem();
                    items.Text = "";
                    index = verModuleName.FindIndex(s => s == MODULE_NAME_SCOPE_60G_FPGA2);
                    items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                    items.SubItems.Add(com[Communication.connection.Scope].GetObjectVersion(Communication.ObjectNumber.DDS)); // 現在アップデートしている機器のファームウエアバージョン
                    items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                    FileList.Items.Add(items); // リストビューにアイテムを表示
                }
            }

            #endregion
            #region for Scope
            else if (com[Communication.connection.Scope].IsConnected(Communication.connectionType.Scope))
            {
                // Board Versionを取得
                if (com[Communication.connection.Scope].GetBoardVersion(out boardVersion, Communication.BoardNumber.Scope, Communication.ChannelNumber.ChA))
                {
                    // When the query succeeds, a value outside 0..153 is treated as 0. For
                    // example, 200 becomes 0 and selects "Scope1.syst", while 5 stays and selects
                    // "Scope1_EPCQA.syst".
                    if (boardVersion < 0 || 153 < boardVersion)
                    {
                        boardVersion = 0;
                    }
                }

                // Scopeアプリケーションは、Firmware2個(各ソース)、FPGACode2個(各ソース)の
                // 4個のファイルを入れること
                // Scopeアプリは別々に1枚ボードにあるため、CPU1のみのバージョンを管轄する

                // Scope Version 1.2、1.3
                // EPCQ Device には対応しない

                // ScopeのCPU1 Firmをアップデート
                items = new ListViewItem();
                items.Text = MODULE_SCOPE; // Module Name
                objectName = (boardVersion < 3 ? "Scope1.syst" : "Scope1_EPCQA.syst");
                // Firmware and FPGA rows are found by exact file name, because the same unit has
                // two file variants that depend on the board version.
                index = verFileName.FindIndex(s => s == objectName);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.Scope].GetObjectVersion(Communication.ObjectNumber.FIRM)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示

                // ScopeのFPGAをアップデート
                items = new ListViewItem();
                items.Text = "";
                objectName = (boardVersion < 3 ? "Scope1.FPGA" : "Scope1_EPCQA.FPGA");
                index = verFileName.FindIndex(s => s == objectName);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.Scope].GetObjectVersion(Communication.ObjectNumber.FPGA)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示

                // Scope syncクロック
                if (com[Communication.connection.Scope].GetApplicationStatus())
                {
                    items = new ListViewItem();
                    items.Text = "";
                    // The sync clock row is found by module name, so the same Ver.txt entry is
                    // used whatever the board version.
                    index = verModuleName.FindIndex(s => s == MODULE_NAME_SCOPE_FPGA2);
                    items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                    items.SubItems.Add(com[Communication.connection.Scope].GetObjectVersion(Communication.ObjectNumber.DDS)); // 現在アップデートしている機器のファームウエアバージョン
                    items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                    FileList.Items.Add(items); // リストビューにアイテムを表示
                }
            }
            #endregion
            #region for BERT
            // BERT and CRU use independent ifs, so their rows follow any Scope rows, and each
            // connected unit gets its own block.
            if (com[Communication.connection.BERT].Connected)
            {
                // Board Versionを取得
                if (com[Communication.connection.BERT].GetBoardVersion(out boardVersion, Communication.BoardNumber.BERT, Communication.ChannelNumber.ChA))
                {
                    if (boardVersion < 0 || 153 < boardVersion)
                    {
                        boardVersion = 0;
                    }
                }
                // BERTのCPUをアップデート
                items = new ListViewItem();
                items.Text = MODULE_BERT; // Module Name
                objectName = (boardVersion < 3 ? "BERT.syst" : "BERT_EPCQA.syst");
                index = verFileName.FindIndex(s => s == objectName);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.BERT].GetObjectVersion(Communication.ObjectNumber.FIRM)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示

                // BERTのFPGAをアップデート
                items = new ListViewItem();
                items.Text = "";
                objectName = (boardVersion < 3 ? "BERT.FPGA" : "BERT_EPCQA.FPGA");
                index = verFileName.FindIndex(s => s == objectName);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.BERT].GetObjectVersion(Communication.ObjectNumber.FPGA)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示
            }
            #endregion
            #region for CRU
            if (com[Communication.connection.CRU].Connected)
            {
                // Board Versionを取得
                Communication.BoardNumber board = com[Communication.connection.CRU].GetApplicationStatus()? Communication.BoardNumber.CRU : Communication.BoardNumber.None;
                if (com[Communication.connection.CRU].GetBoardVersion(out boardVersion, board, Communication.ChannelNumber.ChA))
                {
                    if (boardVersion < 0 || 153 < boardVersion)
                    {
                        boardVersion = 0;
                    }
                }
                // CRUのCPUをアップデート
                items = new ListViewItem();
                items.Text = MODULE_CRU; // Module Name
                objectName = (boardVersion < 3 ? "CRU.syst" : "CRU_EPCQA.syst");
                index = verFileName.FindIndex(s => s == objectName);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.CRU].GetObjectVersion(Communication.ObjectNumber.FIRM)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示

                // CRUのFPGAをアップデート
                items = new ListViewItem();
                items.Text = "";
                objectName = (boardVersion < 3 ? "CRU.FPGA" : "CRU_EPCQA.FPGA");
                index = verFileName.FindIndex(s => s == objectName);
                items.SubItems.Add(index > -1 ? verFileName[index] : ""); // 新しいファイル名
                items.SubItems.Add(com[Communication.connection.CRU].GetObjectVersion(Communication.ObjectNumber.FPGA)); // 現在アップデートしている機器のファームウエアバージョン
                items.SubItems.Add(index > -1 ? verVersion[index] : ""); // 新しいファームウエアバージョン
                FileList.Items.Add(items); // リストビューにアイテムを表示
            }
            #endregion
        }

        // ----------------------------------
        // ホタンの押したときの処理
        // ----------------------------------
        #region Update
        /// <summary>
        /// Updateボタンの押したとき処理
        /// </summary>
        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            //Updateを開始する
            UpdateStart();
        }

        /// <summary>
        /// ダウンロードを開始する
        /// </summary>
        private void UpdateStart()
        {
            // ダウンロードバーの初期化
            UpdateProgressBar.Value = UpdateProgressBar.Minimum;

            // チェックボックスをチェックのあるダウンロード対象ファイル有無
            if (!CheckDownloadFile())
            {
                // Nothing checked, or a missing or empty file, stops here. The worker never starts
                // and the buttons stay enabled.
                return;
            }
            ExecDownload();
        }

        /// <summary>
        /// ダウンロードファイルのチェック
        /// </summary>
        /// <returns>true=正常終了、false=異常終了</returns>
        private bool CheckDownloadFile()
        {
            // 選択したアイテムが格納する変数を初期化
            this.downloadItems.Clear();
            // Holds the last non-empty unit label seen, so the rows after a unit's first row
            // inherit it.
            String moduleName = "";

            foreach (ListViewItem item in this.FileList.Items)
            {
                // 選択したアイテムのModuleNameを保存する(ScopeMASTERとScopeSLAVEの場合有り空行時は直前のModuleNameを使用)
                moduleName = string.IsNullOrEmpty(item.Text) ? moduleName : item.Text;

                // チェック状態の確認
                if (item.Checked)
                {
                    //
                    // ダウンロードファイルチェック
                    //
                    if (!CheckDownloadFile(item.SubItems[(int)UPDATE_TOOL.PANEL.FILENAME].Text))
                    {
                        // Stops at the first bad file. downloadItems may already hold earlier
                        // entries, but the false result keeps them from being downloaded.
                        return false;
                    }

                    // 追加であげるファイルの情報
                    List<String> items = new List<String>();
                    items.Add(moduleName); // Module Name
                    items.Add(item.SubItems[(int)UPDATE_TOOL.PANEL.FILENAME].Text); // Update File Name
                    downloadItems.Add(items);

                    //
                    // Scope1を選択した場合、Scope2のファイル名確認＆アップデート対象に追加
                    //
                    int index = this.verFileName.FindIndex(s => s == item.SubItems[(int)UPDATE_TOOL.PANEL.FILENAME].Text);
                    // A Scope CPU1 firmware selection also queues the CPU2 firmware of the same
                    // variant right after it, so both are sent in one run. For example,
                    // Scope1_EPCQA.syst brings in Scope2_EPCQA.syst, and Scope1.syst brings in
                    // Scope2.syst.
                    if (MODULE_NAME_SCOPE_FIRM1 == verModuleName[index])
                    {
                        String scopeFileName2 = "";
                        if (verFileName[index] == "Scope1_EPCQA.syst")
                        {
                            scopeFileName2 = verFileName[verFileName.FindIndex(s => s == "Scope2_EPCQA.syst")];
                        }
                        else
                        {
                            scopeFileName2 = verFileName[verFileName.FindIndex(s => s == "Scope2.syst")];
                        }
                        // ダウンロードファイルチェック
                        if (!CheckDownloadFile(scopeFileName2))
                        {
                            return false;
                        }

                        // 追加であげるファイルの情報
                        List<String> items2 = new List<String>();
                        items2.Add(moduleName); // Module Name
                        items2.Add(scopeFileName2); // Update File Name
                        downloadItems.Add(items2);
                    }
                }
            }

            // 選択されたチェックボックスがない場合はダウンロード処理しないため
            // ダウンロード対象ファイル数が１つ以上あるかで判断する
            return downloadItems.Count > 0;
        }

        /// <summary>
        /// ダウンロードチェック
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>true=正常終了、false=異常終了</returns>
        private bool CheckDownloadFile(String fileName)
        {
            // ファイル存在チェック
            String filePath = Application.StartupPath + "\\" + DOWNLOADPATH + "\\" + fileName;
            Boolean exists = File.Exists(filePath);
            if (!exists)
            {
                if (this.autoFlg)
                {
                    // In automatic mode, each failure kind is reported through StartUp.ErrorEnd
                    // with its own code instead of a dialog.
                    StartUp.ErrorEnd(6, "");
                }
                else
                {
                    MessageBox.Show("File does not exits." + "\n" + fileName, "",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return false;
            }
            // ファイルサイズチェック
            FileInfo info = new System.IO.FileInfo(filePath);
            // A zero-length file is rejected even though it exists.
            if (info.Length < 1)
            {
                if (this.autoFlg)
                {
                    StartUp.ErrorEnd(7, "");
                }
                else
                {
                    MessageBox.Show("The size of object file is less than 1byte." + "\n" + fileName, "",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// バックグラウンド処理呼出
        /// </summary>
        private void ExecDownload()
        {
            // 各ボタンを押せないようにする
            ButtonUpdate.Enabled = false;
            ButtonExit.Enabled = false;
            // ダウンロード実行中
            running = true;
            bgWorker.RunWorkerAsync();
        }
        #endregion

        #region Exitボタン
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void ButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// アップデートツールを閉じるときに呼び出す
        /// </summary>
        private void ObjectUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (running)
            {
                // Cancels every close request while a download runs, not only the ones from the
                // Done button.
                e.Cancel = true;
            }
        }
        #endregion

        #region BackGroundWorker
        /// <summary>
         /// アップデート処理（バックグラウンド実行）
         /// </summary>
        private void bgWorker_Download_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            if (bw == null) return;

            downloadCount = 0;
            // Records which units are connected before any download. This snapshot, not the list
            // of updated units, is what gets rebooted at the end.
            Communication.connection[] connectionEnv = new Communication.connection[]
            {
                    Communication.connection.Scope, Communication.connection.BERT,
                    Communication.connection.CRU
            }.Where(con => com[con].Connected).ToArray();

            foreach (List<String> items in this.downloadItems)
            {
                // バックグラウンド処理に進捗状況を送る
                downloadCount++;
                // Dividing by count + 1 keeps per-file values below 100, because 100 is reserved
                // for completion. For example, with 3 files the values are 25, 50 and 75, then 100
                // after the reboot.
                int progressPercentage = downloadCount * 100 / (this.downloadItems.Count + 1);
                // ReportProgress hands the value to the UI thread. The label there reads
                // downloadCount, which this thread has just set.
                bw.ReportProgress(progressPercentage);

                // Module Name から接続先を決定
                Communication.connection connect;
                // Routes the file by its carried-forward unit label. Any other label ends the
                // worker at once, with no reboot and no final 100 report.
                switch (items[(int)UPDATE_TOOL.VERINFO.MODULE_NAME])
                {
                    case MODULE_SCOPE:
                        connect = Communication.connection.Scope;
                        break;

                    case MODULE_BERT:
                        connect = Communication.connection.BERT;
                        break;

                    case MODULE_CRU:
                        connect = Communication.connection.CRU;
                        break;

                    default:
                        return;
                }

                // ファイル名からファイル定義情報のModuleNameを取得
                String moduleName = verModuleName[verFileName.FindIndex(s => s == items[1])];

                // 筐体メソッド/'COMMANDS'
                Communication.COMMANDS com_key;

                // CPU1 firmware of BERT, Scope and CRU shares one command, and so do their first
                // FPGAs. Scope CPU2, the Scope second FPGA and each 60G object have their own. An
                // unknown module ends the worker without a reboot.
                switch (moduleName)
                {
                    case MODULE_NAME_BERT_FIRM:
                    case MODULE_NAME_SCOPE_FIRM1:
                    case MODULE_NAME_CRU_FIRM:
                        com_key = Communication.COMMANDS.PROGRAM_CPU1_FIRMWARE;
                        break;

                    case MODULE_NAME_SCOPE_FIRM2:
                        com_key = Communication.COMMANDS.PROGRAM_CPU2_FIRMWARE;
                        break;

                    case MODULE_NAME_BERT_FPGA:
                    case MODULE_NAME_SCOPE_FPGA1:
                    case MODULE_NAME_CRU_FPGA:
                        com_key = Communication.COMMANDS.PROGRAM_FPGA;
                        break;

                    case MODULE_NAME_SCOPE_FPGA2:
                        com_key = Communication.COMMANDS.PROGRAM_FPGA2;
                        break;

                    case MODULE_NAME_SCOPE_60G_FIRM:
                        com_key = Communication.COMMANDS.PROGRAM_FIRMWARE_60GHZ;
                        break;

                    case MODULE_NAME_SCOPE_60G_FPGA1:
                        com_key = Communication.COMMANDS.PROGRAM_FPGA_60GHZ;
                        break;
                    
                    case MODULE_NAME_SCOPE_60G_FPGA2:
                        com_key = Communication.COMMANDS.PROGRAM_FPGA2_60GHZ;
                        break;

                    default:
                        return;
                }

                // ダウンロードファイルの情報を読み込む
                Int64 fileSize;
                byte[] buff;
                // The whole object file is read into memory, and its length is passed to Download
                // as UInt32.
                using (FileStream fs = new FileStream(Application.StartupPath + "\\" + DOWNLOADPATH + "\\" + items[1], 
                                                       FileMode.Open, FileAccess.Read))
                {
                    fileSize = fs.Length;
                    buff = new Byte[fileSize];

                    // A single Read call fills the buffer. If it returns 0 bytes, the worker stops
                    // without a download or reboot.
                    if (fs.Read(buff, 0, (int)buff.Length) == 0)
                    {
                        return;
                    }
                }

                // アップデートを行う
                if (!com[connect].Download(com_key, buff, (UInt32)fileSize))
                {
                    if (this.autoFlg)
                    {
                        StartUp.ErrorEnd(8, "");
                    }
                    else
                    {
                        MessageBox.Show("File Download failure." + "\n" + items[1], "",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return;
                }
            }

            // 再起動
            com.Reboot(connectionEnv);

            // 正常終了
            bw.ReportProgress(100);

            // ダウンロード後の再起動完了されない対策
            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// 進捗報告
        /// </summary>
        private void bgWorker_Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ダウンロード中のファイル名表示
            if (e.ProgressPercentage != 100)
            {
                // Runs on the UI thread. downloadCount - 1 is the position of the file being sent,
                // and [1] is its file name.
                LabelUpdate.Text = "Upgrading " + downloadItems[downloadCount - 1][1]
                                    + " ... DO NOT CYCLE THE POWER OR CLOSE THE APPLICATION during this process.";
            }
            else
            {
                LabelUpdate.Text = "";
            }

            // Values are 0..100 from the worker, which fits the bar's range.
            UpdateProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// バックグラウンド処理完了
        /// </summary>
        private void bgWorker_Download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 各ボタンを押せれるようにする
            ButtonUpdate.Enabled = true;
            // Re-enables the buttons and clears running on every worker exit, including early
            // returns.
            ButtonExit.Enabled = true;
            // ダウンロード実行中
            running = false;

            // 更新終了後、ファイル含めて表示し直す
            SetDownloadDisplay();

        }
        #endregion
        /// <summary>
        /// Automatic mode starts the update once the form is visible, so progress and status text
        /// are shown during the run.
        /// </summary>
        private void ObjectUpdate_Shown(object sender, EventArgs e)
        {
            // 自動判別ならそのまま実行
            if (this.autoFlg)
            {
                this.UpdateStart();
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectUpdate));
            this.FileList = new System.Windows.Forms.ListView();
            this.UpdateProgressBar = new System.Windows.Forms.ProgressBar();
            this.ButtonUpdate = new System.Windows.Forms.Button();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.LabelUpdate = new System.Windows.Forms.Label();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // FileList
            // 
            this.FileList.Font = new System.Drawing.Font("Arial Narrow", 13F, System.Drawing.FontStyle.Bold);
            this.FileList.Location = new System.Drawing.Point(12, 13);
            this.FileList.Name = "FileList";
            this.FileList.Size = new System.Drawing.Size(888, 238);
            this.FileList.TabIndex = 0;
            this.FileList.UseCompatibleStateImageBehavior = false;
            // 
            // UpdateProgressBar
            // 
            this.UpdateProgressBar.Location = new System.Drawing.Point(12, 306);
            this.UpdateProgressBar.Name = "UpdateProgressBar";
            this.UpdateProgressBar.Size = new System.Drawing.Size(600, 40);
            this.UpdateProgressBar.TabIndex = 1;
            // 
            // ButtonUpdate
            // 
            this.ButtonUpdate.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.ButtonUpdate.Location = new System.Drawing.Point(661, 306);
            this.ButtonUpdate.Name = "ButtonUpdate";
            this.ButtonUpdate.Size = new System.Drawing.Size(110, 40);
            this.ButtonUpdate.TabIndex = 2;
            this.ButtonUpdate.Text = "Update";
            this.ButtonUpdate.UseVisualStyleBackColor = true;
            this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            // 
            // ButtonExit
            // 
            this.ButtonExit.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.ButtonExit.Location = new System.Drawing.Point(790, 306);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(110, 40);
            this.ButtonExit.TabIndex = 3;
            this.ButtonExit.Text = "Done";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // LabelUpdate
            // 
            this.LabelUpdate.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.LabelUpdate.Location = new System.Drawing.Point(15, 257);
            this.LabelUpdate.Name = "LabelUpdate";
            this.LabelUpdate.Size = new System.Drawing.Size(885, 44);
            this.LabelUpdate.TabIndex = 4;
            this.LabelUpdate.Text = "update status";
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_Download_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_Download_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_Download_RunWorkerCompleted);
            // 
            // ObjectUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 362);
            this.Controls.Add(this.LabelUpdate);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.ButtonUpdate);
            this.Controls.Add(this.UpdateProgressBar);
            this.Controls.Add(this.FileList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ObjectUpdate";
            this.Text = "Update Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObjectUpdate_FormClosing);
            this.Load += new System.EventHandler(this.ObjectUpdate_Load);
            this.Shown += new System.EventHandler(this.ObjectUpdate_Shown);
            this.ResumeLayout(false);
        }
    }
}
