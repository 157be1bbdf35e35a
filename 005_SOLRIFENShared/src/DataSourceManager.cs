/*
 * The data source configuration file beside the program (DataSources.xml, the XML form of a
 * Collection<DataSource>): the sources it lists, the default one, changing the default, and
 * creating a source's database before adding it. Passwords are stored encrypted, the way
 * DataHostAuthentication reads them.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace SOLRIFEN.Shared
{
    public static class DataSourceManager
    {
        public const string FileName = "DataSources.xml";

        public static string GetDataSourceConfigurationPath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
        }

        /// <summary>Every source in the file; none when the file is missing.</summary>
        public static Collection<DataSource> GetDataSourceConfigurations()
        {
            return XMLSerializer.ReadXML<Collection<DataSource>>(GetDataSourceConfigurationPath()) ?? new Collection<DataSource>();
        }

        /// <summary>The default source, else the first one, else null.</summary>
        public static DataSource GetDataSourceConfiguration()
        {
            Collection<DataSource> sources = GetDataSourceConfigurations();
            foreach (DataSource source in sources)
                if (source.Default)
                    return source;
            return sources.Count > 0 ? sources[0] : null;
        }

        /// <summary>Makes the source the only default among the sources, and saves them to path.</summary>
        public static void ChangeDefaultDatasouce(DataSource datasource, Collection<DataSource> datasources, string path)
        {
            foreach (DataSource source in datasources)
                source.Default = source.Equals(datasource);
            XMLSerializer.SaveXML<Collection<DataSource>>(datasources, path);
        }

        /// <summary>
        /// Creates the source's database through the host (connected to the server without a
        /// database), points the host at it, then adds the source to the sources and
        /// saves them to path, as the default one when makedefault is set.
        /// </summary>
        public static ActionResult CreateDatabaseAndAddDataSource(DataSource datasource, IDataHost host, Collection<DataSource> datasources, string path, bool makedefault)
        {
            DataHostAuthentication authentication = new DataHostAuthentication(datasource);
            authentication.Database = "";
            host.Initialize(authentication);
            authentication.Database = datasource.Database;
            ActionResult result = host.CreateDatabase();
            if (result.Result != ResultType.Success)
                return result;
            host.Initialize(authentication);
            datasources.Add(datasource);
            if (makedefault)
                ChangeDefaultDatasouce(datasource, datasources, path);
            else
                XMLSerializer.SaveXML<Collection<DataSource>>(datasources, path);
            return result;
        }
    }
}
