/*
 * Builds a plain-text description of the running operating system from Environment.OSVersion and,
 * on Windows NT platforms, from values under the Windows NT CurrentVersion registry key. Every
 * member is static and keeps no state, so each property reads the system again on every call and
 * they can be read in any order.
 */
using System;
using Microsoft.Win32;

namespace ValbeRel
{
    /// <summary>
    /// Description of the operating system for the support mail.
    /// </summary>
    public static class OSInfo
    {
        private const string WINDOWS_NT_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        /// <summary>
        /// Gives the named value under WINDOWS_NT_KEY as text. A missing key or value (null from
        /// Registry.GetValue) and any exception both give an empty string, so callers test Length
        /// instead of catching.
        /// </summary>
        private static string RegistryValue(string name)
        {
            try
            {
                object value = Registry.GetValue(WINDOWS_NT_KEY, name, null);
                return value == null ? "" : value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        /// <summary>
        /// Name of the operating system ("Windows 7", "Windows 10", "Unix").
        /// </summary>
        public static string Name
        {
            get
            {
                // Off Windows NT the PlatformID enum name is returned as is, and the registry is
                // never touched.
                if (!IsWindows)
                    return Environment.OSVersion.Platform.ToString();

                string product = RegistryValue("ProductName");
                if (product.Length > 0)
                    return product;

                // Fallback when ProductName is empty: the kernel version is mapped. Major 5 gives
                // Windows 2000 only for minor 0, and any other minor gives Windows XP. Major 6
                // with minor 4 or higher leaves the inner switch through the break, so 6.4 gives
                // "Windows NT 6.4". Any major other than 5, 6 and 10 also ends in that generic
                // text.
                Version v = Environment.OSVersion.Version;
                switch (v.Major)
                {
                    case 5:
                        return v.Minor == 0 ? "Windows 2000" : "Windows XP";
                    case 6:
                        switch (v.Minor)
                        {
                            case 0: return "Windows Vista";
                            case 1: return "Windows 7";
                            case 2: return "Windows 8";
                            case 3: return "Windows 8.1";
                        }
                        break;
                    case 10:
                        return "Windows 10";
                }
                return "Windows NT " + v.Major.ToString() + "." + v.Minor.ToString();
            }
        }

        /// <summary>
        /// Edition (SKU) of Windows ("Professional", "Home"...), "" when unknown.
        /// </summary>
        public static string Edition
        {
            get { return IsWindows ? RegistryValue("EditionID") : ""; }
        }

        public static string ServicePack
        {
            get { return Environment.OSVersion.ServicePack; }
        }

        public static string VersionString
        {
            get { return Environment.OSVersion.Version.ToString(); }
        }

        /// <summary>
        /// Reports the operating system, not the process, so a 32-bit process on 64-bit Windows
        /// still gives "64 bit".
        /// </summary>
        public static string Bits
        {
            get { return Environment.Is64BitOperatingSystem ? "64 bit" : "32 bit"; }
        }
    }
}
