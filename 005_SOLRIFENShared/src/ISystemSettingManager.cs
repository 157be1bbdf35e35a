/*
 * Persists system settings keyed by title: add one or a batch, edit, delete, fetch one or all,
 * create blank settings, and produce a separate manager instance.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
	[ComVisible(false)]
	[Guid("8F3A235C-EDE7-43DE-BD15-7E7ED27BED68")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ISystemSettingManager
	{
		IDataHost CustomDataHost { set; get; }
		ISystemSetting Add(ISystemSetting configuration);
		/// <summary>
		/// The batch add reports an ActionResult rather than returning the added settings.
		/// </summary>
		ActionResult Add(Collection<ISystemSetting> configurations);
		ISystemSetting Delete(string title);
		ISystemSetting Edit(ISystemSetting configuration);
		ISystemSetting Get(string title);

		ISystemSetting CreateConfiguration();
		Collection<ISystemSetting> GetAll();
		ISystemSettingManager CreateNewInstance();
	}
}
