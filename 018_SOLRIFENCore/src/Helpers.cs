/*
 * Small helpers the parts call with the managers: hex page counters, and the kinds of file the
 * program can show.
 */
using System;
using System.Globalization;
using SOLRIFEN.Shared;

namespace SOLRIFEN.Core
{
    public static class Converter
    {
        /// <summary>The value of a hexadecimal number ("0A" is 10), as the legacy page names count.</summary>
        public static int ToDecimal(string hex)
        {
            return int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }

    public static class SOLRIFENFileType
    {
        private static readonly string[] Images = { ".tif", ".tiff", ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>How the program shows a file of that extension (with or without the dot).</summary>
        public static SupportedFileTypeCategory GetSupportedFileTypeCategory(string extension)
        {
            switch (Normal(extension))
            {
                case ".tif": case ".tiff": case ".jpg": case ".jpeg": case ".png": case ".bmp": case ".gif": return SupportedFileTypeCategory.Image;
                case ".pdf": return SupportedFileTypeCategory.PDF;
                case ".mp3": case ".wav": case ".wma": case ".avi": case ".mpg": case ".mp4": case ".wmv": return SupportedFileTypeCategory.Media;
                case ".txt": case ".log": case ".xml": case ".csv": return SupportedFileTypeCategory.Text;
                case ".htm": case ".html": return SupportedFileTypeCategory.Web;
                case ".msg": case ".eml": case ".mfu": return SupportedFileTypeCategory.Email;
                default: return SupportedFileTypeCategory.Unknown;
            }
        }

        /// <summary>True for a file the program shows itself.</summary>
        public static bool IsCompatibleType(string extension)
        {
            return GetSupportedFileTypeCategory(extension) != SupportedFileTypeCategory.Unknown;
        }

        public static bool IsCompatibleImageType(string extension)
        {
            return Array.IndexOf(Images, Normal(extension)) >= 0;
        }

        private static string Normal(string extension)
        {
            extension = (extension ?? "").Trim().ToLowerInvariant();
            return extension.StartsWith(".") ? extension : "." + extension;
        }
    }
}
