using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    [Guid("95838403-CE02-4716-A560-FB59BB552C63")]
    public class PluginInformation
    {
        public PluginProperties PluginProperties
        {
            get;
            private set;
        }
        public string HostStartupPath
        {
            private get;
            set;
        }
        public string UniqueID
        {
            get;
            private set;
        }
        public HashSet<ProductType> SupportedProducts
        {
            get;
            private set;
        }
    }
}
