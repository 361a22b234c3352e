namespace Privano.Neo.Gui.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OperationLogPane {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Gui.Resources.OperationLogPane", typeof(OperationLogPane).Assembly);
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

        internal static string LogDateTimeColumnWidth => ResourceManager.GetString("LogDateTimeColumnWidth", resourceCulture);

        internal static string LogIDColumnWidth => ResourceManager.GetString("LogIDColumnWidth", resourceCulture);

        internal static string ScheduleDateTimeColumnWidth => ResourceManager.GetString("ScheduleDateTimeColumnWidth", resourceCulture);

        internal static string StarterColumnWidth => ResourceManager.GetString("StarterColumnWidth", resourceCulture);

        internal static string StatusColumnWidth => ResourceManager.GetString("StatusColumnWidth", resourceCulture);
    }
}
