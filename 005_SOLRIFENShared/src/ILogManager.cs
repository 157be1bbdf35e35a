/*
 * Writes an exception to a file log, together with its source MethodBase and a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace SOLRIFEN.Shared
{
    [ComVisible(false), InterfaceType(ComInterfaceType.InterfaceIsDual), Guid("716649C6-ECC6-46E3-A521-09B7A29F6D40")]
    public interface ILogManager
    {
        void LogToFile(MethodBase source, Exception ex, DateTime time);
    }
}
