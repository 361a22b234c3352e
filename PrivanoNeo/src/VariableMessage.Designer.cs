namespace Privano.Neo {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VariableMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VariableMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Privano.Neo.VariableMessage", typeof(VariableMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドし、
        ///   このクラスに対するリソース アクセスなどを行えるようにします。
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
        
        internal static string V10000000 {
            get {
                return ResourceManager.GetString("V10000000", resourceCulture);
            }
        }
        
        internal static string V10000001 {
            get {
                return ResourceManager.GetString("V10000001", resourceCulture);
            }
        }
        
        internal static string V10000002 {
            get {
                return ResourceManager.GetString("V10000002", resourceCulture);
            }
        }
        
        internal static string V10000003 {
            get {
                return ResourceManager.GetString("V10000003", resourceCulture);
            }
        }
        
        internal static string V10000004 {
            get {
                return ResourceManager.GetString("V10000004", resourceCulture);
            }
        }
        
        internal static string V10000005 {
            get {
                return ResourceManager.GetString("V10000005", resourceCulture);
            }
        }
        
        internal static string V10000006 {
            get {
                return ResourceManager.GetString("V10000006", resourceCulture);
            }
        }
        
        internal static string V10000007 {
            get {
                return ResourceManager.GetString("V10000007", resourceCulture);
            }
        }
        
        internal static string V10000008 {
            get {
                return ResourceManager.GetString("V10000008", resourceCulture);
            }
        }
        
        internal static string V10000009 {
            get {
                return ResourceManager.GetString("V10000009", resourceCulture);
            }
        }
        
        internal static string V10000010 {
            get {
                return ResourceManager.GetString("V10000010", resourceCulture);
            }
        }
        
        internal static string V10000011 {
            get {
                return ResourceManager.GetString("V10000011", resourceCulture);
            }
        }
        
        internal static string V10000012 {
            get {
                return ResourceManager.GetString("V10000012", resourceCulture);
            }
        }
        
        internal static string V10000013 {
            get {
                return ResourceManager.GetString("V10000013", resourceCulture);
            }
        }
        
        internal static string V10000014 {
            get {
                return ResourceManager.GetString("V10000014", resourceCulture);
            }
        }
        
        internal static string V10000015 {
            get {
                return ResourceManager.GetString("V10000015", resourceCulture);
            }
        }
        
        internal static string V10000016 {
            get {
                return ResourceManager.GetString("V10000016", resourceCulture);
            }
        }
        
        internal static string V10000017 {
            get {
                return ResourceManager.GetString("V10000017", resourceCulture);
            }
        }
        
        internal static string V10000018 {
            get {
                return ResourceManager.GetString("V10000018", resourceCulture);
            }
        }
        
        internal static string V10000019 {
            get {
                return ResourceManager.GetString("V10000019", resourceCulture);
            }
        }
        
        internal static string V10000020 {
            get {
                return ResourceManager.GetString("V10000020", resourceCulture);
            }
        }
        
        internal static string V10000021 {
            get {
                return ResourceManager.GetString("V10000021", resourceCulture);
            }
        }
        
        internal static string V10000022 {
            get {
                return ResourceManager.GetString("V10000022", resourceCulture);
            }
        }
        
        internal static string V10000023 {
            get {
                return ResourceManager.GetString("V10000023", resourceCulture);
            }
        }
        
        internal static string V10000024 {
            get {
                return ResourceManager.GetString("V10000024", resourceCulture);
            }
        }
        
        internal static string V10000025 {
            get {
                return ResourceManager.GetString("V10000025", resourceCulture);
            }
        }
        
        internal static string V10000026 {
            get {
                return ResourceManager.GetString("V10000026", resourceCulture);
            }
        }
        
        internal static string V10000027 {
            get {
                return ResourceManager.GetString("V10000027", resourceCulture);
            }
        }
        
        internal static string V10000028 {
            get {
                return ResourceManager.GetString("V10000028", resourceCulture);
            }
        }
        
        internal static string V10000029 {
            get {
                return ResourceManager.GetString("V10000029", resourceCulture);
            }
        }
        
        internal static string V10000030 {
            get {
                return ResourceManager.GetString("V10000030", resourceCulture);
            }
        }
        
        internal static string V10000031 {
            get {
                return ResourceManager.GetString("V10000031", resourceCulture);
            }
        }
        
        internal static string V10000032 {
            get {
                return ResourceManager.GetString("V10000032", resourceCulture);
            }
        }
        
        internal static string V10000033 {
            get {
                return ResourceManager.GetString("V10000033", resourceCulture);
            }
        }
        
        internal static string V10000034 {
            get {
                return ResourceManager.GetString("V10000034", resourceCulture);
            }
        }
        
        internal static string V10000035 {
            get {
                return ResourceManager.GetString("V10000035", resourceCulture);
            }
        }
        
        internal static string V10000036 {
            get {
                return ResourceManager.GetString("V10000036", resourceCulture);
            }
        }
        
        internal static string V10000037 {
            get {
                return ResourceManager.GetString("V10000037", resourceCulture);
            }
        }
        
        internal static string V10000038 {
            get {
                return ResourceManager.GetString("V10000038", resourceCulture);
            }
        }
        
        internal static string V10000039 {
            get {
                return ResourceManager.GetString("V10000039", resourceCulture);
            }
        }
        
        internal static string V10000040 {
            get {
                return ResourceManager.GetString("V10000040", resourceCulture);
            }
        }
        
        internal static string V10101001 {
            get {
                return ResourceManager.GetString("V10101001", resourceCulture);
            }
        }
        
        internal static string V10101002 {
            get {
                return ResourceManager.GetString("V10101002", resourceCulture);
            }
        }
        
        internal static string V10105000 {
            get {
                return ResourceManager.GetString("V10105000", resourceCulture);
            }
        }
        
        internal static string V10105001 {
            get {
                return ResourceManager.GetString("V10105001", resourceCulture);
            }
        }
        
        internal static string V10105002 {
            get {
                return ResourceManager.GetString("V10105002", resourceCulture);
            }
        }
        
        internal static string V10105003 {
            get {
                return ResourceManager.GetString("V10105003", resourceCulture);
            }
        }
        
        internal static string V10105004 {
            get {
                return ResourceManager.GetString("V10105004", resourceCulture);
            }
        }
        
        internal static string V10105005 {
            get {
                return ResourceManager.GetString("V10105005", resourceCulture);
            }
        }
        
        internal static string V10105006 {
            get {
                return ResourceManager.GetString("V10105006", resourceCulture);
            }
        }
        
        internal static string V10105007 {
            get {
                return ResourceManager.GetString("V10105007", resourceCulture);
            }
        }
        
        internal static string V10105008 {
            get {
                return ResourceManager.GetString("V10105008", resourceCulture);
            }
        }
        
        internal static string V10106000 {
            get {
                return ResourceManager.GetString("V10106000", resourceCulture);
            }
        }
        
        internal static string V10106001 {
            get {
                return ResourceManager.GetString("V10106001", resourceCulture);
            }
        }
        
        internal static string V10106002 {
            get {
                return ResourceManager.GetString("V10106002", resourceCulture);
            }
        }
        
        internal static string V10106003 {
            get {
                return ResourceManager.GetString("V10106003", resourceCulture);
            }
        }
        
        internal static string V10106004 {
            get {
                return ResourceManager.GetString("V10106004", resourceCulture);
            }
        }
        
        internal static string V10106005 {
            get {
                return ResourceManager.GetString("V10106005", resourceCulture);
            }
        }
        
        internal static string V10106006 {
            get {
                return ResourceManager.GetString("V10106006", resourceCulture);
            }
        }
        
        internal static string V10106007 {
            get {
                return ResourceManager.GetString("V10106007", resourceCulture);
            }
        }
        
        internal static string V10106008 {
            get {
                return ResourceManager.GetString("V10106008", resourceCulture);
            }
        }
        
        internal static string V10107000 {
            get {
                return ResourceManager.GetString("V10107000", resourceCulture);
            }
        }
        
        internal static string V10201000 {
            get {
                return ResourceManager.GetString("V10201000", resourceCulture);
            }
        }
        
        internal static string V10201001 {
            get {
                return ResourceManager.GetString("V10201001", resourceCulture);
            }
        }
        
        internal static string V10201002 {
            get {
                return ResourceManager.GetString("V10201002", resourceCulture);
            }
        }
        
        internal static string V10201003 {
            get {
                return ResourceManager.GetString("V10201003", resourceCulture);
            }
        }
        
        internal static string V10201004 {
            get {
                return ResourceManager.GetString("V10201004", resourceCulture);
            }
        }
        
        internal static string V10201005 {
            get {
                return ResourceManager.GetString("V10201005", resourceCulture);
            }
        }
        
        internal static string V10201006 {
            get {
                return ResourceManager.GetString("V10201006", resourceCulture);
            }
        }
        
        internal static string V10201007 {
            get {
                return ResourceManager.GetString("V10201007", resourceCulture);
            }
        }
        
        internal static string V10201008 {
            get {
                return ResourceManager.GetString("V10201008", resourceCulture);
            }
        }
        
        internal static string V10201009 {
            get {
                return ResourceManager.GetString("V10201009", resourceCulture);
            }
        }
        
        internal static string V10201010 {
            get {
                return ResourceManager.GetString("V10201010", resourceCulture);
            }
        }
        
        internal static string V10201011 {
            get {
                return ResourceManager.GetString("V10201011", resourceCulture);
            }
        }
        
        internal static string V10201012 {
            get {
                return ResourceManager.GetString("V10201012", resourceCulture);
            }
        }
        
        internal static string V10201013 {
            get {
                return ResourceManager.GetString("V10201013", resourceCulture);
            }
        }
        
        internal static string V10201014 {
            get {
                return ResourceManager.GetString("V10201014", resourceCulture);
            }
        }
        
        internal static string V10201015 {
            get {
                return ResourceManager.GetString("V10201015", resourceCulture);
            }
        }
        
        internal static string V10201016 {
            get {
                return ResourceManager.GetString("V10201016", resourceCulture);
            }
        }
        
        internal static string V10201017 {
            get {
                return ResourceManager.GetString("V10201017", resourceCulture);
            }
        }
        
        internal static string V10201018 {
            get {
                return ResourceManager.GetString("V10201018", resourceCulture);
            }
        }
        
        internal static string V10201019 {
            get {
                return ResourceManager.GetString("V10201019", resourceCulture);
            }
        }
        
        internal static string V10201020 {
            get {
                return ResourceManager.GetString("V10201020", resourceCulture);
            }
        }
        
        internal static string V10201021 {
            get {
                return ResourceManager.GetString("V10201021", resourceCulture);
            }
        }
        
        internal static string V10201022 {
            get {
                return ResourceManager.GetString("V10201022", resourceCulture);
            }
        }
        
        internal static string V10201023 {
            get {
                return ResourceManager.GetString("V10201023", resourceCulture);
            }
        }
        
        internal static string V10201024 {
            get {
                return ResourceManager.GetString("V10201024", resourceCulture);
            }
        }
        
        internal static string V10201025 {
            get {
                return ResourceManager.GetString("V10201025", resourceCulture);
            }
        }
        
        internal static string V10201026 {
            get {
                return ResourceManager.GetString("V10201026", resourceCulture);
            }
        }
        
        internal static string V10201050 {
            get {
                return ResourceManager.GetString("V10201050", resourceCulture);
            }
        }
        
        internal static string V10201051 {
            get {
                return ResourceManager.GetString("V10201051", resourceCulture);
            }
        }
        
        internal static string V10201052 {
            get {
                return ResourceManager.GetString("V10201052", resourceCulture);
            }
        }
        
        internal static string V10201053 {
            get {
                return ResourceManager.GetString("V10201053", resourceCulture);
            }
        }
        
        internal static string V10201054 {
            get {
                return ResourceManager.GetString("V10201054", resourceCulture);
            }
        }
        
        internal static string V10201055 {
            get {
                return ResourceManager.GetString("V10201055", resourceCulture);
            }
        }
        
        internal static string V10201056 {
            get {
                return ResourceManager.GetString("V10201056", resourceCulture);
            }
        }
        
        internal static string V10201057 {
            get {
                return ResourceManager.GetString("V10201057", resourceCulture);
            }
        }
        
        internal static string V10201058 {
            get {
                return ResourceManager.GetString("V10201058", resourceCulture);
            }
        }
        
        internal static string V10201059 {
            get {
                return ResourceManager.GetString("V10201059", resourceCulture);
            }
        }
        
        internal static string V10201060 {
            get {
                return ResourceManager.GetString("V10201060", resourceCulture);
            }
        }
        
        internal static string V10201061 {
            get {
                return ResourceManager.GetString("V10201061", resourceCulture);
            }
        }
        
        internal static string V10201062 {
            get {
                return ResourceManager.GetString("V10201062", resourceCulture);
            }
        }
        
        internal static string V10201101 {
            get {
                return ResourceManager.GetString("V10201101", resourceCulture);
            }
        }
        
        internal static string V10201102 {
            get {
                return ResourceManager.GetString("V10201102", resourceCulture);
            }
        }
        
        internal static string V10201103 {
            get {
                return ResourceManager.GetString("V10201103", resourceCulture);
            }
        }
        
        internal static string V10201104 {
            get {
                return ResourceManager.GetString("V10201104", resourceCulture);
            }
        }
        
        internal static string V10201105 {
            get {
                return ResourceManager.GetString("V10201105", resourceCulture);
            }
        }
        
        internal static string V10201106 {
            get {
                return ResourceManager.GetString("V10201106", resourceCulture);
            }
        }
        
        internal static string V10201107 {
            get {
                return ResourceManager.GetString("V10201107", resourceCulture);
            }
        }
        
        internal static string V10201108 {
            get {
                return ResourceManager.GetString("V10201108", resourceCulture);
            }
        }
        
        internal static string V10201109 {
            get {
                return ResourceManager.GetString("V10201109", resourceCulture);
            }
        }
        
        internal static string V10201110 {
            get {
                return ResourceManager.GetString("V10201110", resourceCulture);
            }
        }
        
        internal static string V10201111 {
            get {
                return ResourceManager.GetString("V10201111", resourceCulture);
            }
        }
        
        internal static string V10201112 {
            get {
                return ResourceManager.GetString("V10201112", resourceCulture);
            }
        }
        
        internal static string V10201113 {
            get {
                return ResourceManager.GetString("V10201113", resourceCulture);
            }
        }
        
        internal static string V10201114 {
            get {
                return ResourceManager.GetString("V10201114", resourceCulture);
            }
        }
        
        internal static string V10201115 {
            get {
                return ResourceManager.GetString("V10201115", resourceCulture);
            }
        }
        
        internal static string V10201116 {
            get {
                return ResourceManager.GetString("V10201116", resourceCulture);
            }
        }
        
        internal static string V10201117 {
            get {
                return ResourceManager.GetString("V10201117", resourceCulture);
            }
        }
        
        internal static string V10201118 {
            get {
                return ResourceManager.GetString("V10201118", resourceCulture);
            }
        }
        
        internal static string V10201119 {
            get {
                return ResourceManager.GetString("V10201119", resourceCulture);
            }
        }
        
        internal static string V10201120 {
            get {
                return ResourceManager.GetString("V10201120", resourceCulture);
            }
        }
        
        internal static string V10201121 {
            get {
                return ResourceManager.GetString("V10201121", resourceCulture);
            }
        }
        
        internal static string V10201122 {
            get {
                return ResourceManager.GetString("V10201122", resourceCulture);
            }
        }
        
        internal static string V10201123 {
            get {
                return ResourceManager.GetString("V10201123", resourceCulture);
            }
        }
        
        internal static string V10201124 {
            get {
                return ResourceManager.GetString("V10201124", resourceCulture);
            }
        }
        
        internal static string V10201125 {
            get {
                return ResourceManager.GetString("V10201125", resourceCulture);
            }
        }
        
        internal static string V10201126 {
            get {
                return ResourceManager.GetString("V10201126", resourceCulture);
            }
        }
        
        internal static string V10201127 {
            get {
                return ResourceManager.GetString("V10201127", resourceCulture);
            }
        }
        
        internal static string V10201128 {
            get {
                return ResourceManager.GetString("V10201128", resourceCulture);
            }
        }
        
        internal static string V10201129 {
            get {
                return ResourceManager.GetString("V10201129", resourceCulture);
            }
        }
        
        internal static string V10201130 {
            get {
                return ResourceManager.GetString("V10201130", resourceCulture);
            }
        }
        
        internal static string V10201131 {
            get {
                return ResourceManager.GetString("V10201131", resourceCulture);
            }
        }
        
        internal static string V10201132 {
            get {
                return ResourceManager.GetString("V10201132", resourceCulture);
            }
        }
        
        internal static string V10201133 {
            get {
                return ResourceManager.GetString("V10201133", resourceCulture);
            }
        }
        
        internal static string V10201201 {
            get {
                return ResourceManager.GetString("V10201201", resourceCulture);
            }
        }
        
        internal static string V10201202 {
            get {
                return ResourceManager.GetString("V10201202", resourceCulture);
            }
        }
        
        internal static string V10201203 {
            get {
                return ResourceManager.GetString("V10201203", resourceCulture);
            }
        }
        
        internal static string V10201204 {
            get {
                return ResourceManager.GetString("V10201204", resourceCulture);
            }
        }
        
        internal static string V10201205 {
            get {
                return ResourceManager.GetString("V10201205", resourceCulture);
            }
        }
        
        internal static string V10201206 {
            get {
                return ResourceManager.GetString("V10201206", resourceCulture);
            }
        }
        
        internal static string V10201207 {
            get {
                return ResourceManager.GetString("V10201207", resourceCulture);
            }
        }
        
        internal static string V10201208 {
            get {
                return ResourceManager.GetString("V10201208", resourceCulture);
            }
        }
        
        internal static string V10201209 {
            get {
                return ResourceManager.GetString("V10201209", resourceCulture);
            }
        }
        
        internal static string V10201210 {
            get {
                return ResourceManager.GetString("V10201210", resourceCulture);
            }
        }
        
        internal static string V10201211 {
            get {
                return ResourceManager.GetString("V10201211", resourceCulture);
            }
        }
        
        internal static string V10201301 {
            get {
                return ResourceManager.GetString("V10201301", resourceCulture);
            }
        }
        
        internal static string V10201302 {
            get {
                return ResourceManager.GetString("V10201302", resourceCulture);
            }
        }
        
        internal static string V10201303 {
            get {
                return ResourceManager.GetString("V10201303", resourceCulture);
            }
        }
        
        internal static string V10201304 {
            get {
                return ResourceManager.GetString("V10201304", resourceCulture);
            }
        }
        
        internal static string V10201305 {
            get {
                return ResourceManager.GetString("V10201305", resourceCulture);
            }
        }
        
        internal static string V10201306 {
            get {
                return ResourceManager.GetString("V10201306", resourceCulture);
            }
        }
        
        internal static string V10201307 {
            get {
                return ResourceManager.GetString("V10201307", resourceCulture);
            }
        }
        
        internal static string V10201308 {
            get {
                return ResourceManager.GetString("V10201308", resourceCulture);
            }
        }
        
        internal static string V10201309 {
            get {
                return ResourceManager.GetString("V10201309", resourceCulture);
            }
        }
        
        internal static string V10201310 {
            get {
                return ResourceManager.GetString("V10201310", resourceCulture);
            }
        }
        
        internal static string V10201311 {
            get {
                return ResourceManager.GetString("V10201311", resourceCulture);
            }
        }
        
        internal static string V10201401 {
            get {
                return ResourceManager.GetString("V10201401", resourceCulture);
            }
        }
        
        internal static string V10201402 {
            get {
                return ResourceManager.GetString("V10201402", resourceCulture);
            }
        }
        
        internal static string V10201403 {
            get {
                return ResourceManager.GetString("V10201403", resourceCulture);
            }
        }
        
        internal static string V10201404 {
            get {
                return ResourceManager.GetString("V10201404", resourceCulture);
            }
        }
        
        internal static string V10201405 {
            get {
                return ResourceManager.GetString("V10201405", resourceCulture);
            }
        }
        
        internal static string V10201406 {
            get {
                return ResourceManager.GetString("V10201406", resourceCulture);
            }
        }
        
        internal static string V10201407 {
            get {
                return ResourceManager.GetString("V10201407", resourceCulture);
            }
        }
        
        internal static string V10201408 {
            get {
                return ResourceManager.GetString("V10201408", resourceCulture);
            }
        }
        
        internal static string V10201409 {
            get {
                return ResourceManager.GetString("V10201409", resourceCulture);
            }
        }
        
        internal static string V10201410 {
            get {
                return ResourceManager.GetString("V10201410", resourceCulture);
            }
        }
        
        internal static string V10201411 {
            get {
                return ResourceManager.GetString("V10201411", resourceCulture);
            }
        }
        
        internal static string V10201501 {
            get {
                return ResourceManager.GetString("V10201501", resourceCulture);
            }
        }
        
        internal static string V10201502 {
            get {
                return ResourceManager.GetString("V10201502", resourceCulture);
            }
        }
        
        internal static string V10201503 {
            get {
                return ResourceManager.GetString("V10201503", resourceCulture);
            }
        }
        
        internal static string V10201504 {
            get {
                return ResourceManager.GetString("V10201504", resourceCulture);
            }
        }
        
        internal static string V10201505 {
            get {
                return ResourceManager.GetString("V10201505", resourceCulture);
            }
        }
        
        internal static string V10201506 {
            get {
                return ResourceManager.GetString("V10201506", resourceCulture);
            }
        }
        
        internal static string V10201507 {
            get {
                return ResourceManager.GetString("V10201507", resourceCulture);
            }
        }
        
        internal static string V10201508 {
            get {
                return ResourceManager.GetString("V10201508", resourceCulture);
            }
        }
        
        internal static string V10201509 {
            get {
                return ResourceManager.GetString("V10201509", resourceCulture);
            }
        }
        
        internal static string V10201510 {
            get {
                return ResourceManager.GetString("V10201510", resourceCulture);
            }
        }
        
        internal static string V10201511 {
            get {
                return ResourceManager.GetString("V10201511", resourceCulture);
            }
        }
        
        internal static string V10201512 {
            get {
                return ResourceManager.GetString("V10201512", resourceCulture);
            }
        }
        
        internal static string V10201513 {
            get {
                return ResourceManager.GetString("V10201513", resourceCulture);
            }
        }
        
        internal static string V10201514 {
            get {
                return ResourceManager.GetString("V10201514", resourceCulture);
            }
        }
        
        internal static string V10201515 {
            get {
                return ResourceManager.GetString("V10201515", resourceCulture);
            }
        }
        
        internal static string V10201516 {
            get {
                return ResourceManager.GetString("V10201516", resourceCulture);
            }
        }
        
        internal static string V10201517 {
            get {
                return ResourceManager.GetString("V10201517", resourceCulture);
            }
        }
        
        internal static string V10201518 {
            get {
                return ResourceManager.GetString("V10201518", resourceCulture);
            }
        }
        
        internal static string V10201601 {
            get {
                return ResourceManager.GetString("V10201601", resourceCulture);
            }
        }
        
        internal static string V10201602 {
            get {
                return ResourceManager.GetString("V10201602", resourceCulture);
            }
        }
        
        internal static string V10201603 {
            get {
                return ResourceManager.GetString("V10201603", resourceCulture);
            }
        }
        
        internal static string V10201604 {
            get {
                return ResourceManager.GetString("V10201604", resourceCulture);
            }
        }
        
        internal static string V10201605 {
            get {
                return ResourceManager.GetString("V10201605", resourceCulture);
            }
        }
        
        internal static string V10201606 {
            get {
                return ResourceManager.GetString("V10201606", resourceCulture);
            }
        }
        
        internal static string V10201607 {
            get {
                return ResourceManager.GetString("V10201607", resourceCulture);
            }
        }
        
        internal static string V10201608 {
            get {
                return ResourceManager.GetString("V10201608", resourceCulture);
            }
        }
        
        internal static string V10201609 {
            get {
                return ResourceManager.GetString("V10201609", resourceCulture);
            }
        }
        
        internal static string V10201610 {
            get {
                return ResourceManager.GetString("V10201610", resourceCulture);
            }
        }
        
        internal static string V10201611 {
            get {
                return ResourceManager.GetString("V10201611", resourceCulture);
            }
        }
        
        internal static string V10201612 {
            get {
                return ResourceManager.GetString("V10201612", resourceCulture);
            }
        }
        
        internal static string V10201613 {
            get {
                return ResourceManager.GetString("V10201613", resourceCulture);
            }
        }
        
        internal static string V10201614 {
            get {
                return ResourceManager.GetString("V10201614", resourceCulture);
            }
        }
        
        internal static string V10201615 {
            get {
                return ResourceManager.GetString("V10201615", resourceCulture);
            }
        }
        
        internal static string V10201616 {
            get {
                return ResourceManager.GetString("V10201616", resourceCulture);
            }
        }
        
        internal static string V10201617 {
            get {
                return ResourceManager.GetString("V10201617", resourceCulture);
            }
        }
        
        internal static string V10201701 {
            get {
                return ResourceManager.GetString("V10201701", resourceCulture);
            }
        }
        
        internal static string V10201702 {
            get {
                return ResourceManager.GetString("V10201702", resourceCulture);
            }
        }
        
        internal static string V10201703 {
            get {
                return ResourceManager.GetString("V10201703", resourceCulture);
            }
        }
        
        internal static string V10201704 {
            get {
                return ResourceManager.GetString("V10201704", resourceCulture);
            }
        }
        
        internal static string V10201705 {
            get {
                return ResourceManager.GetString("V10201705", resourceCulture);
            }
        }
        
        internal static string V10201706 {
            get {
                return ResourceManager.GetString("V10201706", resourceCulture);
            }
        }
        
        internal static string V10201707 {
            get {
                return ResourceManager.GetString("V10201707", resourceCulture);
            }
        }
        
        internal static string V10201708 {
            get {
                return ResourceManager.GetString("V10201708", resourceCulture);
            }
        }
        
        internal static string V10201709 {
            get {
                return ResourceManager.GetString("V10201709", resourceCulture);
            }
        }
        
        internal static string V10201710 {
            get {
                return ResourceManager.GetString("V10201710", resourceCulture);
            }
        }
        
        internal static string V10201711 {
            get {
                return ResourceManager.GetString("V10201711", resourceCulture);
            }
        }
        
        internal static string V10201712 {
            get {
                return ResourceManager.GetString("V10201712", resourceCulture);
            }
        }
        
        internal static string V10201713 {
            get {
                return ResourceManager.GetString("V10201713", resourceCulture);
            }
        }
        
        internal static string V10201714 {
            get {
                return ResourceManager.GetString("V10201714", resourceCulture);
            }
        }
        
        internal static string V10201715 {
            get {
                return ResourceManager.GetString("V10201715", resourceCulture);
            }
        }
        
        internal static string V10201750 {
            get {
                return ResourceManager.GetString("V10201750", resourceCulture);
            }
        }
        
        internal static string V10201751 {
            get {
                return ResourceManager.GetString("V10201751", resourceCulture);
            }
        }
        
        internal static string V10201752 {
            get {
                return ResourceManager.GetString("V10201752", resourceCulture);
            }
        }
        
        internal static string V10201753 {
            get {
                return ResourceManager.GetString("V10201753", resourceCulture);
            }
        }
        
        internal static string V10201754 {
            get {
                return ResourceManager.GetString("V10201754", resourceCulture);
            }
        }
        
        internal static string V10201800 {
            get {
                return ResourceManager.GetString("V10201800", resourceCulture);
            }
        }
        
        internal static string V10201801 {
            get {
                return ResourceManager.GetString("V10201801", resourceCulture);
            }
        }
        
        internal static string V10201802 {
            get {
                return ResourceManager.GetString("V10201802", resourceCulture);
            }
        }
        
        internal static string V10201840 {
            get {
                return ResourceManager.GetString("V10201840", resourceCulture);
            }
        }
        
        internal static string V10201841 {
            get {
                return ResourceManager.GetString("V10201841", resourceCulture);
            }
        }
        
        internal static string V10201842 {
            get {
                return ResourceManager.GetString("V10201842", resourceCulture);
            }
        }
        
        internal static string V10201843 {
            get {
                return ResourceManager.GetString("V10201843", resourceCulture);
            }
        }
        
        internal static string V10201844 {
            get {
                return ResourceManager.GetString("V10201844", resourceCulture);
            }
        }
        
        internal static string V10201850 {
            get {
                return ResourceManager.GetString("V10201850", resourceCulture);
            }
        }
        
        internal static string V10201851 {
            get {
                return ResourceManager.GetString("V10201851", resourceCulture);
            }
        }
        
        internal static string V10201852 {
            get {
                return ResourceManager.GetString("V10201852", resourceCulture);
            }
        }
        
        internal static string V10201853 {
            get {
                return ResourceManager.GetString("V10201853", resourceCulture);
            }
        }
        
        internal static string V10201870 {
            get {
                return ResourceManager.GetString("V10201870", resourceCulture);
            }
        }
        
        internal static string V10201871 {
            get {
                return ResourceManager.GetString("V10201871", resourceCulture);
            }
        }
        
        internal static string V10201872 {
            get {
                return ResourceManager.GetString("V10201872", resourceCulture);
            }
        }
        
        internal static string V10201873 {
            get {
                return ResourceManager.GetString("V10201873", resourceCulture);
            }
        }
        
        internal static string V10201874 {
            get {
                return ResourceManager.GetString("V10201874", resourceCulture);
            }
        }
        
        internal static string V10201875 {
            get {
                return ResourceManager.GetString("V10201875", resourceCulture);
            }
        }
        
        internal static string V10201876 {
            get {
                return ResourceManager.GetString("V10201876", resourceCulture);
            }
        }
        
        internal static string V10201877 {
            get {
                return ResourceManager.GetString("V10201877", resourceCulture);
            }
        }
        
        internal static string V10201878 {
            get {
                return ResourceManager.GetString("V10201878", resourceCulture);
            }
        }
        
        internal static string V10201879 {
            get {
                return ResourceManager.GetString("V10201879", resourceCulture);
            }
        }
        
        internal static string V10201880 {
            get {
                return ResourceManager.GetString("V10201880", resourceCulture);
            }
        }
        
        internal static string V10201881 {
            get {
                return ResourceManager.GetString("V10201881", resourceCulture);
            }
        }
        
        internal static string V10201900 {
            get {
                return ResourceManager.GetString("V10201900", resourceCulture);
            }
        }
        
        internal static string V10201901 {
            get {
                return ResourceManager.GetString("V10201901", resourceCulture);
            }
        }
        
        internal static string V10201902 {
            get {
                return ResourceManager.GetString("V10201902", resourceCulture);
            }
        }
        
        internal static string V10201903 {
            get {
                return ResourceManager.GetString("V10201903", resourceCulture);
            }
        }
        
        internal static string V10201904 {
            get {
                return ResourceManager.GetString("V10201904", resourceCulture);
            }
        }
        
        internal static string V10201905 {
            get {
                return ResourceManager.GetString("V10201905", resourceCulture);
            }
        }
        
        internal static string V10201906 {
            get {
                return ResourceManager.GetString("V10201906", resourceCulture);
            }
        }
        
        internal static string V10201907 {
            get {
                return ResourceManager.GetString("V10201907", resourceCulture);
            }
        }
        
        internal static string V10201908 {
            get {
                return ResourceManager.GetString("V10201908", resourceCulture);
            }
        }
        
        internal static string V10201910 {
            get {
                return ResourceManager.GetString("V10201910", resourceCulture);
            }
        }
        
        internal static string V10201911 {
            get {
                return ResourceManager.GetString("V10201911", resourceCulture);
            }
        }
        
        internal static string V10201912 {
            get {
                return ResourceManager.GetString("V10201912", resourceCulture);
            }
        }
        
        internal static string V10201913 {
            get {
                return ResourceManager.GetString("V10201913", resourceCulture);
            }
        }
        
        internal static string V10201914 {
            get {
                return ResourceManager.GetString("V10201914", resourceCulture);
            }
        }
        
        internal static string V10201915 {
            get {
                return ResourceManager.GetString("V10201915", resourceCulture);
            }
        }
        
        internal static string V10201916 {
            get {
                return ResourceManager.GetString("V10201916", resourceCulture);
            }
        }
        
        internal static string V10201917 {
            get {
                return ResourceManager.GetString("V10201917", resourceCulture);
            }
        }
        
        internal static string V10201918 {
            get {
                return ResourceManager.GetString("V10201918", resourceCulture);
            }
        }
        
        internal static string V10201919 {
            get {
                return ResourceManager.GetString("V10201919", resourceCulture);
            }
        }
        
        internal static string V10201920 {
            get {
                return ResourceManager.GetString("V10201920", resourceCulture);
            }
        }
        
        internal static string V10201951 {
            get {
                return ResourceManager.GetString("V10201951", resourceCulture);
            }
        }
        
        internal static string V10201952 {
            get {
                return ResourceManager.GetString("V10201952", resourceCulture);
            }
        }
        
        internal static string V10201953 {
            get {
                return ResourceManager.GetString("V10201953", resourceCulture);
            }
        }
        
        internal static string V10201954 {
            get {
                return ResourceManager.GetString("V10201954", resourceCulture);
            }
        }
        
        internal static string V10201955 {
            get {
                return ResourceManager.GetString("V10201955", resourceCulture);
            }
        }
        
        internal static string V10201956 {
            get {
                return ResourceManager.GetString("V10201956", resourceCulture);
            }
        }
        
        internal static string V10201957 {
            get {
                return ResourceManager.GetString("V10201957", resourceCulture);
            }
        }
        
        internal static string V10201958 {
            get {
                return ResourceManager.GetString("V10201958", resourceCulture);
            }
        }
        
        internal static string V10201959 {
            get {
                return ResourceManager.GetString("V10201959", resourceCulture);
            }
        }
        
        internal static string V10201960 {
            get {
                return ResourceManager.GetString("V10201960", resourceCulture);
            }
        }
        
        internal static string V10201961 {
            get {
                return ResourceManager.GetString("V10201961", resourceCulture);
            }
        }
        
        internal static string V10202100 {
            get {
                return ResourceManager.GetString("V10202100", resourceCulture);
            }
        }
        
        internal static string V10202110 {
            get {
                return ResourceManager.GetString("V10202110", resourceCulture);
            }
        }
        
        internal static string V10202150 {
            get {
                return ResourceManager.GetString("V10202150", resourceCulture);
            }
        }
        
        internal static string V10202151 {
            get {
                return ResourceManager.GetString("V10202151", resourceCulture);
            }
        }
        
        internal static string V10202152 {
            get {
                return ResourceManager.GetString("V10202152", resourceCulture);
            }
        }
        
        internal static string V10202153 {
            get {
                return ResourceManager.GetString("V10202153", resourceCulture);
            }
        }
        
        internal static string V10202154 {
            get {
                return ResourceManager.GetString("V10202154", resourceCulture);
            }
        }
        
        internal static string V10202155 {
            get {
                return ResourceManager.GetString("V10202155", resourceCulture);
            }
        }
        
        internal static string V10202156 {
            get {
                return ResourceManager.GetString("V10202156", resourceCulture);
            }
        }
        
        internal static string V10202157 {
            get {
                return ResourceManager.GetString("V10202157", resourceCulture);
            }
        }
        
        internal static string V10202158 {
            get {
                return ResourceManager.GetString("V10202158", resourceCulture);
            }
        }
        
        internal static string V10202159 {
            get {
                return ResourceManager.GetString("V10202159", resourceCulture);
            }
        }
        
        internal static string V10202200 {
            get {
                return ResourceManager.GetString("V10202200", resourceCulture);
            }
        }
        
        internal static string V10202201 {
            get {
                return ResourceManager.GetString("V10202201", resourceCulture);
            }
        }
        
        internal static string V10202202 {
            get {
                return ResourceManager.GetString("V10202202", resourceCulture);
            }
        }
        
        internal static string V10202250 {
            get {
                return ResourceManager.GetString("V10202250", resourceCulture);
            }
        }
        
        internal static string V10202251 {
            get {
                return ResourceManager.GetString("V10202251", resourceCulture);
            }
        }
        
        internal static string V10202252 {
            get {
                return ResourceManager.GetString("V10202252", resourceCulture);
            }
        }
        
        internal static string V10202253 {
            get {
                return ResourceManager.GetString("V10202253", resourceCulture);
            }
        }
        
        internal static string V10202254 {
            get {
                return ResourceManager.GetString("V10202254", resourceCulture);
            }
        }
        
        internal static string V10202255 {
            get {
                return ResourceManager.GetString("V10202255", resourceCulture);
            }
        }
        
        internal static string V10202256 {
            get {
                return ResourceManager.GetString("V10202256", resourceCulture);
            }
        }
        
        internal static string V10202257 {
            get {
                return ResourceManager.GetString("V10202257", resourceCulture);
            }
        }
        
        internal static string V10202258 {
            get {
                return ResourceManager.GetString("V10202258", resourceCulture);
            }
        }
        
        internal static string V10202259 {
            get {
                return ResourceManager.GetString("V10202259", resourceCulture);
            }
        }
        
        internal static string V10202260 {
            get {
                return ResourceManager.GetString("V10202260", resourceCulture);
            }
        }
        
        internal static string V10202261 {
            get {
                return ResourceManager.GetString("V10202261", resourceCulture);
            }
        }
        
        internal static string V10202262 {
            get {
                return ResourceManager.GetString("V10202262", resourceCulture);
            }
        }
        
        internal static string V10202263 {
            get {
                return ResourceManager.GetString("V10202263", resourceCulture);
            }
        }
        
        internal static string V10202264 {
            get {
                return ResourceManager.GetString("V10202264", resourceCulture);
            }
        }
        
        internal static string V10202265 {
            get {
                return ResourceManager.GetString("V10202265", resourceCulture);
            }
        }
        
        internal static string V10202300 {
            get {
                return ResourceManager.GetString("V10202300", resourceCulture);
            }
        }
        
        internal static string V10202301 {
            get {
                return ResourceManager.GetString("V10202301", resourceCulture);
            }
        }
        
        internal static string V10202302 {
            get {
                return ResourceManager.GetString("V10202302", resourceCulture);
            }
        }
        
        internal static string V10202303 {
            get {
                return ResourceManager.GetString("V10202303", resourceCulture);
            }
        }
        
        internal static string V10202304 {
            get {
                return ResourceManager.GetString("V10202304", resourceCulture);
            }
        }
        
        internal static string V10202305 {
            get {
                return ResourceManager.GetString("V10202305", resourceCulture);
            }
        }
        
        internal static string V10202306 {
            get {
                return ResourceManager.GetString("V10202306", resourceCulture);
            }
        }
        
        internal static string V10202307 {
            get {
                return ResourceManager.GetString("V10202307", resourceCulture);
            }
        }
        
        internal static string V10202308 {
            get {
                return ResourceManager.GetString("V10202308", resourceCulture);
            }
        }
        
        internal static string V10202320 {
            get {
                return ResourceManager.GetString("V10202320", resourceCulture);
            }
        }
        
        internal static string V10202350 {
            get {
                return ResourceManager.GetString("V10202350", resourceCulture);
            }
        }
        
        internal static string V10202351 {
            get {
                return ResourceManager.GetString("V10202351", resourceCulture);
            }
        }
        
        internal static string V10202352 {
            get {
                return ResourceManager.GetString("V10202352", resourceCulture);
            }
        }
        
        internal static string V10202353 {
            get {
                return ResourceManager.GetString("V10202353", resourceCulture);
            }
        }
        
        internal static string V10202354 {
            get {
                return ResourceManager.GetString("V10202354", resourceCulture);
            }
        }
        
        internal static string V10202355 {
            get {
                return ResourceManager.GetString("V10202355", resourceCulture);
            }
        }
        
        internal static string V10202356 {
            get {
                return ResourceManager.GetString("V10202356", resourceCulture);
            }
        }
        
        internal static string V10202400 {
            get {
                return ResourceManager.GetString("V10202400", resourceCulture);
            }
        }
        
        internal static string V10202401 {
            get {
                return ResourceManager.GetString("V10202401", resourceCulture);
            }
        }
        
        internal static string V10202402 {
            get {
                return ResourceManager.GetString("V10202402", resourceCulture);
            }
        }
        
        internal static string V10202403 {
            get {
                return ResourceManager.GetString("V10202403", resourceCulture);
            }
        }
        
        internal static string V10202450 {
            get {
                return ResourceManager.GetString("V10202450", resourceCulture);
            }
        }
        
        internal static string V10202451 {
            get {
                return ResourceManager.GetString("V10202451", resourceCulture);
            }
        }
        
        internal static string V10202452 {
            get {
                return ResourceManager.GetString("V10202452", resourceCulture);
            }
        }
        
        internal static string V10202453 {
            get {
                return ResourceManager.GetString("V10202453", resourceCulture);
            }
        }
        
        internal static string V10202500 {
            get {
                return ResourceManager.GetString("V10202500", resourceCulture);
            }
        }
        
        internal static string V10203000 {
            get {
                return ResourceManager.GetString("V10203000", resourceCulture);
            }
        }
        
        internal static string V10203001 {
            get {
                return ResourceManager.GetString("V10203001", resourceCulture);
            }
        }
        
        internal static string V10203002 {
            get {
                return ResourceManager.GetString("V10203002", resourceCulture);
            }
        }
        
        internal static string V10203003 {
            get {
                return ResourceManager.GetString("V10203003", resourceCulture);
            }
        }
        
        internal static string V10203004 {
            get {
                return ResourceManager.GetString("V10203004", resourceCulture);
            }
        }
        
        internal static string V10203005 {
            get {
                return ResourceManager.GetString("V10203005", resourceCulture);
            }
        }
        
        internal static string V10204001 {
            get {
                return ResourceManager.GetString("V10204001", resourceCulture);
            }
        }
        
        internal static string V10204002 {
            get {
                return ResourceManager.GetString("V10204002", resourceCulture);
            }
        }
        
        internal static string V10204031 {
            get {
                return ResourceManager.GetString("V10204031", resourceCulture);
            }
        }
        
        internal static string V10204032 {
            get {
                return ResourceManager.GetString("V10204032", resourceCulture);
            }
        }
        
        internal static string V10204033 {
            get {
                return ResourceManager.GetString("V10204033", resourceCulture);
            }
        }
        
        internal static string V10204041 {
            get {
                return ResourceManager.GetString("V10204041", resourceCulture);
            }
        }
        
        internal static string V10204042 {
            get {
                return ResourceManager.GetString("V10204042", resourceCulture);
            }
        }
        
        internal static string V10204043 {
            get {
                return ResourceManager.GetString("V10204043", resourceCulture);
            }
        }
        
        internal static string V10204051 {
            get {
                return ResourceManager.GetString("V10204051", resourceCulture);
            }
        }
        
        internal static string V10204052 {
            get {
                return ResourceManager.GetString("V10204052", resourceCulture);
            }
        }
        
        internal static string V10204053 {
            get {
                return ResourceManager.GetString("V10204053", resourceCulture);
            }
        }
        
        internal static string V10204054 {
            get {
                return ResourceManager.GetString("V10204054", resourceCulture);
            }
        }
        
        internal static string V10204055 {
            get {
                return ResourceManager.GetString("V10204055", resourceCulture);
            }
        }
        
        internal static string V10204056 {
            get {
                return ResourceManager.GetString("V10204056", resourceCulture);
            }
        }
        
        internal static string V10204057 {
            get {
                return ResourceManager.GetString("V10204057", resourceCulture);
            }
        }
        
        internal static string V10204101 {
            get {
                return ResourceManager.GetString("V10204101", resourceCulture);
            }
        }
        
        internal static string V10204102 {
            get {
                return ResourceManager.GetString("V10204102", resourceCulture);
            }
        }
        
        internal static string V10204103 {
            get {
                return ResourceManager.GetString("V10204103", resourceCulture);
            }
        }
        
        internal static string V10204104 {
            get {
                return ResourceManager.GetString("V10204104", resourceCulture);
            }
        }
        
        internal static string V10204105 {
            get {
                return ResourceManager.GetString("V10204105", resourceCulture);
            }
        }
        
        internal static string V10204106 {
            get {
                return ResourceManager.GetString("V10204106", resourceCulture);
            }
        }
        
        internal static string V10204107 {
            get {
                return ResourceManager.GetString("V10204107", resourceCulture);
            }
        }
        
        internal static string V10204108 {
            get {
                return ResourceManager.GetString("V10204108", resourceCulture);
            }
        }
        
        internal static string V10204109 {
            get {
                return ResourceManager.GetString("V10204109", resourceCulture);
            }
        }
        
        internal static string V10204110 {
            get {
                return ResourceManager.GetString("V10204110", resourceCulture);
            }
        }
        
        internal static string V10204111 {
            get {
                return ResourceManager.GetString("V10204111", resourceCulture);
            }
        }
        
        internal static string V10204112 {
            get {
                return ResourceManager.GetString("V10204112", resourceCulture);
            }
        }
        
        internal static string V10204113 {
            get {
                return ResourceManager.GetString("V10204113", resourceCulture);
            }
        }
        
        internal static string V10204114 {
            get {
                return ResourceManager.GetString("V10204114", resourceCulture);
            }
        }
        
        internal static string V10204115 {
            get {
                return ResourceManager.GetString("V10204115", resourceCulture);
            }
        }
        
        internal static string V10204116 {
            get {
                return ResourceManager.GetString("V10204116", resourceCulture);
            }
        }
        
        internal static string V10204117 {
            get {
                return ResourceManager.GetString("V10204117", resourceCulture);
            }
        }
        
        internal static string V10204118 {
            get {
                return ResourceManager.GetString("V10204118", resourceCulture);
            }
        }
        
        internal static string V10204119 {
            get {
                return ResourceManager.GetString("V10204119", resourceCulture);
            }
        }
        
        internal static string V10204151 {
            get {
                return ResourceManager.GetString("V10204151", resourceCulture);
            }
        }
        
        internal static string V10204152 {
            get {
                return ResourceManager.GetString("V10204152", resourceCulture);
            }
        }
        
        internal static string V10204153 {
            get {
                return ResourceManager.GetString("V10204153", resourceCulture);
            }
        }
        
        internal static string V10204154 {
            get {
                return ResourceManager.GetString("V10204154", resourceCulture);
            }
        }
        
        internal static string V10204155 {
            get {
                return ResourceManager.GetString("V10204155", resourceCulture);
            }
        }
        
        internal static string V10204156 {
            get {
                return ResourceManager.GetString("V10204156", resourceCulture);
            }
        }
        
        internal static string V10204201 {
            get {
                return ResourceManager.GetString("V10204201", resourceCulture);
            }
        }
        
        internal static string V10204202 {
            get {
                return ResourceManager.GetString("V10204202", resourceCulture);
            }
        }
        
        internal static string V10205000 {
            get {
                return ResourceManager.GetString("V10205000", resourceCulture);
            }
        }
        
        internal static string V10205001 {
            get {
                return ResourceManager.GetString("V10205001", resourceCulture);
            }
        }
        
        internal static string V10205002 {
            get {
                return ResourceManager.GetString("V10205002", resourceCulture);
            }
        }
        
        internal static string V10205051 {
            get {
                return ResourceManager.GetString("V10205051", resourceCulture);
            }
        }
        
        internal static string V10205052 {
            get {
                return ResourceManager.GetString("V10205052", resourceCulture);
            }
        }
        
        internal static string V10205053 {
            get {
                return ResourceManager.GetString("V10205053", resourceCulture);
            }
        }
        
        internal static string V10205054 {
            get {
                return ResourceManager.GetString("V10205054", resourceCulture);
            }
        }
        
        internal static string V10205055 {
            get {
                return ResourceManager.GetString("V10205055", resourceCulture);
            }
        }
        
        internal static string V10205056 {
            get {
                return ResourceManager.GetString("V10205056", resourceCulture);
            }
        }
        
        internal static string V10205057 {
            get {
                return ResourceManager.GetString("V10205057", resourceCulture);
            }
        }
        
        internal static string V10205058 {
            get {
                return ResourceManager.GetString("V10205058", resourceCulture);
            }
        }
        
        internal static string V10205101 {
            get {
                return ResourceManager.GetString("V10205101", resourceCulture);
            }
        }
        
        internal static string V10205102 {
            get {
                return ResourceManager.GetString("V10205102", resourceCulture);
            }
        }
        
        internal static string V10205103 {
            get {
                return ResourceManager.GetString("V10205103", resourceCulture);
            }
        }
        
        internal static string V10205104 {
            get {
                return ResourceManager.GetString("V10205104", resourceCulture);
            }
        }
        
        internal static string V10205105 {
            get {
                return ResourceManager.GetString("V10205105", resourceCulture);
            }
        }
        
        internal static string V10205106 {
            get {
                return ResourceManager.GetString("V10205106", resourceCulture);
            }
        }
        
        internal static string V10205107 {
            get {
                return ResourceManager.GetString("V10205107", resourceCulture);
            }
        }
        
        internal static string V10205108 {
            get {
                return ResourceManager.GetString("V10205108", resourceCulture);
            }
        }
        
        internal static string V10205109 {
            get {
                return ResourceManager.GetString("V10205109", resourceCulture);
            }
        }
        
        internal static string V10205110 {
            get {
                return ResourceManager.GetString("V10205110", resourceCulture);
            }
        }
        
        internal static string V10205111 {
            get {
                return ResourceManager.GetString("V10205111", resourceCulture);
            }
        }
        
        internal static string V10205112 {
            get {
                return ResourceManager.GetString("V10205112", resourceCulture);
            }
        }
        
        internal static string V10205113 {
            get {
                return ResourceManager.GetString("V10205113", resourceCulture);
            }
        }
        
        internal static string V10205114 {
            get {
                return ResourceManager.GetString("V10205114", resourceCulture);
            }
        }
        
        internal static string V10205115 {
            get {
                return ResourceManager.GetString("V10205115", resourceCulture);
            }
        }
        
        internal static string V10205116 {
            get {
                return ResourceManager.GetString("V10205116", resourceCulture);
            }
        }
        
        internal static string V10205117 {
            get {
                return ResourceManager.GetString("V10205117", resourceCulture);
            }
        }
        
        internal static string V10205118 {
            get {
                return ResourceManager.GetString("V10205118", resourceCulture);
            }
        }
        
        internal static string V10205119 {
            get {
                return ResourceManager.GetString("V10205119", resourceCulture);
            }
        }
        
        internal static string V10205120 {
            get {
                return ResourceManager.GetString("V10205120", resourceCulture);
            }
        }
        
        internal static string V10205121 {
            get {
                return ResourceManager.GetString("V10205121", resourceCulture);
            }
        }
        
        internal static string V10205122 {
            get {
                return ResourceManager.GetString("V10205122", resourceCulture);
            }
        }
        
        internal static string V10205123 {
            get {
                return ResourceManager.GetString("V10205123", resourceCulture);
            }
        }
        
        internal static string V10205124 {
            get {
                return ResourceManager.GetString("V10205124", resourceCulture);
            }
        }
        
        internal static string V10205151 {
            get {
                return ResourceManager.GetString("V10205151", resourceCulture);
            }
        }
        
        internal static string V10205152 {
            get {
                return ResourceManager.GetString("V10205152", resourceCulture);
            }
        }
        
        internal static string V10205153 {
            get {
                return ResourceManager.GetString("V10205153", resourceCulture);
            }
        }
        
        internal static string V10205155 {
            get {
                return ResourceManager.GetString("V10205155", resourceCulture);
            }
        }
        
        internal static string V10205156 {
            get {
                return ResourceManager.GetString("V10205156", resourceCulture);
            }
        }
        
        internal static string V10206000 {
            get {
                return ResourceManager.GetString("V10206000", resourceCulture);
            }
        }
        
        internal static string V10206001 {
            get {
                return ResourceManager.GetString("V10206001", resourceCulture);
            }
        }
        
        internal static string V10206002 {
            get {
                return ResourceManager.GetString("V10206002", resourceCulture);
            }
        }
        
        internal static string V10206003 {
            get {
                return ResourceManager.GetString("V10206003", resourceCulture);
            }
        }
        
        internal static string V10206004 {
            get {
                return ResourceManager.GetString("V10206004", resourceCulture);
            }
        }
        
        internal static string V10206005 {
            get {
                return ResourceManager.GetString("V10206005", resourceCulture);
            }
        }
        
        internal static string V10206006 {
            get {
                return ResourceManager.GetString("V10206006", resourceCulture);
            }
        }
        
        internal static string V10206007 {
            get {
                return ResourceManager.GetString("V10206007", resourceCulture);
            }
        }
        
        internal static string V10206008 {
            get {
                return ResourceManager.GetString("V10206008", resourceCulture);
            }
        }
        
        internal static string V10206009 {
            get {
                return ResourceManager.GetString("V10206009", resourceCulture);
            }
        }
        
        internal static string V10206010 {
            get {
                return ResourceManager.GetString("V10206010", resourceCulture);
            }
        }
        
        internal static string V10206011 {
            get {
                return ResourceManager.GetString("V10206011", resourceCulture);
            }
        }
        
        internal static string V10206012 {
            get {
                return ResourceManager.GetString("V10206012", resourceCulture);
            }
        }
        
        internal static string V10206013 {
            get {
                return ResourceManager.GetString("V10206013", resourceCulture);
            }
        }
        
        internal static string V10206014 {
            get {
                return ResourceManager.GetString("V10206014", resourceCulture);
            }
        }
        
        internal static string V10206015 {
            get {
                return ResourceManager.GetString("V10206015", resourceCulture);
            }
        }
        
        internal static string V10206016 {
            get {
                return ResourceManager.GetString("V10206016", resourceCulture);
            }
        }
        
        internal static string V10206017 {
            get {
                return ResourceManager.GetString("V10206017", resourceCulture);
            }
        }
        
        internal static string V10206018 {
            get {
                return ResourceManager.GetString("V10206018", resourceCulture);
            }
        }
        
        internal static string V10206019 {
            get {
                return ResourceManager.GetString("V10206019", resourceCulture);
            }
        }
        
        internal static string V10206020 {
            get {
                return ResourceManager.GetString("V10206020", resourceCulture);
            }
        }
        
        internal static string V10206100 {
            get {
                return ResourceManager.GetString("V10206100", resourceCulture);
            }
        }
        
        internal static string V10206101 {
            get {
                return ResourceManager.GetString("V10206101", resourceCulture);
            }
        }
        
        internal static string V10206102 {
            get {
                return ResourceManager.GetString("V10206102", resourceCulture);
            }
        }
        
        internal static string V10206103 {
            get {
                return ResourceManager.GetString("V10206103", resourceCulture);
            }
        }
        
        internal static string V10206104 {
            get {
                return ResourceManager.GetString("V10206104", resourceCulture);
            }
        }
        
        internal static string V10206105 {
            get {
                return ResourceManager.GetString("V10206105", resourceCulture);
            }
        }
        
        internal static string V10206106 {
            get {
                return ResourceManager.GetString("V10206106", resourceCulture);
            }
        }
        
        internal static string V10206200 {
            get {
                return ResourceManager.GetString("V10206200", resourceCulture);
            }
        }
        
        internal static string V10206201 {
            get {
                return ResourceManager.GetString("V10206201", resourceCulture);
            }
        }
        
        internal static string V10206202 {
            get {
                return ResourceManager.GetString("V10206202", resourceCulture);
            }
        }
        
        internal static string V10206203 {
            get {
                return ResourceManager.GetString("V10206203", resourceCulture);
            }
        }
        
        internal static string V10206204 {
            get {
                return ResourceManager.GetString("V10206204", resourceCulture);
            }
        }
        
        internal static string V10206205 {
            get {
                return ResourceManager.GetString("V10206205", resourceCulture);
            }
        }
        
        internal static string V10206206 {
            get {
                return ResourceManager.GetString("V10206206", resourceCulture);
            }
        }
        
        internal static string V10206207 {
            get {
                return ResourceManager.GetString("V10206207", resourceCulture);
            }
        }
        
        internal static string V10206208 {
            get {
                return ResourceManager.GetString("V10206208", resourceCulture);
            }
        }
        
        internal static string V10206300 {
            get {
                return ResourceManager.GetString("V10206300", resourceCulture);
            }
        }
        
        internal static string V10206301 {
            get {
                return ResourceManager.GetString("V10206301", resourceCulture);
            }
        }
        
        internal static string V10206302 {
            get {
                return ResourceManager.GetString("V10206302", resourceCulture);
            }
        }
        
        internal static string V10206303 {
            get {
                return ResourceManager.GetString("V10206303", resourceCulture);
            }
        }
        
        internal static string V10206304 {
            get {
                return ResourceManager.GetString("V10206304", resourceCulture);
            }
        }
        
        internal static string V10206305 {
            get {
                return ResourceManager.GetString("V10206305", resourceCulture);
            }
        }
        
        internal static string V10206400 {
            get {
                return ResourceManager.GetString("V10206400", resourceCulture);
            }
        }
        
        internal static string V10206401 {
            get {
                return ResourceManager.GetString("V10206401", resourceCulture);
            }
        }
        
        internal static string V10206402 {
            get {
                return ResourceManager.GetString("V10206402", resourceCulture);
            }
        }
        
        internal static string V20101001 {
            get {
                return ResourceManager.GetString("V20101001", resourceCulture);
            }
        }
        
        internal static string V20101002 {
            get {
                return ResourceManager.GetString("V20101002", resourceCulture);
            }
        }
        
        internal static string V20101003 {
            get {
                return ResourceManager.GetString("V20101003", resourceCulture);
            }
        }
        
        internal static string V20101004 {
            get {
                return ResourceManager.GetString("V20101004", resourceCulture);
            }
        }
        
        internal static string V20101005 {
            get {
                return ResourceManager.GetString("V20101005", resourceCulture);
            }
        }
        
        internal static string V20101006 {
            get {
                return ResourceManager.GetString("V20101006", resourceCulture);
            }
        }
        
        internal static string V20101007 {
            get {
                return ResourceManager.GetString("V20101007", resourceCulture);
            }
        }
        
        internal static string V20101008 {
            get {
                return ResourceManager.GetString("V20101008", resourceCulture);
            }
        }
        
        internal static string V20101009 {
            get {
                return ResourceManager.GetString("V20101009", resourceCulture);
            }
        }
        
        internal static string V20101010 {
            get {
                return ResourceManager.GetString("V20101010", resourceCulture);
            }
        }
        
        internal static string V20101011 {
            get {
                return ResourceManager.GetString("V20101011", resourceCulture);
            }
        }
        
        internal static string V20101012 {
            get {
                return ResourceManager.GetString("V20101012", resourceCulture);
            }
        }
        
        internal static string V20101013 {
            get {
                return ResourceManager.GetString("V20101013", resourceCulture);
            }
        }
        
        internal static string V20101014 {
            get {
                return ResourceManager.GetString("V20101014", resourceCulture);
            }
        }
        
        internal static string V20101015 {
            get {
                return ResourceManager.GetString("V20101015", resourceCulture);
            }
        }
        
        internal static string V20101016 {
            get {
                return ResourceManager.GetString("V20101016", resourceCulture);
            }
        }
        
        internal static string V20101017 {
            get {
                return ResourceManager.GetString("V20101017", resourceCulture);
            }
        }
        
        internal static string V20101018 {
            get {
                return ResourceManager.GetString("V20101018", resourceCulture);
            }
        }
        
        internal static string V20101019 {
            get {
                return ResourceManager.GetString("V20101019", resourceCulture);
            }
        }
        
        internal static string V20101020 {
            get {
                return ResourceManager.GetString("V20101020", resourceCulture);
            }
        }
        
        internal static string V20101021 {
            get {
                return ResourceManager.GetString("V20101021", resourceCulture);
            }
        }
        
        internal static string V20101022 {
            get {
                return ResourceManager.GetString("V20101022", resourceCulture);
            }
        }
        
        internal static string V20101023 {
            get {
                return ResourceManager.GetString("V20101023", resourceCulture);
            }
        }
        
        internal static string V20101050 {
            get {
                return ResourceManager.GetString("V20101050", resourceCulture);
            }
        }
        
        internal static string V20101051 {
            get {
                return ResourceManager.GetString("V20101051", resourceCulture);
            }
        }
        
        internal static string V20101052 {
            get {
                return ResourceManager.GetString("V20101052", resourceCulture);
            }
        }
        
        internal static string V20101100 {
            get {
                return ResourceManager.GetString("V20101100", resourceCulture);
            }
        }
        
        internal static string V20101101 {
            get {
                return ResourceManager.GetString("V20101101", resourceCulture);
            }
        }
        
        internal static string V20101102 {
            get {
                return ResourceManager.GetString("V20101102", resourceCulture);
            }
        }
        
        internal static string V20101103 {
            get {
                return ResourceManager.GetString("V20101103", resourceCulture);
            }
        }
        
        internal static string V20101104 {
            get {
                return ResourceManager.GetString("V20101104", resourceCulture);
            }
        }
        
        internal static string V20101105 {
            get {
                return ResourceManager.GetString("V20101105", resourceCulture);
            }
        }
        
        internal static string V20101106 {
            get {
                return ResourceManager.GetString("V20101106", resourceCulture);
            }
        }
        
        internal static string V20101107 {
            get {
                return ResourceManager.GetString("V20101107", resourceCulture);
            }
        }
        
        internal static string V20101108 {
            get {
                return ResourceManager.GetString("V20101108", resourceCulture);
            }
        }
        
        internal static string V20101109 {
            get {
                return ResourceManager.GetString("V20101109", resourceCulture);
            }
        }
        
        internal static string V20101110 {
            get {
                return ResourceManager.GetString("V20101110", resourceCulture);
            }
        }
        
        internal static string V20101111 {
            get {
                return ResourceManager.GetString("V20101111", resourceCulture);
            }
        }
        
        internal static string V20101112 {
            get {
                return ResourceManager.GetString("V20101112", resourceCulture);
            }
        }
        
        internal static string V20101113 {
            get {
                return ResourceManager.GetString("V20101113", resourceCulture);
            }
        }
        
        internal static string V20101114 {
            get {
                return ResourceManager.GetString("V20101114", resourceCulture);
            }
        }
        
        internal static string V20101115 {
            get {
                return ResourceManager.GetString("V20101115", resourceCulture);
            }
        }
        
        internal static string V20101116 {
            get {
                return ResourceManager.GetString("V20101116", resourceCulture);
            }
        }
        
        internal static string V20101117 {
            get {
                return ResourceManager.GetString("V20101117", resourceCulture);
            }
        }
        
        internal static string V20101118 {
            get {
                return ResourceManager.GetString("V20101118", resourceCulture);
            }
        }
        
        internal static string V20101119 {
            get {
                return ResourceManager.GetString("V20101119", resourceCulture);
            }
        }
        
        internal static string V20101120 {
            get {
                return ResourceManager.GetString("V20101120", resourceCulture);
            }
        }
        
        internal static string V20101121 {
            get {
                return ResourceManager.GetString("V20101121", resourceCulture);
            }
        }
        
        internal static string V20101122 {
            get {
                return ResourceManager.GetString("V20101122", resourceCulture);
            }
        }
        
        internal static string V20101123 {
            get {
                return ResourceManager.GetString("V20101123", resourceCulture);
            }
        }
        
        internal static string V20101124 {
            get {
                return ResourceManager.GetString("V20101124", resourceCulture);
            }
        }
        
        internal static string V20101125 {
            get {
                return ResourceManager.GetString("V20101125", resourceCulture);
            }
        }
        
        internal static string V20101126 {
            get {
                return ResourceManager.GetString("V20101126", resourceCulture);
            }
        }
        
        internal static string V20101127 {
            get {
                return ResourceManager.GetString("V20101127", resourceCulture);
            }
        }
        
        internal static string V20101128 {
            get {
                return ResourceManager.GetString("V20101128", resourceCulture);
            }
        }
        
        internal static string V20101129 {
            get {
                return ResourceManager.GetString("V20101129", resourceCulture);
            }
        }
        
        internal static string V20101130 {
            get {
                return ResourceManager.GetString("V20101130", resourceCulture);
            }
        }
        
        internal static string V20101131 {
            get {
                return ResourceManager.GetString("V20101131", resourceCulture);
            }
        }
        
        internal static string V20101132 {
            get {
                return ResourceManager.GetString("V20101132", resourceCulture);
            }
        }
        
        internal static string V20101133 {
            get {
                return ResourceManager.GetString("V20101133", resourceCulture);
            }
        }
        
        internal static string V20101134 {
            get {
                return ResourceManager.GetString("V20101134", resourceCulture);
            }
        }
        
        internal static string V20101135 {
            get {
                return ResourceManager.GetString("V20101135", resourceCulture);
            }
        }
        
        internal static string V20101136 {
            get {
                return ResourceManager.GetString("V20101136", resourceCulture);
            }
        }
        
        internal static string V20101137 {
            get {
                return ResourceManager.GetString("V20101137", resourceCulture);
            }
        }
        
        internal static string V20101138 {
            get {
                return ResourceManager.GetString("V20101138", resourceCulture);
            }
        }
        
        internal static string V20101139 {
            get {
                return ResourceManager.GetString("V20101139", resourceCulture);
            }
        }
        
        internal static string V20101140 {
            get {
                return ResourceManager.GetString("V20101140", resourceCulture);
            }
        }
        
        internal static string V20101141 {
            get {
                return ResourceManager.GetString("V20101141", resourceCulture);
            }
        }
        
        internal static string V20101142 {
            get {
                return ResourceManager.GetString("V20101142", resourceCulture);
            }
        }
        
        internal static string V20101143 {
            get {
                return ResourceManager.GetString("V20101143", resourceCulture);
            }
        }
        
        internal static string V20101144 {
            get {
                return ResourceManager.GetString("V20101144", resourceCulture);
            }
        }
        
        internal static string V20101145 {
            get {
                return ResourceManager.GetString("V20101145", resourceCulture);
            }
        }
        
        internal static string V20101146 {
            get {
                return ResourceManager.GetString("V20101146", resourceCulture);
            }
        }
        
        internal static string V20101150 {
            get {
                return ResourceManager.GetString("V20101150", resourceCulture);
            }
        }
        
        internal static string V20101151 {
            get {
                return ResourceManager.GetString("V20101151", resourceCulture);
            }
        }
        
        internal static string V20101152 {
            get {
                return ResourceManager.GetString("V20101152", resourceCulture);
            }
        }
        
        internal static string V20101153 {
            get {
                return ResourceManager.GetString("V20101153", resourceCulture);
            }
        }
        
        internal static string V20101154 {
            get {
                return ResourceManager.GetString("V20101154", resourceCulture);
            }
        }
        
        internal static string V20101158 {
            get {
                return ResourceManager.GetString("V20101158", resourceCulture);
            }
        }
        
        internal static string V20101159 {
            get {
                return ResourceManager.GetString("V20101159", resourceCulture);
            }
        }
        
        internal static string V20101160 {
            get {
                return ResourceManager.GetString("V20101160", resourceCulture);
            }
        }
        
        internal static string V20101161 {
            get {
                return ResourceManager.GetString("V20101161", resourceCulture);
            }
        }
        
        internal static string V20101162 {
            get {
                return ResourceManager.GetString("V20101162", resourceCulture);
            }
        }
        
        internal static string V20101164 {
            get {
                return ResourceManager.GetString("V20101164", resourceCulture);
            }
        }
        
        internal static string V20101165 {
            get {
                return ResourceManager.GetString("V20101165", resourceCulture);
            }
        }
        
        internal static string V20101166 {
            get {
                return ResourceManager.GetString("V20101166", resourceCulture);
            }
        }
        
        internal static string V20101167 {
            get {
                return ResourceManager.GetString("V20101167", resourceCulture);
            }
        }
        
        internal static string V20101170 {
            get {
                return ResourceManager.GetString("V20101170", resourceCulture);
            }
        }
        
        internal static string V20101171 {
            get {
                return ResourceManager.GetString("V20101171", resourceCulture);
            }
        }
        
        internal static string V20101199 {
            get {
                return ResourceManager.GetString("V20101199", resourceCulture);
            }
        }
        
        internal static string V20101200 {
            get {
                return ResourceManager.GetString("V20101200", resourceCulture);
            }
        }
        
        internal static string V20101300 {
            get {
                return ResourceManager.GetString("V20101300", resourceCulture);
            }
        }
        
        internal static string V20101301 {
            get {
                return ResourceManager.GetString("V20101301", resourceCulture);
            }
        }
        
        internal static string V20101302 {
            get {
                return ResourceManager.GetString("V20101302", resourceCulture);
            }
        }
        
        internal static string V20101303 {
            get {
                return ResourceManager.GetString("V20101303", resourceCulture);
            }
        }
        
        internal static string V20101304 {
            get {
                return ResourceManager.GetString("V20101304", resourceCulture);
            }
        }
        
        internal static string V20101305 {
            get {
                return ResourceManager.GetString("V20101305", resourceCulture);
            }
        }
        
        internal static string V20101306 {
            get {
                return ResourceManager.GetString("V20101306", resourceCulture);
            }
        }
        
        internal static string V20101307 {
            get {
                return ResourceManager.GetString("V20101307", resourceCulture);
            }
        }
        
        internal static string V20101400 {
            get {
                return ResourceManager.GetString("V20101400", resourceCulture);
            }
        }
        
        internal static string V20101401 {
            get {
                return ResourceManager.GetString("V20101401", resourceCulture);
            }
        }
        
        internal static string V20101402 {
            get {
                return ResourceManager.GetString("V20101402", resourceCulture);
            }
        }
        
        internal static string V20101403 {
            get {
                return ResourceManager.GetString("V20101403", resourceCulture);
            }
        }
        
        internal static string V20101404 {
            get {
                return ResourceManager.GetString("V20101404", resourceCulture);
            }
        }
        
        internal static string V20101405 {
            get {
                return ResourceManager.GetString("V20101405", resourceCulture);
            }
        }
        
        internal static string V20101406 {
            get {
                return ResourceManager.GetString("V20101406", resourceCulture);
            }
        }
        
        internal static string V20101407 {
            get {
                return ResourceManager.GetString("V20101407", resourceCulture);
            }
        }
        
        internal static string V20101408 {
            get {
                return ResourceManager.GetString("V20101408", resourceCulture);
            }
        }
        
        internal static string V20101409 {
            get {
                return ResourceManager.GetString("V20101409", resourceCulture);
            }
        }
        
        internal static string V20101410 {
            get {
                return ResourceManager.GetString("V20101410", resourceCulture);
            }
        }
        
        internal static string V20101411 {
            get {
                return ResourceManager.GetString("V20101411", resourceCulture);
            }
        }
        
        internal static string V20101412 {
            get {
                return ResourceManager.GetString("V20101412", resourceCulture);
            }
        }
        
        internal static string V20101413 {
            get {
                return ResourceManager.GetString("V20101413", resourceCulture);
            }
        }
        
        internal static string V20101414 {
            get {
                return ResourceManager.GetString("V20101414", resourceCulture);
            }
        }
        
        internal static string V20101415 {
            get {
                return ResourceManager.GetString("V20101415", resourceCulture);
            }
        }
        
        internal static string V20101416 {
            get {
                return ResourceManager.GetString("V20101416", resourceCulture);
            }
        }
        
        internal static string V20101417 {
            get {
                return ResourceManager.GetString("V20101417", resourceCulture);
            }
        }
        
        internal static string V20101500 {
            get {
                return ResourceManager.GetString("V20101500", resourceCulture);
            }
        }
        
        internal static string V20101501 {
            get {
                return ResourceManager.GetString("V20101501", resourceCulture);
            }
        }
        
        internal static string V20101502 {
            get {
                return ResourceManager.GetString("V20101502", resourceCulture);
            }
        }
        
        internal static string V20101503 {
            get {
                return ResourceManager.GetString("V20101503", resourceCulture);
            }
        }
        
        internal static string V20101504 {
            get {
                return ResourceManager.GetString("V20101504", resourceCulture);
            }
        }
        
        internal static string V20101505 {
            get {
                return ResourceManager.GetString("V20101505", resourceCulture);
            }
        }
        
        internal static string V20101601 {
            get {
                return ResourceManager.GetString("V20101601", resourceCulture);
            }
        }
        
        internal static string V20101602 {
            get {
                return ResourceManager.GetString("V20101602", resourceCulture);
            }
        }
        
        internal static string V20101709 {
            get {
                return ResourceManager.GetString("V20101709", resourceCulture);
            }
        }
        
        internal static string V20101710 {
            get {
                return ResourceManager.GetString("V20101710", resourceCulture);
            }
        }
        
        internal static string V20101720 {
            get {
                return ResourceManager.GetString("V20101720", resourceCulture);
            }
        }
        
        internal static string V20101730 {
            get {
                return ResourceManager.GetString("V20101730", resourceCulture);
            }
        }
        
        internal static string V20101760 {
            get {
                return ResourceManager.GetString("V20101760", resourceCulture);
            }
        }
        
        internal static string V20101761 {
            get {
                return ResourceManager.GetString("V20101761", resourceCulture);
            }
        }
        
        internal static string V20101762 {
            get {
                return ResourceManager.GetString("V20101762", resourceCulture);
            }
        }
        
        internal static string V20101763 {
            get {
                return ResourceManager.GetString("V20101763", resourceCulture);
            }
        }
        
        internal static string V20101764 {
            get {
                return ResourceManager.GetString("V20101764", resourceCulture);
            }
        }
        
        internal static string V20101765 {
            get {
                return ResourceManager.GetString("V20101765", resourceCulture);
            }
        }
        
        internal static string V20101770 {
            get {
                return ResourceManager.GetString("V20101770", resourceCulture);
            }
        }
        
        internal static string V20101780 {
            get {
                return ResourceManager.GetString("V20101780", resourceCulture);
            }
        }
        
        internal static string V20101790 {
            get {
                return ResourceManager.GetString("V20101790", resourceCulture);
            }
        }
        
        internal static string V20101810 {
            get {
                return ResourceManager.GetString("V20101810", resourceCulture);
            }
        }
        
        internal static string V20101820 {
            get {
                return ResourceManager.GetString("V20101820", resourceCulture);
            }
        }
        
        internal static string V20101860 {
            get {
                return ResourceManager.GetString("V20101860", resourceCulture);
            }
        }
        
        internal static string V20101861 {
            get {
                return ResourceManager.GetString("V20101861", resourceCulture);
            }
        }
        
        internal static string V20101862 {
            get {
                return ResourceManager.GetString("V20101862", resourceCulture);
            }
        }
        
        internal static string V20101863 {
            get {
                return ResourceManager.GetString("V20101863", resourceCulture);
            }
        }
        
        internal static string V20101864 {
            get {
                return ResourceManager.GetString("V20101864", resourceCulture);
            }
        }
        
        internal static string V20101865 {
            get {
                return ResourceManager.GetString("V20101865", resourceCulture);
            }
        }
        
        internal static string V20101866 {
            get {
                return ResourceManager.GetString("V20101866", resourceCulture);
            }
        }
        
        internal static string V20101867 {
            get {
                return ResourceManager.GetString("V20101867", resourceCulture);
            }
        }
        
        internal static string V20101868 {
            get {
                return ResourceManager.GetString("V20101868", resourceCulture);
            }
        }
        
        internal static string V20101869 {
            get {
                return ResourceManager.GetString("V20101869", resourceCulture);
            }
        }
        
        internal static string V20101870 {
            get {
                return ResourceManager.GetString("V20101870", resourceCulture);
            }
        }
        
        internal static string V20101871 {
            get {
                return ResourceManager.GetString("V20101871", resourceCulture);
            }
        }
        
        internal static string V20101872 {
            get {
                return ResourceManager.GetString("V20101872", resourceCulture);
            }
        }
        
        internal static string V20101873 {
            get {
                return ResourceManager.GetString("V20101873", resourceCulture);
            }
        }
        
        internal static string V20101874 {
            get {
                return ResourceManager.GetString("V20101874", resourceCulture);
            }
        }
        
        internal static string V20101875 {
            get {
                return ResourceManager.GetString("V20101875", resourceCulture);
            }
        }
        
        internal static string V20101876 {
            get {
                return ResourceManager.GetString("V20101876", resourceCulture);
            }
        }
        
        internal static string V20101877 {
            get {
                return ResourceManager.GetString("V20101877", resourceCulture);
            }
        }
        
        internal static string V20101878 {
            get {
                return ResourceManager.GetString("V20101878", resourceCulture);
            }
        }
        
        internal static string V20101879 {
            get {
                return ResourceManager.GetString("V20101879", resourceCulture);
            }
        }
        
        internal static string V20101880 {
            get {
                return ResourceManager.GetString("V20101880", resourceCulture);
            }
        }
        
        internal static string V20101881 {
            get {
                return ResourceManager.GetString("V20101881", resourceCulture);
            }
        }
        
        internal static string V20101882 {
            get {
                return ResourceManager.GetString("V20101882", resourceCulture);
            }
        }
        
        internal static string V20101883 {
            get {
                return ResourceManager.GetString("V20101883", resourceCulture);
            }
        }
        
        internal static string V20101884 {
            get {
                return ResourceManager.GetString("V20101884", resourceCulture);
            }
        }
        
        internal static string V20101885 {
            get {
                return ResourceManager.GetString("V20101885", resourceCulture);
            }
        }
        
        internal static string V20101886 {
            get {
                return ResourceManager.GetString("V20101886", resourceCulture);
            }
        }
        
        internal static string V20101887 {
            get {
                return ResourceManager.GetString("V20101887", resourceCulture);
            }
        }
        
        internal static string V20101888 {
            get {
                return ResourceManager.GetString("V20101888", resourceCulture);
            }
        }
        
        internal static string V20101889 {
            get {
                return ResourceManager.GetString("V20101889", resourceCulture);
            }
        }
        
        internal static string V20101890 {
            get {
                return ResourceManager.GetString("V20101890", resourceCulture);
            }
        }
        
        internal static string V20101891 {
            get {
                return ResourceManager.GetString("V20101891", resourceCulture);
            }
        }
        
        internal static string V20101892 {
            get {
                return ResourceManager.GetString("V20101892", resourceCulture);
            }
        }
        
        internal static string V20101893 {
            get {
                return ResourceManager.GetString("V20101893", resourceCulture);
            }
        }
        
        internal static string V20101894 {
            get {
                return ResourceManager.GetString("V20101894", resourceCulture);
            }
        }
        
        internal static string V20101895 {
            get {
                return ResourceManager.GetString("V20101895", resourceCulture);
            }
        }
        
        internal static string V20101896 {
            get {
                return ResourceManager.GetString("V20101896", resourceCulture);
            }
        }
        
        internal static string V20101897 {
            get {
                return ResourceManager.GetString("V20101897", resourceCulture);
            }
        }
        
        internal static string V20101898 {
            get {
                return ResourceManager.GetString("V20101898", resourceCulture);
            }
        }
        
        internal static string V20103001 {
            get {
                return ResourceManager.GetString("V20103001", resourceCulture);
            }
        }
        
        internal static string V20103002 {
            get {
                return ResourceManager.GetString("V20103002", resourceCulture);
            }
        }
        
        internal static string V20103003 {
            get {
                return ResourceManager.GetString("V20103003", resourceCulture);
            }
        }
        
        internal static string V20103004 {
            get {
                return ResourceManager.GetString("V20103004", resourceCulture);
            }
        }
        
        internal static string V20103005 {
            get {
                return ResourceManager.GetString("V20103005", resourceCulture);
            }
        }
        
        internal static string V20103006 {
            get {
                return ResourceManager.GetString("V20103006", resourceCulture);
            }
        }
        
        internal static string V20103011 {
            get {
                return ResourceManager.GetString("V20103011", resourceCulture);
            }
        }
        
        internal static string V20103012 {
            get {
                return ResourceManager.GetString("V20103012", resourceCulture);
            }
        }
        
        internal static string V20103013 {
            get {
                return ResourceManager.GetString("V20103013", resourceCulture);
            }
        }
        
        internal static string V20103101 {
            get {
                return ResourceManager.GetString("V20103101", resourceCulture);
            }
        }
        
        internal static string V20103102 {
            get {
                return ResourceManager.GetString("V20103102", resourceCulture);
            }
        }
        
        internal static string V20103103 {
            get {
                return ResourceManager.GetString("V20103103", resourceCulture);
            }
        }
        
        internal static string V20103104 {
            get {
                return ResourceManager.GetString("V20103104", resourceCulture);
            }
        }
        
        internal static string V20103105 {
            get {
                return ResourceManager.GetString("V20103105", resourceCulture);
            }
        }
        
        internal static string V20103106 {
            get {
                return ResourceManager.GetString("V20103106", resourceCulture);
            }
        }
        
        internal static string V20103107 {
            get {
                return ResourceManager.GetString("V20103107", resourceCulture);
            }
        }
        
        internal static string V20103108 {
            get {
                return ResourceManager.GetString("V20103108", resourceCulture);
            }
        }
        
        internal static string V20103109 {
            get {
                return ResourceManager.GetString("V20103109", resourceCulture);
            }
        }
        
        internal static string V20103110 {
            get {
                return ResourceManager.GetString("V20103110", resourceCulture);
            }
        }
        
        internal static string V20103111 {
            get {
                return ResourceManager.GetString("V20103111", resourceCulture);
            }
        }
        
        internal static string V20103112 {
            get {
                return ResourceManager.GetString("V20103112", resourceCulture);
            }
        }
        
        internal static string V20103113 {
            get {
                return ResourceManager.GetString("V20103113", resourceCulture);
            }
        }
        
        internal static string V20103114 {
            get {
                return ResourceManager.GetString("V20103114", resourceCulture);
            }
        }
        
        internal static string V20103115 {
            get {
                return ResourceManager.GetString("V20103115", resourceCulture);
            }
        }
        
        internal static string V20103116 {
            get {
                return ResourceManager.GetString("V20103116", resourceCulture);
            }
        }
        
        internal static string V20103200 {
            get {
                return ResourceManager.GetString("V20103200", resourceCulture);
            }
        }
        
        internal static string V20103201 {
            get {
                return ResourceManager.GetString("V20103201", resourceCulture);
            }
        }
        
        internal static string V20103206 {
            get {
                return ResourceManager.GetString("V20103206", resourceCulture);
            }
        }
        
        internal static string V20103207 {
            get {
                return ResourceManager.GetString("V20103207", resourceCulture);
            }
        }
        
        internal static string V20103211 {
            get {
                return ResourceManager.GetString("V20103211", resourceCulture);
            }
        }
        
        internal static string V20103212 {
            get {
                return ResourceManager.GetString("V20103212", resourceCulture);
            }
        }
        
        internal static string V20103213 {
            get {
                return ResourceManager.GetString("V20103213", resourceCulture);
            }
        }
        
        internal static string V20103214 {
            get {
                return ResourceManager.GetString("V20103214", resourceCulture);
            }
        }
        
        internal static string V20103215 {
            get {
                return ResourceManager.GetString("V20103215", resourceCulture);
            }
        }
        
        internal static string V20103301 {
            get {
                return ResourceManager.GetString("V20103301", resourceCulture);
            }
        }
        
        internal static string V20103701 {
            get {
                return ResourceManager.GetString("V20103701", resourceCulture);
            }
        }
        
        internal static string V20103703 {
            get {
                return ResourceManager.GetString("V20103703", resourceCulture);
            }
        }
        
        internal static string V20103704 {
            get {
                return ResourceManager.GetString("V20103704", resourceCulture);
            }
        }
        
        internal static string V20201000 {
            get {
                return ResourceManager.GetString("V20201000", resourceCulture);
            }
        }
        
        internal static string V20201001 {
            get {
                return ResourceManager.GetString("V20201001", resourceCulture);
            }
        }
        
        internal static string V20201002 {
            get {
                return ResourceManager.GetString("V20201002", resourceCulture);
            }
        }
        
        internal static string V20201003 {
            get {
                return ResourceManager.GetString("V20201003", resourceCulture);
            }
        }
        
        internal static string V20201004 {
            get {
                return ResourceManager.GetString("V20201004", resourceCulture);
            }
        }
        
        internal static string V20201005 {
            get {
                return ResourceManager.GetString("V20201005", resourceCulture);
            }
        }
        
        internal static string V20201006 {
            get {
                return ResourceManager.GetString("V20201006", resourceCulture);
            }
        }
        
        internal static string V20201007 {
            get {
                return ResourceManager.GetString("V20201007", resourceCulture);
            }
        }
        
        internal static string V20201018 {
            get {
                return ResourceManager.GetString("V20201018", resourceCulture);
            }
        }
        
        internal static string V20201019 {
            get {
                return ResourceManager.GetString("V20201019", resourceCulture);
            }
        }
        
        internal static string V20201020 {
            get {
                return ResourceManager.GetString("V20201020", resourceCulture);
            }
        }
        
        internal static string V20201021 {
            get {
                return ResourceManager.GetString("V20201021", resourceCulture);
            }
        }
        
        internal static string V20201030 {
            get {
                return ResourceManager.GetString("V20201030", resourceCulture);
            }
        }
        
        internal static string V20201031 {
            get {
                return ResourceManager.GetString("V20201031", resourceCulture);
            }
        }
        
        internal static string V20201034 {
            get {
                return ResourceManager.GetString("V20201034", resourceCulture);
            }
        }
        
        internal static string V20201035 {
            get {
                return ResourceManager.GetString("V20201035", resourceCulture);
            }
        }
        
        internal static string V20201038 {
            get {
                return ResourceManager.GetString("V20201038", resourceCulture);
            }
        }
        
        internal static string V20201039 {
            get {
                return ResourceManager.GetString("V20201039", resourceCulture);
            }
        }
        
        internal static string V20201042 {
            get {
                return ResourceManager.GetString("V20201042", resourceCulture);
            }
        }
        
        internal static string V20201043 {
            get {
                return ResourceManager.GetString("V20201043", resourceCulture);
            }
        }
        
        internal static string V20201044 {
            get {
                return ResourceManager.GetString("V20201044", resourceCulture);
            }
        }
        
        internal static string V20201045 {
            get {
                return ResourceManager.GetString("V20201045", resourceCulture);
            }
        }
        
        internal static string V20201046 {
            get {
                return ResourceManager.GetString("V20201046", resourceCulture);
            }
        }
        
        internal static string V20201047 {
            get {
                return ResourceManager.GetString("V20201047", resourceCulture);
            }
        }
        
        internal static string V20201048 {
            get {
                return ResourceManager.GetString("V20201048", resourceCulture);
            }
        }
        
        internal static string V20201500 {
            get {
                return ResourceManager.GetString("V20201500", resourceCulture);
            }
        }
        
        internal static string V20201501 {
            get {
                return ResourceManager.GetString("V20201501", resourceCulture);
            }
        }
        
        internal static string V20201502 {
            get {
                return ResourceManager.GetString("V20201502", resourceCulture);
            }
        }
        
        internal static string V20201503 {
            get {
                return ResourceManager.GetString("V20201503", resourceCulture);
            }
        }
        
        internal static string V20201504 {
            get {
                return ResourceManager.GetString("V20201504", resourceCulture);
            }
        }
        
        internal static string V20201505 {
            get {
                return ResourceManager.GetString("V20201505", resourceCulture);
            }
        }
        
        internal static string V20201506 {
            get {
                return ResourceManager.GetString("V20201506", resourceCulture);
            }
        }
        
        internal static string V20201510 {
            get {
                return ResourceManager.GetString("V20201510", resourceCulture);
            }
        }
        
        internal static string V20201511 {
            get {
                return ResourceManager.GetString("V20201511", resourceCulture);
            }
        }
        
        internal static string V20201512 {
            get {
                return ResourceManager.GetString("V20201512", resourceCulture);
            }
        }
        
        internal static string V20201513 {
            get {
                return ResourceManager.GetString("V20201513", resourceCulture);
            }
        }
        
        internal static string V20201514 {
            get {
                return ResourceManager.GetString("V20201514", resourceCulture);
            }
        }
        
        internal static string V20201515 {
            get {
                return ResourceManager.GetString("V20201515", resourceCulture);
            }
        }
        
        internal static string V20201516 {
            get {
                return ResourceManager.GetString("V20201516", resourceCulture);
            }
        }
        
        internal static string V20201517 {
            get {
                return ResourceManager.GetString("V20201517", resourceCulture);
            }
        }
        
        internal static string V20201518 {
            get {
                return ResourceManager.GetString("V20201518", resourceCulture);
            }
        }
        
        internal static string V20201519 {
            get {
                return ResourceManager.GetString("V20201519", resourceCulture);
            }
        }
        
        internal static string V20201520 {
            get {
                return ResourceManager.GetString("V20201520", resourceCulture);
            }
        }
        
        internal static string V20201521 {
            get {
                return ResourceManager.GetString("V20201521", resourceCulture);
            }
        }
        
        internal static string V20201522 {
            get {
                return ResourceManager.GetString("V20201522", resourceCulture);
            }
        }
        
        internal static string V20201523 {
            get {
                return ResourceManager.GetString("V20201523", resourceCulture);
            }
        }
        
        internal static string V20201524 {
            get {
                return ResourceManager.GetString("V20201524", resourceCulture);
            }
        }
        
        internal static string V20201525 {
            get {
                return ResourceManager.GetString("V20201525", resourceCulture);
            }
        }
        
        internal static string V20201526 {
            get {
                return ResourceManager.GetString("V20201526", resourceCulture);
            }
        }
        
        internal static string V20201527 {
            get {
                return ResourceManager.GetString("V20201527", resourceCulture);
            }
        }
        
        internal static string V20201528 {
            get {
                return ResourceManager.GetString("V20201528", resourceCulture);
            }
        }
        
        internal static string V20201529 {
            get {
                return ResourceManager.GetString("V20201529", resourceCulture);
            }
        }
        
        internal static string V20201530 {
            get {
                return ResourceManager.GetString("V20201530", resourceCulture);
            }
        }
        
        internal static string V20201531 {
            get {
                return ResourceManager.GetString("V20201531", resourceCulture);
            }
        }
        
        internal static string V20201532 {
            get {
                return ResourceManager.GetString("V20201532", resourceCulture);
            }
        }
        
        internal static string V20201560 {
            get {
                return ResourceManager.GetString("V20201560", resourceCulture);
            }
        }
        
        internal static string V20201561 {
            get {
                return ResourceManager.GetString("V20201561", resourceCulture);
            }
        }
        
        internal static string V20201562 {
            get {
                return ResourceManager.GetString("V20201562", resourceCulture);
            }
        }
        
        internal static string V20201563 {
            get {
                return ResourceManager.GetString("V20201563", resourceCulture);
            }
        }
        
        internal static string V20201564 {
            get {
                return ResourceManager.GetString("V20201564", resourceCulture);
            }
        }
        
        internal static string V20201565 {
            get {
                return ResourceManager.GetString("V20201565", resourceCulture);
            }
        }
        
        internal static string V20201566 {
            get {
                return ResourceManager.GetString("V20201566", resourceCulture);
            }
        }
        
        internal static string V20201580 {
            get {
                return ResourceManager.GetString("V20201580", resourceCulture);
            }
        }
        
        internal static string V20201581 {
            get {
                return ResourceManager.GetString("V20201581", resourceCulture);
            }
        }
        
        internal static string V20201582 {
            get {
                return ResourceManager.GetString("V20201582", resourceCulture);
            }
        }
        
        internal static string V20201583 {
            get {
                return ResourceManager.GetString("V20201583", resourceCulture);
            }
        }
        
        internal static string V20201584 {
            get {
                return ResourceManager.GetString("V20201584", resourceCulture);
            }
        }
        
        internal static string V20201585 {
            get {
                return ResourceManager.GetString("V20201585", resourceCulture);
            }
        }
        
        internal static string V20201586 {
            get {
                return ResourceManager.GetString("V20201586", resourceCulture);
            }
        }
        
        internal static string V20201587 {
            get {
                return ResourceManager.GetString("V20201587", resourceCulture);
            }
        }
        
        internal static string V20201588 {
            get {
                return ResourceManager.GetString("V20201588", resourceCulture);
            }
        }
        
        internal static string V20201589 {
            get {
                return ResourceManager.GetString("V20201589", resourceCulture);
            }
        }
        
        internal static string V20201590 {
            get {
                return ResourceManager.GetString("V20201590", resourceCulture);
            }
        }
        
        internal static string V20201591 {
            get {
                return ResourceManager.GetString("V20201591", resourceCulture);
            }
        }
        
        internal static string V20201592 {
            get {
                return ResourceManager.GetString("V20201592", resourceCulture);
            }
        }
        
        internal static string V20201593 {
            get {
                return ResourceManager.GetString("V20201593", resourceCulture);
            }
        }
        
        internal static string V20201594 {
            get {
                return ResourceManager.GetString("V20201594", resourceCulture);
            }
        }
        
        internal static string V20201595 {
            get {
                return ResourceManager.GetString("V20201595", resourceCulture);
            }
        }
        
        internal static string V20201596 {
            get {
                return ResourceManager.GetString("V20201596", resourceCulture);
            }
        }
        
        internal static string V20201597 {
            get {
                return ResourceManager.GetString("V20201597", resourceCulture);
            }
        }
        
        internal static string V20201598 {
            get {
                return ResourceManager.GetString("V20201598", resourceCulture);
            }
        }
        
        internal static string V20201599 {
            get {
                return ResourceManager.GetString("V20201599", resourceCulture);
            }
        }
        
        internal static string V20201600 {
            get {
                return ResourceManager.GetString("V20201600", resourceCulture);
            }
        }
        
        internal static string V20201601 {
            get {
                return ResourceManager.GetString("V20201601", resourceCulture);
            }
        }
        
        internal static string V20201602 {
            get {
                return ResourceManager.GetString("V20201602", resourceCulture);
            }
        }
        
        internal static string V20201630 {
            get {
                return ResourceManager.GetString("V20201630", resourceCulture);
            }
        }
        
        internal static string V20201650 {
            get {
                return ResourceManager.GetString("V20201650", resourceCulture);
            }
        }
        
        internal static string V20201651 {
            get {
                return ResourceManager.GetString("V20201651", resourceCulture);
            }
        }
        
        internal static string V20201652 {
            get {
                return ResourceManager.GetString("V20201652", resourceCulture);
            }
        }
        
        internal static string V20201700 {
            get {
                return ResourceManager.GetString("V20201700", resourceCulture);
            }
        }
        
        internal static string V20201701 {
            get {
                return ResourceManager.GetString("V20201701", resourceCulture);
            }
        }
        
        internal static string V20201750 {
            get {
                return ResourceManager.GetString("V20201750", resourceCulture);
            }
        }
        
        internal static string V20201751 {
            get {
                return ResourceManager.GetString("V20201751", resourceCulture);
            }
        }
        
        internal static string V20201752 {
            get {
                return ResourceManager.GetString("V20201752", resourceCulture);
            }
        }
        
        internal static string V20201753 {
            get {
                return ResourceManager.GetString("V20201753", resourceCulture);
            }
        }
        
        internal static string V20201800 {
            get {
                return ResourceManager.GetString("V20201800", resourceCulture);
            }
        }
        
        internal static string V20201801 {
            get {
                return ResourceManager.GetString("V20201801", resourceCulture);
            }
        }
        
        internal static string V20201850 {
            get {
                return ResourceManager.GetString("V20201850", resourceCulture);
            }
        }
        
        internal static string V20201851 {
            get {
                return ResourceManager.GetString("V20201851", resourceCulture);
            }
        }
        
        internal static string V20201900 {
            get {
                return ResourceManager.GetString("V20201900", resourceCulture);
            }
        }
        
        internal static string V20201901 {
            get {
                return ResourceManager.GetString("V20201901", resourceCulture);
            }
        }
        
        internal static string V20201902 {
            get {
                return ResourceManager.GetString("V20201902", resourceCulture);
            }
        }
        
        internal static string V20201903 {
            get {
                return ResourceManager.GetString("V20201903", resourceCulture);
            }
        }
        
        internal static string V20201904 {
            get {
                return ResourceManager.GetString("V20201904", resourceCulture);
            }
        }
        
        internal static string V20201905 {
            get {
                return ResourceManager.GetString("V20201905", resourceCulture);
            }
        }
        
        internal static string V20201906 {
            get {
                return ResourceManager.GetString("V20201906", resourceCulture);
            }
        }
        
        internal static string V20201950 {
            get {
                return ResourceManager.GetString("V20201950", resourceCulture);
            }
        }
        
        internal static string V20201951 {
            get {
                return ResourceManager.GetString("V20201951", resourceCulture);
            }
        }
        
        internal static string V20201952 {
            get {
                return ResourceManager.GetString("V20201952", resourceCulture);
            }
        }
        
        internal static string V20201953 {
            get {
                return ResourceManager.GetString("V20201953", resourceCulture);
            }
        }
        
        internal static string V20201954 {
            get {
                return ResourceManager.GetString("V20201954", resourceCulture);
            }
        }
        
        internal static string V20201955 {
            get {
                return ResourceManager.GetString("V20201955", resourceCulture);
            }
        }
        
        internal static string V20201956 {
            get {
                return ResourceManager.GetString("V20201956", resourceCulture);
            }
        }
        
        internal static string V20201957 {
            get {
                return ResourceManager.GetString("V20201957", resourceCulture);
            }
        }
        
        internal static string V20201958 {
            get {
                return ResourceManager.GetString("V20201958", resourceCulture);
            }
        }
        
        internal static string V20201959 {
            get {
                return ResourceManager.GetString("V20201959", resourceCulture);
            }
        }
        
        internal static string V20201960 {
            get {
                return ResourceManager.GetString("V20201960", resourceCulture);
            }
        }
        
        internal static string V20201961 {
            get {
                return ResourceManager.GetString("V20201961", resourceCulture);
            }
        }
        
        internal static string V20201962 {
            get {
                return ResourceManager.GetString("V20201962", resourceCulture);
            }
        }
        
        internal static string V20201963 {
            get {
                return ResourceManager.GetString("V20201963", resourceCulture);
            }
        }
        
        internal static string V20201964 {
            get {
                return ResourceManager.GetString("V20201964", resourceCulture);
            }
        }
        
        internal static string V20201965 {
            get {
                return ResourceManager.GetString("V20201965", resourceCulture);
            }
        }
        
        internal static string V20202001 {
            get {
                return ResourceManager.GetString("V20202001", resourceCulture);
            }
        }
        
        internal static string V20202002 {
            get {
                return ResourceManager.GetString("V20202002", resourceCulture);
            }
        }
        
        internal static string V20202003 {
            get {
                return ResourceManager.GetString("V20202003", resourceCulture);
            }
        }
        
        internal static string V20202004 {
            get {
                return ResourceManager.GetString("V20202004", resourceCulture);
            }
        }
        
        internal static string V20202005 {
            get {
                return ResourceManager.GetString("V20202005", resourceCulture);
            }
        }
        
        internal static string V20202006 {
            get {
                return ResourceManager.GetString("V20202006", resourceCulture);
            }
        }
        
        internal static string V20202007 {
            get {
                return ResourceManager.GetString("V20202007", resourceCulture);
            }
        }
        
        internal static string V20202008 {
            get {
                return ResourceManager.GetString("V20202008", resourceCulture);
            }
        }
        
        internal static string V20202009 {
            get {
                return ResourceManager.GetString("V20202009", resourceCulture);
            }
        }
        
        internal static string V20202010 {
            get {
                return ResourceManager.GetString("V20202010", resourceCulture);
            }
        }
        
        internal static string V20202011 {
            get {
                return ResourceManager.GetString("V20202011", resourceCulture);
            }
        }
        
        internal static string V20202012 {
            get {
                return ResourceManager.GetString("V20202012", resourceCulture);
            }
        }
        
        internal static string V20202013 {
            get {
                return ResourceManager.GetString("V20202013", resourceCulture);
            }
        }
        
        internal static string V20202015 {
            get {
                return ResourceManager.GetString("V20202015", resourceCulture);
            }
        }
        
        internal static string V20202016 {
            get {
                return ResourceManager.GetString("V20202016", resourceCulture);
            }
        }
        
        internal static string V20202017 {
            get {
                return ResourceManager.GetString("V20202017", resourceCulture);
            }
        }
        
        internal static string V20202018 {
            get {
                return ResourceManager.GetString("V20202018", resourceCulture);
            }
        }
        
        internal static string V20202019 {
            get {
                return ResourceManager.GetString("V20202019", resourceCulture);
            }
        }
        
        internal static string V20202020 {
            get {
                return ResourceManager.GetString("V20202020", resourceCulture);
            }
        }
        
        internal static string V20202021 {
            get {
                return ResourceManager.GetString("V20202021", resourceCulture);
            }
        }
        
        internal static string V20202022 {
            get {
                return ResourceManager.GetString("V20202022", resourceCulture);
            }
        }
        
        internal static string V20202023 {
            get {
                return ResourceManager.GetString("V20202023", resourceCulture);
            }
        }
        
        internal static string V20202024 {
            get {
                return ResourceManager.GetString("V20202024", resourceCulture);
            }
        }
        
        internal static string V20202025 {
            get {
                return ResourceManager.GetString("V20202025", resourceCulture);
            }
        }
        
        internal static string V20202026 {
            get {
                return ResourceManager.GetString("V20202026", resourceCulture);
            }
        }
        
        internal static string V20202027 {
            get {
                return ResourceManager.GetString("V20202027", resourceCulture);
            }
        }
        
        internal static string V20202028 {
            get {
                return ResourceManager.GetString("V20202028", resourceCulture);
            }
        }
        
        internal static string V20202029 {
            get {
                return ResourceManager.GetString("V20202029", resourceCulture);
            }
        }
        
        internal static string V20202030 {
            get {
                return ResourceManager.GetString("V20202030", resourceCulture);
            }
        }
        
        internal static string V20202100 {
            get {
                return ResourceManager.GetString("V20202100", resourceCulture);
            }
        }
        
        internal static string V20202150 {
            get {
                return ResourceManager.GetString("V20202150", resourceCulture);
            }
        }
        
        internal static string V20202200 {
            get {
                return ResourceManager.GetString("V20202200", resourceCulture);
            }
        }
        
        internal static string V20202201 {
            get {
                return ResourceManager.GetString("V20202201", resourceCulture);
            }
        }
        
        internal static string V20202250 {
            get {
                return ResourceManager.GetString("V20202250", resourceCulture);
            }
        }
        
        internal static string V20202251 {
            get {
                return ResourceManager.GetString("V20202251", resourceCulture);
            }
        }
        
        internal static string V20202300 {
            get {
                return ResourceManager.GetString("V20202300", resourceCulture);
            }
        }
        
        internal static string V20202301 {
            get {
                return ResourceManager.GetString("V20202301", resourceCulture);
            }
        }
        
        internal static string V20202302 {
            get {
                return ResourceManager.GetString("V20202302", resourceCulture);
            }
        }
        
        internal static string V20202330 {
            get {
                return ResourceManager.GetString("V20202330", resourceCulture);
            }
        }
        
        internal static string V20202331 {
            get {
                return ResourceManager.GetString("V20202331", resourceCulture);
            }
        }
        
        internal static string V20202332 {
            get {
                return ResourceManager.GetString("V20202332", resourceCulture);
            }
        }
        
        internal static string V20202350 {
            get {
                return ResourceManager.GetString("V20202350", resourceCulture);
            }
        }
        
        internal static string V20202351 {
            get {
                return ResourceManager.GetString("V20202351", resourceCulture);
            }
        }
        
        internal static string V20203001 {
            get {
                return ResourceManager.GetString("V20203001", resourceCulture);
            }
        }
        
        internal static string V20203002 {
            get {
                return ResourceManager.GetString("V20203002", resourceCulture);
            }
        }
        
        internal static string V20203003 {
            get {
                return ResourceManager.GetString("V20203003", resourceCulture);
            }
        }
        
        internal static string V20203004 {
            get {
                return ResourceManager.GetString("V20203004", resourceCulture);
            }
        }
        
        internal static string V20203005 {
            get {
                return ResourceManager.GetString("V20203005", resourceCulture);
            }
        }
        
        internal static string V20203010 {
            get {
                return ResourceManager.GetString("V20203010", resourceCulture);
            }
        }
        
        internal static string V20203011 {
            get {
                return ResourceManager.GetString("V20203011", resourceCulture);
            }
        }
        
        internal static string V20203012 {
            get {
                return ResourceManager.GetString("V20203012", resourceCulture);
            }
        }
        
        internal static string V20203013 {
            get {
                return ResourceManager.GetString("V20203013", resourceCulture);
            }
        }
        
        internal static string V20203014 {
            get {
                return ResourceManager.GetString("V20203014", resourceCulture);
            }
        }
        
        internal static string V20203015 {
            get {
                return ResourceManager.GetString("V20203015", resourceCulture);
            }
        }
        
        internal static string V20203016 {
            get {
                return ResourceManager.GetString("V20203016", resourceCulture);
            }
        }
        
        internal static string V20203020 {
            get {
                return ResourceManager.GetString("V20203020", resourceCulture);
            }
        }
        
        internal static string V20203021 {
            get {
                return ResourceManager.GetString("V20203021", resourceCulture);
            }
        }
        
        internal static string V20203022 {
            get {
                return ResourceManager.GetString("V20203022", resourceCulture);
            }
        }
        
        internal static string V20203025 {
            get {
                return ResourceManager.GetString("V20203025", resourceCulture);
            }
        }
        
        internal static string V20203026 {
            get {
                return ResourceManager.GetString("V20203026", resourceCulture);
            }
        }
        
        internal static string V20203027 {
            get {
                return ResourceManager.GetString("V20203027", resourceCulture);
            }
        }
        
        internal static string V20203050 {
            get {
                return ResourceManager.GetString("V20203050", resourceCulture);
            }
        }
        
        internal static string V20203051 {
            get {
                return ResourceManager.GetString("V20203051", resourceCulture);
            }
        }
        
        internal static string V20203052 {
            get {
                return ResourceManager.GetString("V20203052", resourceCulture);
            }
        }
        
        internal static string V20203070 {
            get {
                return ResourceManager.GetString("V20203070", resourceCulture);
            }
        }
        
        internal static string V20203100 {
            get {
                return ResourceManager.GetString("V20203100", resourceCulture);
            }
        }
        
        internal static string V20203110 {
            get {
                return ResourceManager.GetString("V20203110", resourceCulture);
            }
        }
        
        internal static string V20203111 {
            get {
                return ResourceManager.GetString("V20203111", resourceCulture);
            }
        }
        
        internal static string V20203120 {
            get {
                return ResourceManager.GetString("V20203120", resourceCulture);
            }
        }
        
        internal static string V20203200 {
            get {
                return ResourceManager.GetString("V20203200", resourceCulture);
            }
        }
        
        internal static string V20203201 {
            get {
                return ResourceManager.GetString("V20203201", resourceCulture);
            }
        }
        
        internal static string V20203202 {
            get {
                return ResourceManager.GetString("V20203202", resourceCulture);
            }
        }
        
        internal static string V20203203 {
            get {
                return ResourceManager.GetString("V20203203", resourceCulture);
            }
        }
        
        internal static string V20203204 {
            get {
                return ResourceManager.GetString("V20203204", resourceCulture);
            }
        }
        
        internal static string V20203205 {
            get {
                return ResourceManager.GetString("V20203205", resourceCulture);
            }
        }
        
        internal static string V20203250 {
            get {
                return ResourceManager.GetString("V20203250", resourceCulture);
            }
        }
        
        internal static string V20203251 {
            get {
                return ResourceManager.GetString("V20203251", resourceCulture);
            }
        }
        
        internal static string V20203252 {
            get {
                return ResourceManager.GetString("V20203252", resourceCulture);
            }
        }
        
        internal static string V20203253 {
            get {
                return ResourceManager.GetString("V20203253", resourceCulture);
            }
        }
        
        internal static string V20203254 {
            get {
                return ResourceManager.GetString("V20203254", resourceCulture);
            }
        }
        
        internal static string V20203255 {
            get {
                return ResourceManager.GetString("V20203255", resourceCulture);
            }
        }
        
        internal static string V20401001 {
            get {
                return ResourceManager.GetString("V20401001", resourceCulture);
            }
        }
        
        internal static string V20401002 {
            get {
                return ResourceManager.GetString("V20401002", resourceCulture);
            }
        }
        
        internal static string V20401003 {
            get {
                return ResourceManager.GetString("V20401003", resourceCulture);
            }
        }
        
        internal static string V20401004 {
            get {
                return ResourceManager.GetString("V20401004", resourceCulture);
            }
        }
        
        internal static string V20401005 {
            get {
                return ResourceManager.GetString("V20401005", resourceCulture);
            }
        }
        
        internal static string V20401006 {
            get {
                return ResourceManager.GetString("V20401006", resourceCulture);
            }
        }
        
        internal static string V20401011 {
            get {
                return ResourceManager.GetString("V20401011", resourceCulture);
            }
        }
        
        internal static string V20401012 {
            get {
                return ResourceManager.GetString("V20401012", resourceCulture);
            }
        }
        
        internal static string V20401013 {
            get {
                return ResourceManager.GetString("V20401013", resourceCulture);
            }
        }
        
        internal static string V20401014 {
            get {
                return ResourceManager.GetString("V20401014", resourceCulture);
            }
        }
        
        internal static string V20401015 {
            get {
                return ResourceManager.GetString("V20401015", resourceCulture);
            }
        }
        
        internal static string V20401016 {
            get {
                return ResourceManager.GetString("V20401016", resourceCulture);
            }
        }
        
        internal static string V20401020 {
            get {
                return ResourceManager.GetString("V20401020", resourceCulture);
            }
        }
        
        internal static string V20401021 {
            get {
                return ResourceManager.GetString("V20401021", resourceCulture);
            }
        }
        
        internal static string V20401022 {
            get {
                return ResourceManager.GetString("V20401022", resourceCulture);
            }
        }
        
        internal static string V20401025 {
            get {
                return ResourceManager.GetString("V20401025", resourceCulture);
            }
        }
        
        internal static string V20401026 {
            get {
                return ResourceManager.GetString("V20401026", resourceCulture);
            }
        }
        
        internal static string V20401051 {
            get {
                return ResourceManager.GetString("V20401051", resourceCulture);
            }
        }
        
        internal static string V20401052 {
            get {
                return ResourceManager.GetString("V20401052", resourceCulture);
            }
        }
        
        internal static string V20401901 {
            get {
                return ResourceManager.GetString("V20401901", resourceCulture);
            }
        }
        
        internal static string V20401902 {
            get {
                return ResourceManager.GetString("V20401902", resourceCulture);
            }
        }
        
        internal static string V30000000 {
            get {
                return ResourceManager.GetString("V30000000", resourceCulture);
            }
        }
        
        internal static string V30001001 {
            get {
                return ResourceManager.GetString("V30001001", resourceCulture);
            }
        }
        
        internal static string V30001101 {
            get {
                return ResourceManager.GetString("V30001101", resourceCulture);
            }
        }
        
        internal static string V30001102 {
            get {
                return ResourceManager.GetString("V30001102", resourceCulture);
            }
        }
        
        internal static string V30001103 {
            get {
                return ResourceManager.GetString("V30001103", resourceCulture);
            }
        }
        
        internal static string V30001104 {
            get {
                return ResourceManager.GetString("V30001104", resourceCulture);
            }
        }
        
        internal static string V30001105 {
            get {
                return ResourceManager.GetString("V30001105", resourceCulture);
            }
        }
        
        internal static string V30001106 {
            get {
                return ResourceManager.GetString("V30001106", resourceCulture);
            }
        }
        
        internal static string V30001107 {
            get {
                return ResourceManager.GetString("V30001107", resourceCulture);
            }
        }
        
        internal static string V30001108 {
            get {
                return ResourceManager.GetString("V30001108", resourceCulture);
            }
        }
        
        internal static string V30001109 {
            get {
                return ResourceManager.GetString("V30001109", resourceCulture);
            }
        }
        
        internal static string V30001110 {
            get {
                return ResourceManager.GetString("V30001110", resourceCulture);
            }
        }
        
        internal static string V30001111 {
            get {
                return ResourceManager.GetString("V30001111", resourceCulture);
            }
        }
        
        internal static string V30001112 {
            get {
                return ResourceManager.GetString("V30001112", resourceCulture);
            }
        }
        
        internal static string V30001200 {
            get {
                return ResourceManager.GetString("V30001200", resourceCulture);
            }
        }
        
        internal static string V30001201 {
            get {
                return ResourceManager.GetString("V30001201", resourceCulture);
            }
        }
        
        internal static string V30001202 {
            get {
                return ResourceManager.GetString("V30001202", resourceCulture);
            }
        }
        
        internal static string V30001203 {
            get {
                return ResourceManager.GetString("V30001203", resourceCulture);
            }
        }
        
        internal static string V30001204 {
            get {
                return ResourceManager.GetString("V30001204", resourceCulture);
            }
        }
        
        internal static string V30001205 {
            get {
                return ResourceManager.GetString("V30001205", resourceCulture);
            }
        }
        
        internal static string V30001206 {
            get {
                return ResourceManager.GetString("V30001206", resourceCulture);
            }
        }
        
        internal static string V30001210 {
            get {
                return ResourceManager.GetString("V30001210", resourceCulture);
            }
        }
        
        internal static string V30001220 {
            get {
                return ResourceManager.GetString("V30001220", resourceCulture);
            }
        }
        
        internal static string V30101001 {
            get {
                return ResourceManager.GetString("V30101001", resourceCulture);
            }
        }
        
        internal static string V30101002 {
            get {
                return ResourceManager.GetString("V30101002", resourceCulture);
            }
        }
        
        internal static string V30101501 {
            get {
                return ResourceManager.GetString("V30101501", resourceCulture);
            }
        }
        
        internal static string V30101502 {
            get {
                return ResourceManager.GetString("V30101502", resourceCulture);
            }
        }
        
        internal static string V30101503 {
            get {
                return ResourceManager.GetString("V30101503", resourceCulture);
            }
        }
        
        internal static string V30101504 {
            get {
                return ResourceManager.GetString("V30101504", resourceCulture);
            }
        }
        
        internal static string V30101505 {
            get {
                return ResourceManager.GetString("V30101505", resourceCulture);
            }
        }
        
        internal static string V30101506 {
            get {
                return ResourceManager.GetString("V30101506", resourceCulture);
            }
        }
        
        internal static string V30101507 {
            get {
                return ResourceManager.GetString("V30101507", resourceCulture);
            }
        }
        
        internal static string V30101508 {
            get {
                return ResourceManager.GetString("V30101508", resourceCulture);
            }
        }
        
        internal static string V30101551 {
            get {
                return ResourceManager.GetString("V30101551", resourceCulture);
            }
        }
        
        internal static string V30101552 {
            get {
                return ResourceManager.GetString("V30101552", resourceCulture);
            }
        }
        
        internal static string V30101553 {
            get {
                return ResourceManager.GetString("V30101553", resourceCulture);
            }
        }
        
        internal static string V30101601 {
            get {
                return ResourceManager.GetString("V30101601", resourceCulture);
            }
        }
        
        internal static string V30101651 {
            get {
                return ResourceManager.GetString("V30101651", resourceCulture);
            }
        }
        
        internal static string V30101652 {
            get {
                return ResourceManager.GetString("V30101652", resourceCulture);
            }
        }
        
        internal static string V30101701 {
            get {
                return ResourceManager.GetString("V30101701", resourceCulture);
            }
        }
        
        internal static string V30101702 {
            get {
                return ResourceManager.GetString("V30101702", resourceCulture);
            }
        }
        
        internal static string V30101751 {
            get {
                return ResourceManager.GetString("V30101751", resourceCulture);
            }
        }
        
        internal static string V30101752 {
            get {
                return ResourceManager.GetString("V30101752", resourceCulture);
            }
        }
        
        internal static string V30101753 {
            get {
                return ResourceManager.GetString("V30101753", resourceCulture);
            }
        }
        
        internal static string V30101754 {
            get {
                return ResourceManager.GetString("V30101754", resourceCulture);
            }
        }
        
        internal static string V30101755 {
            get {
                return ResourceManager.GetString("V30101755", resourceCulture);
            }
        }
        
        internal static string V30101801 {
            get {
                return ResourceManager.GetString("V30101801", resourceCulture);
            }
        }
        
        internal static string V30201001 {
            get {
                return ResourceManager.GetString("V30201001", resourceCulture);
            }
        }
        
        internal static string V30201002 {
            get {
                return ResourceManager.GetString("V30201002", resourceCulture);
            }
        }
        
        internal static string V30201501 {
            get {
                return ResourceManager.GetString("V30201501", resourceCulture);
            }
        }
        
        internal static string V30201601 {
            get {
                return ResourceManager.GetString("V30201601", resourceCulture);
            }
        }
        
        internal static string V30201602 {
            get {
                return ResourceManager.GetString("V30201602", resourceCulture);
            }
        }
        
        internal static string V30201603 {
            get {
                return ResourceManager.GetString("V30201603", resourceCulture);
            }
        }
        
        internal static string V30201604 {
            get {
                return ResourceManager.GetString("V30201604", resourceCulture);
            }
        }
        
        internal static string V30201605 {
            get {
                return ResourceManager.GetString("V30201605", resourceCulture);
            }
        }
        
        internal static string V30201606 {
            get {
                return ResourceManager.GetString("V30201606", resourceCulture);
            }
        }
    }
}
