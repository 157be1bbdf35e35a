/*
 * Keeps the user-to-in-tray-path assignments: add one or a batch, delete, create blank entries,
 * list a user's paths, and list the users that do or do not share a given path.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("D6B47791-5F33-4665-8FC0-7887E4ECB79D")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserIntrayPathManager
	{
		IDataHost CustomDataHost { get; set; }
		IUserIntrayPath Add(ref Collection<IUserIntrayPath> userintraypaths);
		IUserIntrayPath Add(ref IUserIntrayPath userintraypath);
		IUserIntrayPath Delete(IUserIntrayPath userintraypath);

		IUserIntrayPath CreateUserIntrayPath();
		Collection<IUserIntrayPath> Get(int userid);
		Collection<IUser> GetMembers(string path);
		Collection<IUser> GetNonMembers(string path);
	}
}
