using System.Configuration;

namespace BravoMex.Infrastructure.Common
{
    /// <summary>
    /// Settings of the error reports sent to the Mantis bug tracker: the account and project the
    /// reports go to, and the address of its MantisConnect SOAP interface (by default on this
    /// machine).
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MantisUserLogin
        {
            get { return (string)this[nameof(MantisUserLogin)]; }
            set { this[nameof(MantisUserLogin)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MantisUserPW
        {
            get { return (string)this[nameof(MantisUserPW)]; }
            set { this[nameof(MantisUserPW)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MantisUserID
        {
            get { return (string)this[nameof(MantisUserID)]; }
            set { this[nameof(MantisUserID)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MantisProjektID
        {
            get { return (string)this[nameof(MantisProjektID)]; }
            set { this[nameof(MantisProjektID)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("http://localhost/mantis/api/soap/mantisconnect.php")]
        public string MantisConnectUrl
        {
            get { return (string)this[nameof(MantisConnectUrl)]; }
            set { this[nameof(MantisConnectUrl)] = value; }
        }
    }
}
