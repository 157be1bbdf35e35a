/*
 * Result of a merge: one image file path, plus the other files as a collection of attachments.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("09C158F4-9268-4657-9C38-9C849BD330C2")]
    public interface IMergeProcessResult
    {
        string ImageFile { get; set; }
        Collection<IAttachment> OtherFiles { get; set; }
    }
}
