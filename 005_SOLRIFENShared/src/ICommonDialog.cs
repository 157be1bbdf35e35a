/*
 * The host's common dialogs: the save form that files an image and its attachments into a cabinet.
 */
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("6EA051C8-BF71-4D9D-E5A6-718293A4B5C6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICommonDialog
    {
        void LaunchSave(ICabinet cabinet, Form owner, string imagefile, Collection<IAttachment> attachments, bool deletefiles);
    }
}
