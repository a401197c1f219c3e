/*
 * Loads the checked account's login and password from the current user's registry into
 * SettingsContainer. It scans numbered slots 1 to Common.ACCOUNT_COUNT and skips slots that are
 * empty or "NotUsed". A slot is taken only when the "Checked" value equals its number and a
 * non-empty password is stored under a value named after that slot's login.
 */
using System;
using RegistryLib;

namespace gui.Model
{
    class AccountManager
    {
        public static void FillGlobalSettings()
        {
            string value = string.Empty;
            string checkedValue = string.Empty;
            // Any exception from the registry reads is swallowed, and whatever was assigned to
            // SettingsContainer before it stays in place.
            try
            {
                for (int i = 1; i <= Common.ACCOUNT_COUNT; i++)
                {
                    RegistryProcessor.getFromRegistry(Common.REGISTRY_PATH_ACCOUNTS, i.ToString(), ref value, RegistryProcessor.RegistryParts.CURRENT_USER);
                    if (!string.IsNullOrEmpty(value) && !value.Equals("NotUsed"))
                    {
                        RegistryProcessor.getFromRegistry(Common.REGISTRY_PATH_ACCOUNTS, "Checked", ref checkedValue, RegistryProcessor.RegistryParts.CURRENT_USER);
                        // Example: if slot "2" holds login L and Checked is "2", the password is
                        // read from the value named L; "None" never equals a slot number, so then
                        // nothing is loaded.
                        if (!string.IsNullOrEmpty(checkedValue) && !checkedValue.Equals("None") && i.ToString().Equals(checkedValue))
                        {
                            string password = string.Empty;
                            RegistryProcessor.getFromRegistry(Common.REGISTRY_PATH_ACCOUNTS, value, ref password, RegistryProcessor.RegistryParts.CURRENT_USER);
                            if (!string.IsNullOrEmpty(password))
                            {
                                SettingsContainer.Login = value;
                                SettingsContainer.Password = password;
                            }
                        }
                    }
                }
            }
            catch { }
        }
    }
}
