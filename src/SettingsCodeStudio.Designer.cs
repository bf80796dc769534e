namespace Protest {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGene" +
        "rator", "12.0.0.0")]
    internal sealed partial class SettingsCodeStudio : global::System.Configuration.ApplicationSettingsBase {
        
        private static SettingsCodeStudio defaultInstance = ((SettingsCodeStudio)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SettingsCodeStudio())));
        
        public static SettingsCodeStudio Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ToolBar {
            get {
                return ((bool)(this["ToolBar"]));
            }
            set {
                this["ToolBar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LineNumbers {
            get {
                return ((bool)(this["LineNumbers"]));
            }
            set {
                this["LineNumbers"] = value;
            }
        }
    }
}
