/*
 * Persists per-user settings identified by user id and setting name: add one or a batch, edit,
 * delete one setting or all of a user's, and look them up by criteria, by user, or by user and
 * name.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    [Guid("CFA5A3DC-22A0-477D-BA4D-E2CEDEB028D0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUserSettingManager
    {
        IDataHost CustomDataHost { set; get; }
        IUserSetting Add(IUserSetting usersetting);
        ActionResult Add(Collection<IUserSetting> usersettings);
        IUserSetting Delete(int userid, string setting);
        IUserSetting Delete(int userid);
        IUserSetting Edit(IUserSetting usersetting);
        Collection<IUserSetting> Get(Collection<SearchParameter> criteria);
        Collection<IUserSetting> Get(int userid);
        IUserSetting Get(int userid, string setting);

        IUserSetting CreateSetting();
        IUserSettingManager CreateNewInstance();
    }
}
