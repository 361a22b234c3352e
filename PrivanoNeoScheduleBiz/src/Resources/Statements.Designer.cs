namespace Privano.Neo.Schedule.Biz.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Statements {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Statements() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Privano.Neo.Schedule.Biz.Resources.Statements", typeof(Statements).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ローカライズされた「停止」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「日単位」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「日付」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「指定期間に」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DateRange {
            get {
                return ResourceManager.GetString("DateRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「1900/01/01 00:00」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DefaultDate {
            get {
                return ResourceManager.GetString("DefaultDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「月末」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EndMonth {
            get {
                return ResourceManager.GetString("EndMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「実施済み」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecutedSchedule {
            get {
                return ResourceManager.GetString("ExecutedSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「実行終了時刻は、実行開始時刻と同じか、それより遅くして下さい。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecutePeriodCheck1 {
            get {
                return ResourceManager.GetString("ExecutePeriodCheck1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「実行終了時刻は、空欄にするか、実行開始時刻と同じか、それより遅くして下さい。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecutePeriodCheck2 {
            get {
                return ResourceManager.GetString("ExecutePeriodCheck2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「実行中」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Executing {
            get {
                return ResourceManager.GetString("Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「実行中の予定」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecutingSchedule {
            get {
                return ResourceManager.GetString("ExecutingSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「異常終了」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Failure {
            get {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「フロー」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowBox {
            get {
                return ResourceManager.GetString("FlowBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「9999/12/31 23:59」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MaxDate {
            get {
                return ResourceManager.GetString("MaxDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「Setting.xml ファイルにこの値を記述すると、間隔の最大値を変更できます。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MaxInterval {
            get {
                return ResourceManager.GetString("MaxInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「ディスクフル状態のため、強制終了しました。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageOfDiskFull {
            get {
                return ResourceManager.GetString("MessageOfDiskFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「処理対象が見つからなかったため、処理を終了しました。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageOfNotSettingData {
            get {
                return ResourceManager.GetString("MessageOfNotSettingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「月単位」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「NextScheduleEncoding」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string NextScheduleEncoding {
            get {
                return ResourceManager.GetString("NextScheduleEncoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「選択したフローには、ファイルがありません。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoFileOfFlow {
            get {
                return ResourceManager.GetString("NoFileOfFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「設定データがないため、このカレンダーは無効となっています」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoSettingData {
            get {
                return ResourceManager.GetString("NoSettingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「変更リストテーブルのデータが変化なし」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotChangeStatus {
            get {
                return ResourceManager.GetString("NotChangeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「次回実行時刻を取得できません」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotGetScheduleDateTime {
            get {
                return ResourceManager.GetString("NotGetScheduleDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「同時起動は、できません。」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SameTimeNotExecute {
            get {
                return ResourceManager.GetString("SameTimeNotExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「SettingData更新」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SettingDataUpdate {
            get {
                return ResourceManager.GetString("SettingDataUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「正常終了」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「手動実行の変更」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleChangeStatus {
            get {
                return ResourceManager.GetString("TitleChangeStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「予定表設定」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TitleScheduleSetting {
            get {
                return ResourceManager.GetString("TitleScheduleSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「未定」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Undecided {
            get {
                return ResourceManager.GetString("Undecided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「立てません」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnExecute {
            get {
                return ResourceManager.GetString("UnExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「実行予定リスト更新」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UpdateScheduleList {
            get {
                return ResourceManager.GetString("UpdateScheduleList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「待機中」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wait {
            get {
                return ResourceManager.GetString("Wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた「週単位」に類似した型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Weekly {
            get {
                return ResourceManager.GetString("Weekly", resourceCulture);
            }
        }
    }
}
