/*
 * The data type of a cabinet field: an internal code, the name shown to users and the .NET type
 * its values take. One shared instance stands for each code.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable, ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("F1839405-B6C7-4D8E-F90A-1B2C3D4E5F60")]
    public class SOLRIFENDataType
    {
        public enum InternalName
        {
            ShortText,
            Number,
            Decimal,
            Currency,
            Money,
            Date,
            Boolean
        }

        public static readonly SOLRIFENDataType ShortText = new SOLRIFENDataType(InternalName.ShortText, "Text", typeof(string));
        public static readonly SOLRIFENDataType Number = new SOLRIFENDataType(InternalName.Number, "Number", typeof(int));
        public static readonly SOLRIFENDataType Decimal = new SOLRIFENDataType(InternalName.Decimal, "Decimal", typeof(double));
        public static readonly SOLRIFENDataType Currency = new SOLRIFENDataType(InternalName.Currency, "Currency", typeof(decimal));
        public static readonly SOLRIFENDataType Money = new SOLRIFENDataType(InternalName.Money, "Money", typeof(decimal));
        public static readonly SOLRIFENDataType Date = new SOLRIFENDataType(InternalName.Date, "Date", typeof(DateTime));
        public static readonly SOLRIFENDataType Boolean = new SOLRIFENDataType(InternalName.Boolean, "Yes/No", typeof(bool));

        public SOLRIFENDataType(InternalName codename, string displayname, Type systemtype)
        {
            CodeName = codename;
            DisplayName = displayname;
            SystemType = systemtype;
        }

        public InternalName CodeName { get; private set; }
        public string DisplayName { get; private set; }
        public Type SystemType { get; private set; }

        public override bool Equals(object obj)
        {
            SOLRIFENDataType other = obj as SOLRIFENDataType;
            return other != null && other.CodeName == CodeName;
        }

        public override int GetHashCode()
        {
            return CodeName.GetHashCode();
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
