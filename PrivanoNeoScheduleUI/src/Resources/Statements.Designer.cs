namespace Privano.Neo.Schedule.UI.Resources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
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
        ///   このクラスによって使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Privano.Neo.Schedule.UI.Resources.Statements", typeof(Statements).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべてのリソース参照に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   この厳密に型指定されたリソース クラスを使用して、すべてのリソース参照に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string ColumnWidthFlowName {
            get {
                return ResourceManager.GetString("ColumnWidthFlowName", resourceCulture);
            }
        }
        
        internal static string ColumnWidthInterval {
            get {
                return ResourceManager.GetString("ColumnWidthInterval", resourceCulture);
            }
        }
        
        internal static string ColumnWidthPrevDateTime {
            get {
                return ResourceManager.GetString("ColumnWidthPrevDateTime", resourceCulture);
            }
        }
        
        internal static string ColumnWidthScheduleDateTime {
            get {
                return ResourceManager.GetString("ColumnWidthScheduleDateTime", resourceCulture);
            }
        }
        
        internal static string ColumnWidthScheduleName {
            get {
                return ResourceManager.GetString("ColumnWidthScheduleName", resourceCulture);
            }
        }
        
        internal static string ColumnWidthStatus {
            get {
                return ResourceManager.GetString("ColumnWidthStatus", resourceCulture);
            }
        }
        
        internal static string ColumnWidthUserNeme {
            get {
                return ResourceManager.GetString("ColumnWidthUserNeme", resourceCulture);
            }
        }
        
        internal static string ExecutingSchedule {
            get {
                return ResourceManager.GetString("ExecutingSchedule", resourceCulture);
            }
        }
        
        internal static string HelpIndex {
            get {
                return ResourceManager.GetString("HelpIndex", resourceCulture);
            }
        }
        
        internal static string JxBox {
            get {
                return ResourceManager.GetString("JxBox", resourceCulture);
            }
        }
        
        internal static string LabelApplicationFlowName {
            get {
                return ResourceManager.GetString("LabelApplicationFlowName", resourceCulture);
            }
        }
        
        internal static string LabelChangeDateTime {
            get {
                return ResourceManager.GetString("LabelChangeDateTime", resourceCulture);
            }
        }
        
        internal static string LabelScheduleDateTime {
            get {
                return ResourceManager.GetString("LabelScheduleDateTime", resourceCulture);
            }
        }
        
        internal static string LabelScheduleName {
            get {
                return ResourceManager.GetString("LabelScheduleName", resourceCulture);
            }
        }
        
        internal static string LabelStatus {
            get {
                return ResourceManager.GetString("LabelStatus", resourceCulture);
            }
        }
        
        internal static string MaxDate {
            get {
                return ResourceManager.GetString("MaxDate", resourceCulture);
            }
        }
        
        internal static string MessageOfDataAdded {
            get {
                return ResourceManager.GetString("MessageOfDataAdded", resourceCulture);
            }
        }
        
        internal static string MessageOfDataChanged {
            get {
                return ResourceManager.GetString("MessageOfDataChanged", resourceCulture);
            }
        }
        
        internal static string MessageOfExistChangeData {
            get {
                return ResourceManager.GetString("MessageOfExistChangeData", resourceCulture);
            }
        }
        
        internal static string MessageOfMaxListCount {
            get {
                return ResourceManager.GetString("MessageOfMaxListCount", resourceCulture);
            }
        }
        
        internal static string MessageOfNotSettingData {
            get {
                return ResourceManager.GetString("MessageOfNotSettingData", resourceCulture);
            }
        }
        
        internal static string MonthlyListFormat {
            get {
                return ResourceManager.GetString("MonthlyListFormat", resourceCulture);
            }
        }
        
        internal static string NameScheduleList {
            get {
                return ResourceManager.GetString("NameScheduleList", resourceCulture);
            }
        }
        
        internal static string NotChangeData {
            get {
                return ResourceManager.GetString("NotChangeData", resourceCulture);
            }
        }
        
        internal static string NotChangeStatus {
            get {
                return ResourceManager.GetString("NotChangeStatus", resourceCulture);
            }
        }
        
        internal static string NotDisplayPastSchedule {
            get {
                return ResourceManager.GetString("NotDisplayPastSchedule", resourceCulture);
            }
        }
        
        internal static string NotScheduleData {
            get {
                return ResourceManager.GetString("NotScheduleData", resourceCulture);
            }
        }
        
        internal static string NotSettingData {
            get {
                return ResourceManager.GetString("NotSettingData", resourceCulture);
            }
        }
        
        internal static string StatusCancel {
            get {
                return ResourceManager.GetString("StatusCancel", resourceCulture);
            }
        }
        
        internal static string StatusChange {
            get {
                return ResourceManager.GetString("StatusChange", resourceCulture);
            }
        }
        
        internal static string TitleOfChangeScheduleDateTime {
            get {
                return ResourceManager.GetString("TitleOfChangeScheduleDateTime", resourceCulture);
            }
        }
        
        internal static string UndecidedEnd {
            get {
                return ResourceManager.GetString("UndecidedEnd", resourceCulture);
            }
        }
        
        internal static string UpdateScheduleList {
            get {
                return ResourceManager.GetString("UpdateScheduleList", resourceCulture);
            }
        }
        
        internal static string XPcalScheduleLocationY {
            get {
                return ResourceManager.GetString("XPcalScheduleLocationY", resourceCulture);
            }
        }
        
        internal static string XPlstMonthlyLocationY {
            get {
                return ResourceManager.GetString("XPlstMonthlyLocationY", resourceCulture);
            }
        }
        
        internal static string XPlstMonthlySizeHeight {
            get {
                return ResourceManager.GetString("XPlstMonthlySizeHeight", resourceCulture);
            }
        }
        
        internal static string XPlstMonthlySizeWidth {
            get {
                return ResourceManager.GetString("XPlstMonthlySizeWidth", resourceCulture);
            }
        }
        
        internal static string XPrdoMonthlyLocationY {
            get {
                return ResourceManager.GetString("XPrdoMonthlyLocationY", resourceCulture);
            }
        }
        
        internal static string XPSpliterDistance {
            get {
                return ResourceManager.GetString("XPSpliterDistance", resourceCulture);
            }
        }
    }
}
