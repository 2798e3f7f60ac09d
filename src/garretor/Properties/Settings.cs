// 此源代码由“设置设计器”类 (版本 10.0.0.0) 自动生成。
//

namespace garretor.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so access from several threads is serialized;
        /// Default always returns this same object.
        /// </summary>
        internal static Settings SharedInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return SharedInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped and read-only; the WebServiceUrl marker and the default value let the
        /// service address come from the config file, with the default used when the file has none.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://soft-service.example/soft.asmx")]
        public string garretor_ws_soft_soft {
            get {
                // The string is fetched by setting name through the ApplicationSettingsBase
                // indexer, so that name must match the property.
                return ((string)(this["garretor_ws_soft_soft"]));
            }
        }
    }
}
