using System;
using System.IO;
using IniParser;

namespace MaintenanceTool
{
    /// <summary>
    /// 共通機能(設定ファイルの読込み、エラーログ)。
    /// </summary>
    class Common
    {
        /// <summary>エラーログファイル。</summary>
        private const string ERROR_LOG_FILE = @"ErrorLog.txt";

        /// <summary>Commonインスタンス。</summary>
        private static Common common = null;

        /// <summary>
        /// Commonのインスタンスを取得します。
        /// </summary>
        public static Common getInstance()
        {
            if (common == null)
            {
                common = new Common();
            }
            return common;
        }

        /// <summary>
        /// プログラムの設定ファイル(MP2100A.ini)から値を取得します。
        /// </summary>
        /// <returns>値。セクションかキーがない場合は""</returns>
        public string GetIniVal(string section, string key)
        {
            return GetIniVal(section, key, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Communication.INI_FILE));
        }

        /// <summary>
        /// 指定したiniファイルから値を取得します。
        /// </summary>
        /// <returns>値。ファイル、セクションかキーがない場合、または読めない場合は""</returns>
        public string GetIniVal(string section, string key, string path)
        {
            try
            {
                FileIniDataParser parser = new FileIniDataParser();
                // Section and key names match regardless of case, as in a Windows ini file.
                parser.Parser.Configuration.CaseInsensitive = true;
                // A missing section gives null, so ?. and ?? turn a missing section or key into
                // "".
                return parser.ReadFile(path)[section]?[key] ?? "";
            }
            catch (Exception)
            {
                // A missing or unreadable file, or a parse error, also yields "".
                return "";
            }
        }

        /// <summary>
        /// エラーログを書き込みます。
        /// </summary>
        public void WriteErrorLog(string message)
        {
            // Creates the file if needed and appends one timestamped entry per call. IO errors are
            // not caught here.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ERROR_LOG_FILE), DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message + "\r\n");
        }
    }
}
