/*
 * Checks a collection of resource names and answers with one bool for the whole set.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false),  Guid("BCA0FD42-0F47-4BED-A7E0-8268A131A574"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IResource
    {
        bool Exist(Collection<string> resource_names);
    }
}
