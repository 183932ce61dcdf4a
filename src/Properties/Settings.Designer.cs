//------------------------------------------------------------------------------
// Einstellungen des Programms (Benutzerbereich, mit Save() gespeichert).
//------------------------------------------------------------------------------

using System.Configuration;

namespace SSD_Main.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Mono schreibt Werte, die noch auf ihrem Standard stehen, leer in user.config und liest sie danach als "". Darum wird vor dem Speichern jeder Wert ausdrücklich gesetzt.
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("ssd")]
        public string db_name
        {
            get { return ((string)(this["db_name"])); }
            set { this["db_name"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("localhost")]
        public string db_server
        {
            get { return ((string)(this["db_server"])); }
            set { this["db_server"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("localhost")]
        public string smtp_server
        {
            get { return ((string)(this["smtp_server"])); }
            set { this["smtp_server"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("localhost")]
        public string pop3_server
        {
            get { return ((string)(this["pop3_server"])); }
            set { this["pop3_server"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("http://localhost:8765/version.txt")]
        public string update_url
        {
            get { return ((string)(this["update_url"])); }
            set { this["update_url"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("")]
        public string SDienstDate
        {
            get { return ((string)(this["SDienstDate"])); }
            set { this["SDienstDate"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("")]
        public string offDate
        {
            get { return ((string)(this["offDate"])); }
            set { this["offDate"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("False")]
        public bool isDebug
        {
            get { return ((bool)(this["isDebug"])); }
            set { this["isDebug"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("False")]
        public bool stayLogged
        {
            get { return ((bool)(this["stayLogged"])); }
            set { this["stayLogged"] = value; }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("0")]
        public int userId
        {
            get { return ((int)(this["userId"])); }
            set { this["userId"] = value; }
        }
    }
}
