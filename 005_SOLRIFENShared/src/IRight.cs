/*
 * One right with a code, name, description and read-only category. Equals, GetHashCode and
 * ToString are redeclared and met by any class through object.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), Guid("FA529187-77C9-44A5-A10A-428382641609"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRight
    {
        string Category { get; }
        string Code { get; set; }
        string Description { get; set; }
        Boolean Equals(Object obj);
        int GetHashCode();
        string Name { get; set; }
        string ToString();
    }
}
