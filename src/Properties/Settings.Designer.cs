//------------------------------------------------------------------------------
// Einstellungen des Programms (Benutzerbereich, mit Save() gespeichert).
//------------------------------------------------------------------------------

namespace SSD_Main.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono schreibt Werte, die noch auf ihrem Standard stehen, leer in user.config und liest sie danach
        /// als "". Darum wird vor dem Speichern jeder Wert ausdrücklich gesetzt.
        /// </summary>
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ssd")]
        public string db_name
        {
            get { return ((string)(this["db_name"])); }
            set { this["db_name"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string db_server
        {
            get { return ((string)(this["db_server"])); }
            set { this["db_server"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string smtp_server
        {
            get { return ((string)(this["smtp_server"])); }
            set { this["smtp_server"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string pop3_server
        {
            get { return ((string)(this["pop3_server"])); }
            set { this["pop3_server"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8765/version.txt")]
        public string update_url
        {
            get { return ((string)(this["update_url"])); }
            set { this["update_url"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SDienstDate
        {
            get { return ((string)(this["SDienstDate"])); }
            set { this["SDienstDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string offDate
        {
            get { return ((string)(this["offDate"])); }
            set { this["offDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isDebug
        {
            get { return ((bool)(this["isDebug"])); }
            set { this["isDebug"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool stayLogged
        {
            get { return ((bool)(this["stayLogged"])); }
            set { this["stayLogged"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int userId
        {
            get { return ((int)(this["userId"])); }
            set { this["userId"] = value; }
        }
    }
}
