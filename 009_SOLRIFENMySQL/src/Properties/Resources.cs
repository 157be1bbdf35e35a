// Stands in for the part's Properties.Resources, which is not in the tree: its art is a placeholder icon.
namespace SOLRIFEN.MySQL.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Icon MYSQL { get { return System.Drawing.SystemIcons.Application; } }
    }
}
