namespace WebSiteMonitorManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection BANDWIDTH_DOWNLOAD_URLS {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["BANDWIDTH_DOWNLOAD_URLS"]));
            }
            set {
                this["BANDWIDTH_DOWNLOAD_URLS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection BANDWIDTH_UPLOAD_URLS {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["BANDWIDTH_UPLOAD_URLS"]));
            }
            set {
                this["BANDWIDTH_UPLOAD_URLS"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ASP")]
        public string ARGOS_PROBE_TYPE {
            get {
                return ((string)(this["ARGOS_PROBE_TYPE"]));
            }
        }
    }
}
