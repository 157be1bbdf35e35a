using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ComVisible(false)]
    public struct PluginProperties
    {
        public string Author;
        public string Name;
        public Version Version;
        public string Description;
        public string Link;
        public PluginType Type;
        public Icon Image;
        public bool HasUI;
        public string MenuText;
        public string PassKey;
        public string GroupID;
        public string GroupName;
        public bool SingleInstance;
        public override string ToString()
        {
            return Name + " - " + Description;
        }
        public override bool Equals(object obj)
        {
            PluginProperties e = (PluginProperties)obj;
            return ((Name == e.Name) && (Version == e.Version) && (Author == e.Author));
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
