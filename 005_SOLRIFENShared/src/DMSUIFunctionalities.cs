using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable]
    [Guid("ECC11C63-C6E6-432D-815E-277CF17DEE6E")]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DMSUIFunctionalities
    {
        #region Constructors
        public DMSUIFunctionalities(DataSource datasource, IDataHost datahost, Collection<IPlugin> plugins, IUser user, Hashtable managers, IGlobalPaths paths)
        {
            CurrentDataSource = datasource;
            CurrentHost = datahost;
            CurrentPlugins = plugins;
            CurrentUser = user;
            Managers = managers;
            GlobalPaths = paths;
        }
        #endregion


        #region Properties
        public IUser CurrentUser { get; private set; }
        public IDataHost CurrentHost { get; private set; }
        public Hashtable Managers { get; private set; }
        public DataSource CurrentDataSource { get; private set; }
        public Collection<IPlugin> CurrentPlugins { get; private set; }
        public IGlobalPaths GlobalPaths { get; private set; }
        #endregion

        #region Methods
        public object GetManager(Type mtype)
        {
            return Managers[mtype.ToString()];
        }
        public T GetManager<T>(string type)
        {
            return (T)Managers[type];
        }
        #endregion
    }
}
