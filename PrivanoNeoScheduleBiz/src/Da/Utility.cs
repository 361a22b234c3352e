/*
 * Holds the schedule settings folder location and the lookup for resources embedded under this
 * namespace.
 */
using System.IO;

namespace Privano.Neo.Schedule.Da
{
    /// <summary>
    /// スケジュールのファイルの場所とリソース
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// スケジュール設定のフォルダ(稼動ディレクトリからの相対パス)
        /// </summary>
        public const string SETTING_PATH_SCHEDULE = Common.FolderSettings + "\\" + Common.FolderSchedule;

        /// <summary>
        /// スケジュール設定ファイル名
        /// </summary>
        public const string FILENAME_SCHEDULE_SETTING = Common.FileScheduleSetting;

        /// <summary>
        /// スケジュール設定のフォルダの絶対パス
        /// </summary>
        public static string ScheduleFolder
        {
            // The path is rebuilt from the Neo root on each access, so it follows whatever
            // GetNeoRoot returns at that moment.
            get { return Path.Combine(Common.GetNeoRoot(), Common.FolderSettings, Common.FolderSchedule); }
        }

        /// <summary>
        /// この名前空間に埋め込んだリソース(Setting.xml のスキーマ SettingXsdPath など)
        /// </summary>
        public static Stream GetResourceStream(string key)
        {
            // The resource name is the namespace plus key; for example, key "X.xsd" looks up
            // "Privano.Neo.Schedule.Da.X.xsd". An unknown key returns null.
            return typeof(Utility).Assembly.GetManifestResourceStream(typeof(Utility).Namespace + "." + key);
        }
    }
}
