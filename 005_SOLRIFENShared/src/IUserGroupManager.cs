/*
 * Maintains user-to-group membership and answers both directions: which groups a user is in or not
 * in, and which users a group has or lacks.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("39BBE1FE-F92F-47D0-8B8B-F6D45046AD42")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserGroupManager
	{
		IDataHost CustomDataHost { get; set; }

		IUserGroup Add(ref Collection<IUserGroup> usergroups);
		IUserGroup Add(ref IUserGroup usergroup);
		IUserGroup Delete(int userid);
		Collection<IGroup> GetGroups(int userid);
		Collection<IUser> GetMembers(int groupid);
		Collection<IGroup> GetNonGroups(int userid);
		Collection<IUser> GetNonMembers(int groupid);
	}
}
