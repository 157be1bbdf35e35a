/*
 * One user's setting: the user id, the setting name and an untyped object value.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("383A8C00-6A43-4490-A6AC-274F457531B7")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IUserSetting
	{
		string Setting { set; get; }
		int UserID { set; get; }
		object Value { set; get; }
	}
}
