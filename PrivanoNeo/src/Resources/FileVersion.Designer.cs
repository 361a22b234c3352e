namespace Privano.Neo.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileVersion {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Resources.FileVersion", typeof(FileVersion).Assembly);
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

        internal static string Log => ResourceManager.GetString("Log", resourceCulture);

        internal static string JXSettings => ResourceManager.GetString("JXSettings", resourceCulture);

        internal static string ZGNSettings => ResourceManager.GetString("ZGNSettings", resourceCulture);

        internal static string AfpSettings => ResourceManager.GetString("AfpSettings", resourceCulture);

        internal static string AfpRecentResult => ResourceManager.GetString("AfpRecentResult", resourceCulture);

        internal static string AfpResultHistory => ResourceManager.GetString("AfpResultHistory", resourceCulture);

        internal static string AfpResult => ResourceManager.GetString("AfpResult", resourceCulture);

        internal static string ScheduleSettings => ResourceManager.GetString("ScheduleSettings", resourceCulture);

        internal static string FileMoniterSettings => ResourceManager.GetString("FileMoniterSettings", resourceCulture);

        internal static string SystemSettings => ResourceManager.GetString("SystemSettings", resourceCulture);
    }
}
