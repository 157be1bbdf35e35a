/*
 * Manages user accounts: add, optionally with an in-tray path, edit, delete by id or instance,
 * check a name exists, and look users up by id, name, instance or search criteria.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("82B57D50-C7DF-49BD-BB0F-75927A4EA21F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserManager
	{
		IDataHost CustomDataHost { get; set; }
		ActionResult Add(ref IUser user);
		ActionResult Add(ref IUser user, string intraypath);
		bool Delete(int id);
		bool Delete(ref IUser user);
		ActionResult Edit(ref IUser user);
		bool Exist(string username);

		/// <summary>
		/// loadgroups and loadnongroups choose whether the user's groups and the groups they lack
		/// are loaded with the user.
		/// </summary>
		IUser Get(ref IUser user, bool loadgroups, bool loadnongroups);
		Collection<IUser> Get(Collection<SearchParameter> criteria);
		Collection<IUser> Get(Collection<SearchParameter> criteria, SearchUsing searchusing);
		IUser Get(ref IUser user);
		IUser Get(int id);
		IUser Get(string name);
		IUser Get(int id, bool loadgroups, bool loadnongroups);

		IUser CreateUser();
		IUserManager CreateNewInstance();
		Collection<IUser> GetAll();
		Collection<IUser> GetAll(bool loadgroups, bool loadnongroups);
	}
}
