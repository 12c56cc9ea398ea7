using System;
using Microsoft.Win32;

namespace SQLDBTool
{
    /// <summary>
    /// The running system and program, for the log; empty text where this system has no such
    /// value.
    /// </summary>
    public static class OSVersionInfo
    {
        private const string WindowsKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        private static string WindowsValue(string name)
        {
            try
            {
                return (Registry.GetValue(WindowsKey, name, "") ?? "").ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Windows' product name (only the registry has it), else the platform.
        /// </summary>
        public static string Name
        {
            get
            {
                string name = WindowsValue("ProductName");
                return (name != "") ? name : Environment.OSVersion.Platform.ToString();
            }
        }

        public static string Edition
        {
            get { return WindowsValue("EditionID"); }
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
        /// 64 under a 64-bit system; a 32-bit one tells its processor only through Windows'
        /// PROCESSOR_ARCHITEW6432 and PROCESSOR_ARCHITECTURE.
        /// </summary>
        public static string ProcessorBits
        {
            get
            {
                string arch = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432") ??
                              Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
                if (Environment.Is64BitOperatingSystem || ((arch != null) && arch.EndsWith("64")))
                {
                    return "64";
                }
                return (arch != null) ? "32" : "";
            }
        }

        public static string OSBits
        {
            get { return Environment.Is64BitOperatingSystem ? "64" : "32"; }
        }

        public static string ProgramBits
        {
            get { return Environment.Is64BitProcess ? "64" : "32"; }
        }
    }
}
