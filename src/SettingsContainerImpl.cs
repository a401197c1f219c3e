/*
 * Mutable holder for account and proxy credentials, shared by reference between the Settings
 * dialog and its caller. It performs no validation, and each value stays null until it is
 * assigned.
 */
namespace gui
{
    public class SettingsContainerImpl
    {
        /// <summary>
        /// Each backing field is read and written only through its matching property.
        /// </summary>
        private string _login;
        private string _password;

        private string _proxyUrl;
        private string _proxyLogin;
        private string _proxyPassword;

        public string Login 
        {
            get { return _login; }
            set { _login = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public string ProxyUrl
        {
            get { return _proxyUrl; }
            set { _proxyUrl = value; }
        }

        public string ProxyLogin
        {
            get { return _proxyLogin; }
            set { _proxyLogin = value; }
        }

        public string ProxyPassword
        {
            get { return _proxyPassword; }
            set { _proxyPassword = value; }
        }
    }
}
