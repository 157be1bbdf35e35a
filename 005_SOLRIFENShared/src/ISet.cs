/*
 * A named document set with a user ID. It holds its documents as a settable collection, with a
 * stamp and an untyped Tag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("CECCBBF1-47F7-462A-85DA-474C65CEEF7D"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISet
    {
        string Description { get; set; }
        Collection<IDocument> Documents { get; set; }
        int ID { get; set; }
        string Name { get; set; }
        DateTime Stamp { get; set; }
        int UserID { get; set; }
        object Tag { get; set; }
    }
}
