namespace Privano.Neo.Gui.Resources {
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
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Gui.Resources.Statements", typeof(Statements).Assembly);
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

        internal static string ConsoleExitCode => ResourceManager.GetString("ConsoleExitCode", resourceCulture);

        internal static string HelpFilePath => ResourceManager.GetString("HelpFilePath", resourceCulture);

        internal static string JxBox => ResourceManager.GetString("JxBox", resourceCulture);

        internal static string MinDesktopLocationX => ResourceManager.GetString("MinDesktopLocationX", resourceCulture);

        internal static string MinDesktopLocationY => ResourceManager.GetString("MinDesktopLocationY", resourceCulture);

        internal static string MinFormSizeHeight => ResourceManager.GetString("MinFormSizeHeight", resourceCulture);

        internal static string MinFormSizeWidth => ResourceManager.GetString("MinFormSizeWidth", resourceCulture);

        internal static string MinOperationLogPaneHeight => ResourceManager.GetString("MinOperationLogPaneHeight", resourceCulture);

        internal static string MinSchedulePaneHeight => ResourceManager.GetString("MinSchedulePaneHeight", resourceCulture);

        internal static string MinTreeSizeWidth => ResourceManager.GetString("MinTreeSizeWidth", resourceCulture);

        internal static string NotExistUser => ResourceManager.GetString("NotExistUser", resourceCulture);

        internal static string ToolBarIconSize => ResourceManager.GetString("ToolBarIconSize", resourceCulture);
    }
}
