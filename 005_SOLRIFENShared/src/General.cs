/*
 * Small general helpers: names made safe for SQL parameters, and time stamps for file and batch
 * names.
 */
using System;
using System.Globalization;
using System.Text;

namespace SOLRIFEN.Shared
{
    public static class General
    {
        /// <summary>The size of the small images on tool strips and in trees.</summary>
        public static readonly System.Drawing.Size __16x16 = new System.Drawing.Size(16, 16);
        /// <summary>The back colour of the panels the plug-ins add to the host's forms.</summary>
        public static readonly System.Drawing.Color DefaultColor = System.Drawing.SystemColors.Control;

        /// <summary>The name with every character that is not a letter, digit or underscore dropped.</summary>
        public static string GetValidName(this string name)
        {
            StringBuilder valid = new StringBuilder();
            foreach (char c in name)
                if (char.IsLetterOrDigit(c) || c == '_')
                    valid.Append(c);
            return valid.ToString();
        }

        /// <summary>The current time as yyyyMMddHHmmssfff.</summary>
        public static string GetStamp()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
        }
    }

    public static class SafetyFirst
    {
        /// <summary>The value as T, or T's default for null and DBNull.</summary>
        public static T GetValueOrDefault<T>(this object value)
        {
            if (value == null || value is DBNull)
                return default(T);
            return (T)value;
        }
    }
}
