/*
 * Converts a version stamp to Base64 text and back; null stays null both ways, and an empty string
 * also parses to null.
 */
using System;

namespace TELRAVIK.Framework.DataAccess
{
    /// <summary>
    /// 业务对象的版本戳与其在 DTO 中的字符串形式互转
    /// </summary>
    public static class Utility
    {
        public static string VersionToString(this byte[] version)
        {
            return version == null ? null : Convert.ToBase64String(version);
        }

        public static byte[] VersionParse(this string version)
        {
            return string.IsNullOrEmpty(version) ? null : Convert.FromBase64String(version);
        }
    }
}
