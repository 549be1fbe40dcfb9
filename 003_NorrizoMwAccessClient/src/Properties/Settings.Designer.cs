namespace Norrizo.MwAccess.Client.Properties {
    
    
    /// <summary>
    /// The client's user-scoped settings (what a Settings.settings file would generate): the
    /// settings-upgrade marker, the signed-in flag, the last login and its encrypted password,
    /// the chosen server of the server list and the SSL switch.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SettingsVersionUpdated {
            get {
                return ((string)(this["SettingsVersionUpdated"]));
            }
            set {
                this["SettingsVersionUpdated"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsLogged {
            get {
                return ((bool)(this["IsLogged"]));
            }
            set {
                this["IsLogged"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginLastUsername {
            get {
                return ((string)(this["LoginLastUsername"]));
            }
            set {
                this["LoginLastUsername"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginLastPassword {
            get {
                return ((string)(this["LoginLastPassword"]));
            }
            set {
                this["LoginLastPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Production")]
        public string EnvironmentServerName {
            get {
                return ((string)(this["EnvironmentServerName"]));
            }
            set {
                this["EnvironmentServerName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnabledSsl {
            get {
                return ((bool)(this["EnabledSsl"]));
            }
            set {
                this["EnabledSsl"] = value;
            }
        }
    }
}
