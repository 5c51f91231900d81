// Stand-in for Windows.System.Profile.AnalyticsInfo (UWP): the device family version, from this
// machine's OS version packed as Windows packs it (four 16-bit fields, highest first, in decimal).
using System;

namespace Windows.System.Profile
{
    public static class AnalyticsInfo
    {
        /// <summary>
        /// The device family and its version.
        /// </summary>
        public static AnalyticsVersionInfo VersionInfo { get; } = new AnalyticsVersionInfo();
    }

    public sealed class AnalyticsVersionInfo
    {
        internal AnalyticsVersionInfo()
        {
            var v = Environment.OSVersion.Version;
            ulong Field(int part) => (ulong)Math.Clamp(part, 0, 0xFFFF);
            DeviceFamilyVersion = (Field(v.Major) << 48 | Field(v.Minor) << 32 | Field(v.Build) << 16 | Field(v.Revision)).ToString();
        }

        /// <summary>
        /// The OS version as a decimal number: major, minor, build and revision, 16 bits each.
        /// </summary>
        public string DeviceFamilyVersion { get; }
    }
}
