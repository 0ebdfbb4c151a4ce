namespace MaintenanceTool
{
    /// <summary>
    /// アップデートツールの定義
    /// </summary>
    static class UPDATE_TOOL
    {
        /// <summary>
        /// リストビューの列
        /// </summary>
        public enum PANEL
        {
            /// <summary>
            /// Member order is the list view column index; reordering moves the columns.
            /// </summary>
            MODULE_NAME,
            FILENAME,
            INSTALLED,
            NEW_VER
        }

        /// <summary>
        /// Ver.txtの項目(ModuleName,種類,ファイル名,バージョン)
        /// </summary>
        public enum VERINFO
        {
            /// <summary>
            /// Member order is the field index within a Ver.txt line.
            /// </summary>
            MODULE_NAME,
            KIND,
            FILE_NAME,
            NEW_VER
        }
    }
}
