/*
 * Maps a .NET column type onto the field data type that holds its values.
 */
using System;

namespace SOLRIFEN.Shared
{
    public static class DataTypeConverter
    {
        /// <summary>The data type whose SystemType is the given type; text for any other type.</summary>
        public static SOLRIFENDataType ConvertToSOLRIFENDataType(Type type)
        {
            foreach (SOLRIFENDataType known in new[] { SOLRIFENDataType.Number, SOLRIFENDataType.Decimal, SOLRIFENDataType.Currency, SOLRIFENDataType.Date, SOLRIFENDataType.Boolean })
                if (known.SystemType == type)
                    return known;
            if (type == typeof(short) || type == typeof(long))
                return SOLRIFENDataType.Number;
            if (type == typeof(float))
                return SOLRIFENDataType.Decimal;
            return SOLRIFENDataType.ShortText;
        }
    }
}
