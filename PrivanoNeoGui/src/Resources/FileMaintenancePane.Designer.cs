namespace Privano.Neo.Gui.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileMaintenancePane {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Gui.Resources.FileMaintenancePane", typeof(FileMaintenancePane).Assembly);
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

        internal static string FileColumnWidth => ResourceManager.GetString("FileColumnWidth", resourceCulture);

        internal static string FlowColumnWidth => ResourceManager.GetString("FlowColumnWidth", resourceCulture);

        internal static string InputDateFileNameColumnWidth => ResourceManager.GetString("InputDateFileNameColumnWidth", resourceCulture);

        internal static string ProtocolColumnWidth => ResourceManager.GetString("ProtocolColumnWidth", resourceCulture);

        internal static string ReceiveDateTimeColumnWidth => ResourceManager.GetString("ReceiveDateTimeColumnWidth", resourceCulture);

        internal static string SendOrReceiveTypeColumnWidth => ResourceManager.GetString("SendOrReceiveTypeColumnWidth", resourceCulture);

        internal static string StatusColumnWidth => ResourceManager.GetString("StatusColumnWidth", resourceCulture);

        internal static string UserColumnWidth => ResourceManager.GetString("UserColumnWidth", resourceCulture);
    }
}
