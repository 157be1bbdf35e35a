/*
 * Describes a lightweight document reference made of a cabinet number plus string identifier,
 * path, type and state; unlike most contracts here it is visible to COM.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(true)]
    [Guid("30B569DF-821B-4E68-805B-B8048B22EC71")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISlimDocument
    {
        int CabinetID { get; set; }
        string ID { get; set; }
        string Path { get; set; }
        string Type { get; set; }
        string State { get; set; }
    }
}
