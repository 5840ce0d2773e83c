/*
 * Holds eight user-scoped string settings behind one shared, synchronized instance. Each property
 * reads and writes the settings store under its own name, and each starts as an empty string.
 */
namespace MP3Tool.Properties {
    using System.Configuration;

    /// <summary>
    ///    The user settings: the saved new-tag fields, the FXP program path and the default browse folder.
    /// </summary>
    public sealed partial class Settings {

        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized, and
        /// Default always hands out this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Artist {
            // The cast assumes the stored value is a string. A value set through these properties
            // is kept past a restart only once Save is called on the instance.
            get { return ((string)(this["Artist"])); }
            set { this["Artist"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Album {
            get { return ((string)(this["Album"])); }
            set { this["Album"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Title {
            get { return ((string)(this["Title"])); }
            set { this["Title"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Genre {
            get { return ((string)(this["Genre"])); }
            set { this["Genre"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Source {
            get { return ((string)(this["Source"])); }
            set { this["Source"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string Comment {
            get { return ((string)(this["Comment"])); }
            set { this["Comment"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string File {
            // The indexer looks each value up by its literal name, so that string must match a
            // defined setting; ApplicationSettingsBase throws for an unknown name.
            get { return ((string)(this["File"])); }
            set { this["File"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string DefaultPath {
            get { return ((string)(this["DefaultPath"])); }
            set { this["DefaultPath"] = value; }
        }
    }
}
