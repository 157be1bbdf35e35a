/*
 * Grants one group a right, named by a string code, within one cabinet.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("AC3E4F50-6172-4839-A4B5-C6D7E8F90A1B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGroupRight
    {
        int CabinetID { get; set; }
        string RightCode { get; set; }
        int GroupID { get; set; }
    }
}
