/*
 * A field of a cabinet: its names, data type, kind, default value, length, column rules,
 * description and pick list.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("BD4F5061-7283-494A-B5C6-D7E8F90A1B2C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IField
    {
        int ID { get; set; }
        int CabinetID { get; set; }
        string Name { get; set; }
        string DisplayName { get; set; }
        SOLRIFENDataType DataType { get; set; }
        FieldType Type { get; set; }
        string DefaultValue { get; set; }
        int Length { get; set; }
        bool IsAutoIncrement { get; set; }
        bool AllowNull { get; set; }
        bool IsReadOnly { get; set; }
        bool IsUnique { get; set; }
        string Description { get; set; }
        IPickList PickList { get; set; }
    }
}
