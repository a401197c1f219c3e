/*
 * A process-wide holder for a login, a password, a proxy address and proxy credentials. The values
 * sit in static fields, so every caller reads and writes the same single copy, and no instance is
 * ever needed.
 */
namespace gui.Model
{
	public class SettingsContainer
	{
		#region Fields
		/// <summary>
		/// All five values start as null and stay null until assigned. The setters accept anything,
		/// including null, with no checks, so readers must handle null themselves.
		/// </summary>
		private static string _login = null;
		private static string _password = null;
		private static string _proxyUrl = null;
		private static string _proxyLogin = null;
		private static string _proxyPassword = null;
		#endregion
		#region Properties
		public static string Login
		{
			get { return SettingsContainer._login; }
			set { SettingsContainer._login = value; }
		}

		public static string Password
		{
			get { return SettingsContainer._password; }
			set { SettingsContainer._password = value; }
		}

		public static string ProxyUrl
		{
			get { return SettingsContainer._proxyUrl; }
			set	{ SettingsContainer._proxyUrl = value; }
		}

		public static string ProxyLogin
		{
			get	{ return SettingsContainer._proxyLogin;	}
			set	{ SettingsContainer._proxyLogin = value; }
		}
		
		public static string ProxyPassword
		{
			get { return SettingsContainer._proxyPassword; }
			set { SettingsContainer._proxyPassword = value; }
		}
		#endregion
	}
}
