/*
 * Ties a user to an in-tray folder path and a Types string; ToString is part of the contract.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("02F3F1BA-5D99-4A87-B922-E885EB572224")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserIntrayPath
	{
		string Path { get; set; }

		string ToString();
		string Types { get; set; }
		int UserID { get; set; }
	}
}
