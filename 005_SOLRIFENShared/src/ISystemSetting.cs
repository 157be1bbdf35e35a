/*
 * A system-wide setting: a title naming it, a description, and an untyped object value.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("B31B8FB5-696D-4062-9958-BEBC687E62A0")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISystemSetting
	{
		string Description { get; set; }
		string Title { get; set; }
		object Value { get; set; }
	}
}
