namespace Privano.Neo.Gui.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NextSchedulePane {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Gui.Resources.NextSchedulePane", typeof(NextSchedulePane).Assembly);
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

        internal static string ExecuteDateTimeColumnWidth => ResourceManager.GetString("ExecuteDateTimeColumnWidth", resourceCulture);

        internal static string ExecuteResultColumnWidth => ResourceManager.GetString("ExecuteResultColumnWidth", resourceCulture);

        internal static string FlowColumnWidth => ResourceManager.GetString("FlowColumnWidth", resourceCulture);

        internal static string PrevDateTimeColumnWidth => ResourceManager.GetString("PrevDateTimeColumnWidth", resourceCulture);

        internal static string ScheduleDateTimeColumnWidth => ResourceManager.GetString("ScheduleDateTimeColumnWidth", resourceCulture);

        internal static string ScheduleIntervalColumnWidth => ResourceManager.GetString("ScheduleIntervalColumnWidth", resourceCulture);

        internal static string ScheduleNameColumnWidth => ResourceManager.GetString("ScheduleNameColumnWidth", resourceCulture);

        internal static string StatusColumnWidth => ResourceManager.GetString("StatusColumnWidth", resourceCulture);

        internal static string UserColumnWidth => ResourceManager.GetString("UserColumnWidth", resourceCulture);
    }
}
