using Microsoft.Win32;

namespace PaperHanger
{
    /// <summary>
    /// Determines if the program is setup to start with Windows.
    /// </summary>
    public static class AutoStart
    {
        /// <summary>
        /// The registry string used to specify the autostart info
        /// </summary>
        private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Determines if the program is setup to start with Windows.
        /// </summary>
        /// <param name="keyName">The registry key's name</param>
        /// <returns>Whether the version is installed</returns>
        public static bool IsAutoStartEnabled(string keyName)
        {
            // A named value under the current user's Run key starts the program when that user
            // signs in.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(RUN_LOCATION))
            {
                if (rk == null) return false;
                // Only checks that the value exists; the stored path is not compared.
                if (rk.GetValue(keyName) == null) return false;

                return true;
            }
        }

        /// <summary>
        /// Sets Auto Start into a specified version
        /// </summary>
        /// <param name="keyName">The registry key's name</param>
        /// <param name="assemblyLocation">~The file path</param>
        public static void SetAutoStart(string keyName, string assemblyLocation)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RUN_LOCATION))
            {
                // Overwrites any existing value with the same name.
                rk.SetValue(keyName, assemblyLocation);
            }
        }

        /// <summary>
        /// Unsets Auto Start for all installed versions
        /// </summary>
        /// <param name="keyName">The registry key's name</param>
        public static void UnSetAutoStart(string keyName)
        {
            // Creates the Run key if it is absent. A missing value returns without error.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(RUN_LOCATION))
            {
                if (rk == null) return;
                if (rk.GetValue(keyName) == null) return;

                rk.DeleteValue(keyName);
            }
        }
    }
}
