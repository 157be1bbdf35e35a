/*
 * One pick-list entry with ID, name, description and stamp; the declared ToString is met by any
 * class's inherited or overridden object.ToString.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("217AA5BC-93EF-456F-B715-E372CA570BBF"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPickListItem
    {
        string Description { get; set;  }
        int ID { get; set;  }
        string Name { get; set;  }
        DateTime Stamp { get; set;  }
        string ToString();
    }
}
