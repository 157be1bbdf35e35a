/*
 * Links one user to one group by their numeric identifiers.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("FAE97E3E-94D5-4106-969A-608DF1838637")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserGroup
	{
		int GroupID { set; get; }
		int UserID { set; get; }
	}
}
