namespace ManagerPruzkumnik.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\DbPruzkumnik.mdf;Integrated" +
            " Security=True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DbPruzkumnik {
            get {
                return ((string)(this["DbPruzkumnik"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=dbserver.example\\SQLSERVER;Initial Catalog=DBPRUZKUMNIK;Integrated Security=Tr" +
            "ue;Persist Security Info=False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DbPRUZKUMNIKServer {
            get {
                return ((string)(this["DbPRUZKUMNIKServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=namePC\\nameServer;Initial Catalog=DBPRUZKUMNIK;Integrated Security=" +
            "True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DbPRUZKUMNIKServerWork {
            get {
                return ((string)(this["DbPRUZKUMNIKServerWork"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\DbPruzkumnik.mdf;Integrated" +
            " Security=True;User Instance=True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DbPRUZKUMNIKLocal {
            get {
                return ((string)(this["DbPRUZKUMNIKLocal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.\\SQLEXPRESS;AttachDbFilename=|DataDirectory|\\DbPruzkumnik.mdf;Integrated" +
            " Security=True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DbPRUZKUMNIKLocalWork {
            get {
                return ((string)(this["DbPRUZKUMNIKLocalWork"]));
            }
        }
    }
}
