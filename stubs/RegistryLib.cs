// Stand-in for the maker's RegistryLib library, which no package registry serves: hands on to
// Microsoft.Win32.Registry (which Mono keeps in files) and reports failures as an error code.
using System;
using Microsoft.Win32;

namespace RegistryLib
{
    public class State
    {
        public enum ErrorCode
        {
            Success,
            NoError = Success,
            Failed
        }
    }

    public class RegistryProcessor
    {
        /// <summary>
        /// Extended holds the accounts, which AccountManager reads back from CURRENT_USER, so both
        /// are the current user's hive.
        /// </summary>
        public enum RegistryParts
        {
            CURRENT_USER,
            Extended,
            LocalMachine
        }

        public static State.ErrorCode getFromRegistry(string path, string name, ref string value, RegistryParts part)
        {
            try
            {
                using (RegistryKey key = getHive(part).OpenSubKey(path))
                {
                    object stored = key == null ? null : key.GetValue(name);
                    if (stored == null)
                        return State.ErrorCode.Failed;
                    value = stored.ToString();
                    return State.ErrorCode.Success;
                }
            }
            catch (Exception)
            {
                return State.ErrorCode.Failed;
            }
        }

        public static State.ErrorCode setToRegistry(string path, string name, string value, RegistryParts part)
        {
            try
            {
                using (RegistryKey key = getHive(part).CreateSubKey(path))
                {
                    key.SetValue(name, value);
                    return State.ErrorCode.Success;
                }
            }
            catch (Exception)
            {
                return State.ErrorCode.Failed;
            }
        }

        private static RegistryKey getHive(RegistryParts part)
        {
            return part == RegistryParts.LocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
        }
    }
}
