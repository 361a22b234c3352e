namespace Privano.Neo.Resources {
    /// <summary>
    ///   指定された言語のリソースを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Privano.Neo.Resources.Statements", typeof(Statements).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて同じローケーション (大文字と小文字を区別) で、厳密に型指定されたこのリソース クラスを
        ///   上書きします。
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
        
        internal static string DateTimeRestrictionPattern {
            get {
                return ResourceManager.GetString("DateTimeRestrictionPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   d日 のような型の文字列を調べます。
        /// </summary>
        internal static string DayFormat {
            get {
                return ResourceManager.GetString("DayFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   右揃え、左から2番目 のような型の文字列を調べます。
        /// </summary>
        internal static string FilterLocationX {
            get {
                return ResourceManager.GetString("FilterLocationX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   上揃え、上から2番目 のような型の文字列を調べます。
        /// </summary>
        internal static string FilterLocationY {
            get {
                return ResourceManager.GetString("FilterLocationY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送信箱 のような型の文字列を調べます。
        /// </summary>
        internal static string FlowBoxName {
            get {
                return ResourceManager.GetString("FlowBoxName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続終了を通知 のような型の文字列を調べます。
        /// </summary>
        internal static string IsConnectEndNotified {
            get {
                return ResourceManager.GetString("IsConnectEndNotified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   切断を通知 のような型の文字列を調べます。
        /// </summary>
        internal static string IsDisconnect {
            get {
                return ResourceManager.GetString("IsDisconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル監視を起動 のような型の文字列を調べます。
        /// </summary>
        internal static string IsStartUpFileMonitor {
            get {
                return ResourceManager.GetString("IsStartUpFileMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スケジュール監視を起動 のような型の文字列を調べます。
        /// </summary>
        internal static string IsStartUpScheduler {
            get {
                return ResourceManager.GetString("IsStartUpScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   h:nn のような型の文字列を調べます。
        /// </summary>
        internal static string MinuteTimeFormat {
            get {
                return ResourceManager.GetString("MinuteTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   M月 のような型の文字列を調べます。
        /// </summary>
        internal static string MonthFormat {
            get {
                return ResourceManager.GetString("MonthFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ^(?:[^\/:*?&quot;&lt;&gt;|]+)(?:[^\/:*?&quot;&lt;&gt;|. ])$ のような型の文字列を調べます。
        /// </summary>
        internal static string NameRestrictionPattern {
            get {
                return ResourceManager.GetString("NameRestrictionPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一致する文字列に類似した文字列を検索します。
        /// </summary>
        internal static string NoJaDayFormat {
            get {
                return ResourceManager.GetString("NoJaDayFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一致する文字列に類似した文字列を検索します。
        /// </summary>
        internal static string NoJaMinuteTimeFormat {
            get {
                return ResourceManager.GetString("NoJaMinuteTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一致する文字列に類似した文字列を検索します。
        /// </summary>
        internal static string NoJaTimeFormat {
            get {
                return ResourceManager.GetString("NoJaTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一致する文字列に類似した文字列を検索します。
        /// </summary>
        internal static string OperationLogPainSizeHeight {
            get {
                return ResourceManager.GetString("OperationLogPainSizeHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   con;prn;aux;nul;com1;com2;com3;com4;com5;com6;com7;com8;com9;lpt1;lpt2;lpt3;lpt4;lpt5;lpt6;lpt7;lpt8;lpt9 のような型の文字列を調べます。
        /// </summary>
        internal static string ProhibitedFileNames {
            get {
                return ResourceManager.GetString("ProhibitedFileNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   受信箱 のような型の文字列を調べます。
        /// </summary>
        internal static string ReceiveBoxName {
            get {
                return ResourceManager.GetString("ReceiveBoxName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一致する文字列に類似した文字列を検索します。
        /// </summary>
        internal static string SchedulePainSizeHeight {
            get {
                return ResourceManager.GetString("SchedulePainSizeHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PRIVANO_Neo_Settings のような型の文字列を調べます。
        /// </summary>
        internal static string SetName {
            get {
                return ResourceManager.GetString("SetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HH:mm のような型の文字列を調べます。
        /// </summary>
        internal static string SmallTimeFormat {
            get {
                return ResourceManager.GetString("SmallTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   H時m分s秒f のような型の文字列を調べます。
        /// </summary>
        internal static string TimeFormat {
            get {
                return ResourceManager.GetString("TimeFormat", resourceCulture);
            }
        }
    }
}
