namespace Privano.Neo.AutoOperation.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Statements {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.AutoOperation.Resources.Statements", typeof(Statements).Assembly);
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

        internal static string CloseReasonOfNone => ResourceManager.GetString("CloseReasonOfNone", resourceCulture);

        internal static string CloseReasonOfApplicationExitCall => ResourceManager.GetString("CloseReasonOfApplicationExitCall", resourceCulture);

        internal static string CloseReasonOfWindowsShutDown => ResourceManager.GetString("CloseReasonOfWindowsShutDown", resourceCulture);

        internal static string CloseReasonOfTaskManagerClosing => ResourceManager.GetString("CloseReasonOfTaskManagerClosing", resourceCulture);

        internal static string CloseReasonOfUserClosing => ResourceManager.GetString("CloseReasonOfUserClosing", resourceCulture);

        internal static string MilliSecond => ResourceManager.GetString("MilliSecond", resourceCulture);

        internal static string FileMonitorInterval => ResourceManager.GetString("FileMonitorInterval", resourceCulture);

        internal static string NextScheduleWatcherFilter => ResourceManager.GetString("NextScheduleWatcherFilter", resourceCulture);

        internal static string NextScheduleEncoding => ResourceManager.GetString("NextScheduleEncoding", resourceCulture);

        internal static string MessageOfExecuteSchedule => ResourceManager.GetString("MessageOfExecuteSchedule", resourceCulture);

        internal static string MessageOfExecuteFileMonitor => ResourceManager.GetString("MessageOfExecuteFileMonitor", resourceCulture);

        internal static string NameOfAutoOperation => ResourceManager.GetString("NameOfAutoOperation", resourceCulture);
    }
}
