/*
 * Lets a component be told to reload its settings through one parameterless call.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("81EFF538-7D0A-4512-8FB9-52EA1BD3AAD1")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISettingModifier
	{
		void UpdateSettings();
	}
}
