namespace Privano.Neo.Gui.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Splash {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Gui.Resources.Splash", typeof(Splash).Assembly);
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

        internal static string StatusAutoRefresh => ResourceManager.GetString("StatusAutoRefresh", resourceCulture);

        internal static string StatusConsoleIME => ResourceManager.GetString("StatusConsoleIME", resourceCulture);

        internal static string StatusFileMaintenancePane => ResourceManager.GetString("StatusFileMaintenancePane", resourceCulture);

        internal static string StatusLicense => ResourceManager.GetString("StatusLicense", resourceCulture);

        internal static string StatusRolling => ResourceManager.GetString("StatusRolling", resourceCulture);

        internal static string StatusSchedulePane => ResourceManager.GetString("StatusSchedulePane", resourceCulture);

        internal static string StatusSetDesktopBounds => ResourceManager.GetString("StatusSetDesktopBounds", resourceCulture);

        internal static string StatusSettingsData => ResourceManager.GetString("StatusSettingsData", resourceCulture);

        internal static string StatusSystemSettings => ResourceManager.GetString("StatusSystemSettings", resourceCulture);

        internal static string StatusTreeView => ResourceManager.GetString("StatusTreeView", resourceCulture);

        internal static string StatusWcfService => ResourceManager.GetString("StatusWcfService", resourceCulture);
    }
}
