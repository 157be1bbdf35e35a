/*
 * Stores rights per user and cabinet: add one or a batch, list them by user with or without
 * cabinet, delete them, and check a single right.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("27996627-7856-4115-BBDE-AB00ECE7B8C3")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserRightManager
	{
		IDataHost CustomDataHost {set;get;}

		IUserRight Add(ref Collection<IUserRight> userrights);
		IUserRight Add(ref IUserRight userright);
		
		Collection<IUserRight> Get(int userid, int cabinetid);
		Collection<IUserRight> Get(int userid);

		/// <summary>
		/// Answers with a plain yes or no whether the user holds this right code in this cabinet.
		/// </summary>
		bool HasRight(int userid, string rightcode, int cabinetid);
		
		IUserRight Delete(int userid);
		IUserRight Delete(int userid, int cabinetid);

		IUserRightManager CreateNewInstance();
	}
}
