// Stands in for the part's Properties.Resources, which is not in the tree: its art is a placeholder icon.
namespace SOLRIFEN.Oracle.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Icon ORACLE { get { return System.Drawing.SystemIcons.Application; } }
    }
}
