namespace iRacingOnlineStatus.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string username
        {
            get
            {
                return ((string)(this["username"]));
            }
            set
            {
                this["username"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string password
        {
            get
            {
                return ((string)(this["password"]));
            }
            set
            {
                this["password"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool remember
        {
            get
            {
                return ((bool)(this["remember"]));
            }
            set
            {
                this["remember"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("100")]
        public int PosLeft
        {
            get
            {
                return ((int)(this["PosLeft"]));
            }
            set
            {
                this["PosLeft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("100")]
        public int PosTop
        {
            get
            {
                return ((int)(this["PosTop"]));
            }
            set
            {
                this["PosTop"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("706")]
        public int Height
        {
            get
            {
                return ((int)(this["Height"]));
            }
            set
            {
                this["Height"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("10")]
        public int fontSize
        {
            get
            {
                return ((int)(this["fontSize"]));
            }
            set
            {
                this["fontSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool NotifyWithSound
        {
            get
            {
                return ((bool)(this["NotifyWithSound"]));
            }
            set
            {
                this["NotifyWithSound"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool NotifyOnline
        {
            get
            {
                return ((bool)(this["NotifyOnline"]));
            }
            set
            {
                this["NotifyOnline"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool NotifyOffline
        {
            get
            {
                return ((bool)(this["NotifyOffline"]));
            }
            set
            {
                this["NotifyOffline"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool NotifySession
        {
            get
            {
                return ((bool)(this["NotifySession"]));
            }
            set
            {
                this["NotifySession"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool NotifyLeaveSession
        {
            get
            {
                return ((bool)(this["NotifyLeaveSession"]));
            }
            set
            {
                this["NotifyLeaveSession"] = value;
            }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool NotifyInGame
        {
            get
            {
                return ((bool)(this["NotifyInGame"]));
            }
            set
            {
                this["NotifyInGame"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("https://members.iracing.com")]
        public string iRacingSite
        {
            get
            {
                return ((string)(this["iRacingSite"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("https://status.iracing.com/status.json")]
        public string statusUrl
        {
            get
            {
                return ((string)(this["statusUrl"]));
            }
        }
    }
}
