/*
 * Writes a byte count in the largest unit it reaches: 1536 bytes with 2 decimals is "1.50 KB".
 */
using System.Globalization;

namespace SOLRIFEN.Shared
{
    public static class SizeManager
    {
        private static readonly string[] Units = { "Bytes", "KB", "MB", "GB", "TB" };

        public static string ToSizeString(long bytes, int decimals)
        {
            double size = bytes;
            int unit = 0;
            while (size >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return size.ToString("F" + decimals, CultureInfo.InvariantCulture) + " " + Units[unit];
        }
    }
}
