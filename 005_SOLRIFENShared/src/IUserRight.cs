/*
 * Grants one user a right, named by a string code, within one cabinet.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("FDF61F04-3DE8-4653-BEB7-D01777F1BA06")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserRight
	{
		int CabinetID { get; set; }
		string RightCode { get; set; }
		int UserID { get; set; }
	}
}
