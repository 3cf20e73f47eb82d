namespace AlveNix.Mellalio.Tray.Properties
{
    /// <summary>
    /// The user's settings, kept between runs.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Device keys of the devices whose RDP sessions use NLA.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.ArrayList RdpDeviceNLAChecked
        {
            get { return ((global::System.Collections.ArrayList)(this["RdpDeviceNLAChecked"])); }
            set { this["RdpDeviceNLAChecked"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RdpSmartSize
        {
            get { return ((bool)(this["RdpSmartSize"])); }
            set { this["RdpSmartSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024")]
        public int RdpWidth
        {
            get { return ((int)(this["RdpWidth"])); }
            set { this["RdpWidth"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("768")]
        public int RdpHeight
        {
            get { return ((int)(this["RdpHeight"])); }
            set { this["RdpHeight"] = value; }
        }
    }
}
