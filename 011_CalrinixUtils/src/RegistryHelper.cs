/*
 * Reads and writes named string values under one company subkey. GetHive picks the current-user or
 * local-machine hive for each key, and any key it doesn't list throws NotImplementedException.
 * GetValue and SetValue catch that, and every other exception, and return null or false instead.
 * The value name comes from EnumDescriptionGetter.ToDescription of the key. Every lookup opens the
 * path held in the shared static regPath.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using Calrinix.Data.Enums;

namespace Calrinix.Utils
{
    public static class RegistryHelper
    {
        public const string company = "Contoso Group";

        /// <summary>
        /// All reads and writes open this path. GetProductInstallLocation changes it for the length
        /// of one call.
        /// </summary>
        public static string regPath = string.Format(@"Software\{0}", company);

        public static string GetValue(CalrinixRegistryKey calrinixKey)
        {
            try
            {
                RegistryKey key = GetRegistryKey(calrinixKey);
                if (key != null)
                {
                    // If the subkey exists but the value does not, GetValue returns null, so
                    // callers cannot tell that case apart from a missing subkey or an exception.
                    object result = key.GetValue(EnumDescriptionGetter.ToDescription(calrinixKey));
                    return result == null ? null : result.ToString();
                }

                return null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }
        }

        public static string GetProductInstallLocation(string productName)
        {
            string result = string.Empty;
            try
            {
                // regPath is extended to "Software\Contoso Group\<productName>" for one read and
                // then rebuilt from the constant. Any other call made while the path is extended
                // also sees the product subkey.
                regPath += @"\" + productName;
                result = GetValue(CalrinixRegistryKey.InstallLocation);
                regPath = @"Software\" + company;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }

            return result;
        }

        public static bool SetValue(CalrinixRegistryKey calrinixKey, string value)
        {
            try
            {
                RegistryKey key = GetRegistryKey(calrinixKey, true);
                // If the subkey is missing, it is created in the hive that matches the key. It is
                // then reopened as writable before the value is set.
                if (key == null)
                {
                    // Create SubKey
                    GetHive(calrinixKey).CreateSubKey(regPath);
                    key = GetRegistryKey(calrinixKey, true);                    
                }
                
                key.SetValue(EnumDescriptionGetter.ToDescription(calrinixKey), value);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }
        }

        private static RegistryKey GetRegistryKey(CalrinixRegistryKey calrinixKey)
        {
            return GetRegistryKey(calrinixKey, false);
        }
        
        private static RegistryKey GetRegistryKey(CalrinixRegistryKey calrinixKey, bool writable)
        {
            return GetHive(calrinixKey).OpenSubKey(regPath, writable);
        }

        private static RegistryKey GetHive(CalrinixRegistryKey calrinixKey)
        {
            switch (calrinixKey)
            {
                case CalrinixRegistryKey.ProxyUsername:
                case CalrinixRegistryKey.ProxyPassword:
                case CalrinixRegistryKey.ProxyDomain:
                case CalrinixRegistryKey.ProxyEnable:
                case CalrinixRegistryKey.StartupDisableSSMessage:
                case CalrinixRegistryKey.LastProxyAuthNag:
                    return Registry.CurrentUser;

                case CalrinixRegistryKey.TrayAppServiceHostMachine:
                case CalrinixRegistryKey.InstallLocation:
                    return Registry.LocalMachine;

                default:
                    throw new NotImplementedException();
            }
        }
    }
}
