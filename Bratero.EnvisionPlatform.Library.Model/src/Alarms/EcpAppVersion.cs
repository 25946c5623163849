namespace Bratero.EnvisionPlatform.Library.Model.Alarms
{
    /// <inheritdoc />
    /// <summary>
    /// Controller App versions
    /// </summary>
    public enum EcpAppVersion
    {
        /// <summary>
        /// Later members are numbered by position, so Version2D is 3, Version5A is 9 and Version10B
        /// is 18. Inserting a member shifts every value after it.
        /// </summary>
        Version2C = 2, // 16 bit CRC, Outlet TDS
        Version2D, //version 9.32
        Version2E,
        Version2F,
        Version3B, //version 2.0.6
        Version3C, //version 2.0.9
        Version4A, // new version
        Version5A,
        /// <summary>
        /// An alias with the same value as Version5A (9), so the next member, Version5_1, is 10 and
        /// not 11.
        /// </summary>
        version5B = Version5A,
        Version5_1, //version 5.1(31 bit CRC, Digital totalizer, Ph slope for Digital sensors ,Rate of pump ,chlorine feed rate, Foam level,
        Version6A,
        Version7A,
        Version8A,
        Version8B,
        Version9A,
        Version9B,
        Version10A,
        Version10B,
        /// <summary>
        /// An alias equal to Version10B (18); it must be moved whenever a newer version is
        /// appended.
        /// </summary>
        VersionCurrent = Version10B,
    }

    public static class EcpAppVersionHelper
    {
        /// <summary>
        /// Listed in this order, not ascending; callers that iterate see 8B before 8A.
        /// </summary>
        public static readonly EcpAppVersion[] VersionsForDownload = { EcpAppVersion.Version8B, EcpAppVersion.Version8A, EcpAppVersion.Version9A };
    }
}
