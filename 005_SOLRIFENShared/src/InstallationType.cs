/*
 * Tells whether an installation is a demo, Demo, or not, NoDemo.
 */
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public enum InstallationType
    {
        Demo,
        NoDemo
    }
}
