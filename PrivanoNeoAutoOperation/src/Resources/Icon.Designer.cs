namespace Privano.Neo.AutoOperation.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Icon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.AutoOperation.Resources.Icon", typeof(Icon).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>スケジューラ起動中・ファイル監視起動中</summary>
        internal static global::System.Drawing.Icon TS1 => (global::System.Drawing.Icon)ResourceManager.GetObject("TS1");
        
        /// <summary>スケジューラ起動中・ファイル監視停止中</summary>
        internal static global::System.Drawing.Icon TS2 => (global::System.Drawing.Icon)ResourceManager.GetObject("TS2");
        
        /// <summary>スケジューラ停止中・ファイル監視起動中</summary>
        internal static global::System.Drawing.Icon TS3 => (global::System.Drawing.Icon)ResourceManager.GetObject("TS3");
        
        /// <summary>スケジューラ停止中・ファイル監視停止中</summary>
        internal static global::System.Drawing.Icon TS4 => (global::System.Drawing.Icon)ResourceManager.GetObject("TS4");
    }
}
