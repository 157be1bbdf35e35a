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
