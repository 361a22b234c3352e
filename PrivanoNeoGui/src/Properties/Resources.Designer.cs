namespace Privano.Neo.Gui.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Privano.Neo.Gui.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon TB1 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB1", resourceCulture);

        internal static global::System.Drawing.Icon TB2 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB2", resourceCulture);

        internal static global::System.Drawing.Icon TB3 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB3", resourceCulture);

        internal static global::System.Drawing.Icon TB4 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB4", resourceCulture);

        internal static global::System.Drawing.Icon TB5 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB5", resourceCulture);

        internal static global::System.Drawing.Icon TB6 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB6", resourceCulture);

        internal static global::System.Drawing.Icon TB7 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB7", resourceCulture);

        internal static global::System.Drawing.Icon TB8 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB8", resourceCulture);

        internal static global::System.Drawing.Icon TB9 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB9", resourceCulture);

        internal static global::System.Drawing.Icon TB10 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB10", resourceCulture);

        internal static global::System.Drawing.Icon TB11 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB11", resourceCulture);

        internal static global::System.Drawing.Icon TB12 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB12", resourceCulture);

        internal static global::System.Drawing.Icon TB13 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB13", resourceCulture);

        internal static global::System.Drawing.Icon TB14 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB14", resourceCulture);

        internal static global::System.Drawing.Icon TB15 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB15", resourceCulture);

        internal static global::System.Drawing.Icon TB16 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB16", resourceCulture);

        internal static global::System.Drawing.Icon TB17 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB17", resourceCulture);

        internal static global::System.Drawing.Icon TB18 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB18", resourceCulture);

        internal static global::System.Drawing.Icon TB19 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB19", resourceCulture);

        internal static global::System.Drawing.Icon TB20 => (global::System.Drawing.Icon)ResourceManager.GetObject("TB20", resourceCulture);

        internal static global::System.Drawing.Icon warn => (global::System.Drawing.Icon)ResourceManager.GetObject("warn", resourceCulture);

        internal static global::System.Drawing.Icon error => (global::System.Drawing.Icon)ResourceManager.GetObject("error", resourceCulture);

        internal static global::System.Drawing.Icon fatal => (global::System.Drawing.Icon)ResourceManager.GetObject("fatal", resourceCulture);

        internal static global::System.Drawing.Icon success => (global::System.Drawing.Icon)ResourceManager.GetObject("success", resourceCulture);

        internal static global::System.Drawing.Icon failure => (global::System.Drawing.Icon)ResourceManager.GetObject("failure", resourceCulture);

        internal static global::System.Drawing.Icon cancel => (global::System.Drawing.Icon)ResourceManager.GetObject("cancel", resourceCulture);

        internal static global::System.Drawing.Icon info => (global::System.Drawing.Icon)ResourceManager.GetObject("info", resourceCulture);
    }
}
