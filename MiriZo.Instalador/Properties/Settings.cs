/*
 * Read-only application settings. Each property reads one value by key from the configuration file
 * and falls back to its DefaultSettingValue when the file has none. Every caller shares the one
 * instance exposed by Default.
 */
namespace MiriZo.Instalador.Properties {
    using System.Configuration;
    
    /// <summary>
    /// Configuración de la aplicación, leída de MiriZo.Instalador.exe.config.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance, so concurrent callers serialize their access to it.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());
        
        public static Settings Default => defaultInstance;
        
        /// <summary>
        /// Application-scoped, so there is no setter; the key string must equal the property name,
        /// or the indexer lookup throws.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string urlFTP => (string)this["urlFTP"];
        
        /// <summary>
        /// The indexer returns object; the int cast works because the setting's declared type is
        /// int, converted from the default text.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("21")]
        public int puertoFTP => (int)this["puertoFTP"];
        
        [ApplicationScopedSetting]
        [DefaultSettingValue("mirizo")]
        public string usuarioFTP => (string)this["usuarioFTP"];
        
        [ApplicationScopedSetting]
        [DefaultSettingValue("mirizo")]
        public string passwordFTP => (string)this["passwordFTP"];
        
        [ApplicationScopedSetting]
        [DefaultSettingValue("2.1.0")]
        public string versionMiriZo => (string)this["versionMiriZo"];
        
        [ApplicationScopedSetting]
        [DefaultSettingValue("70")]
        public int tamanoZip => (int)this["tamanoZip"];
        
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8733/Documentacion/Ofimatica")]
        public string URLDocumentoGarbetra => (string)this["URLDocumentoGarbetra"];
        
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8733/Documentacion/Teletransporte")]
        public string URLDocumentoTeletransporte => (string)this["URLDocumentoTeletransporte"];
    }
}
