namespace Privano.Neo.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Transaction {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Resources.Transaction", typeof(Transaction).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Connect => ResourceManager.GetString("Connect", resourceCulture);

        internal static string FileMoniter => ResourceManager.GetString("FileMoniter", resourceCulture);

        internal static string Flow => ResourceManager.GetString("Flow", resourceCulture);

        internal static string Schedule => ResourceManager.GetString("Schedule", resourceCulture);

        internal static string Transform => ResourceManager.GetString("Transform", resourceCulture);

        internal static string UserAP => ResourceManager.GetString("UserAP", resourceCulture);
    }
}
