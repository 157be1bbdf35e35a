/*
 * Core plugin contract: descriptive properties, a unique ID and the set of supported ProductType
 * values. It also has a write-only startup path supplied from outside.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("CED011E2-B581-4DF5-9C70-67DB9EFD166E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPlugin
    {
        PluginProperties PluginProperties { get; }
        string HostStartupPath { set; }
        string UniqueID { get; }
        HashSet<ProductType> SupportedProducts { get; }
    }
}
