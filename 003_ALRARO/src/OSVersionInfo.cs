/*
 * Reports whether the operating system is 32 or 64 bit and gives its major and minor version
 * numbers, reading them from Environment on every property access.
 */
using System;

namespace JCS
{
    /// <summary>
    /// Bits and version number of the running operating system
    /// </summary>
    public static class OSVersionInfo
    {
        public enum SoftwareArchitecture
        {
            Bit32,
            Bit64
        }

        public static SoftwareArchitecture OSBits
        {
            // This checks the operating system, not the process, so a 32-bit process on 64-bit
            // Windows still gets Bit64.
            get { return Environment.Is64BitOperatingSystem ? SoftwareArchitecture.Bit64 : SoftwareArchitecture.Bit32; }
        }

        public static int MajorVersion
        {
            get { return Environment.OSVersion.Version.Major; }
        }

        public static int MinorVersion
        {
            get { return Environment.OSVersion.Version.Minor; }
        }
    }
}
