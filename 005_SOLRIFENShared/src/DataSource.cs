/*
 * One data source configuration: which data host and database the program works against. The
 * password is stored encrypted; DataHostAuthentication decrypts it.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRIFEN.Shared
{
    [Serializable, ComVisible(false), ClassInterface(ClassInterfaceType.None), Guid("5B8E4C77-2D0A-4B39-8E6A-3C1D2F4E5A61")]
    public class DataSource
    {
        public DataSource() { }

        public DataSource(string username, string password, string host, string database)
        {
            Username = username;
            Password = password;
            Host = host;
            Database = database;
        }

        public string Alias { get; set; }
        public string Database { get; set; }
        public string Host { get; set; }
        public string Password { get; set; }
        private string _path;
        /// <summary>The source's data folder (the folder Data beside the program when none is set): its files lie under DatabaseFolder\IndexedFolder there, its plug-ins under Modules.</summary>
        public string Path { get { return string.IsNullOrEmpty(_path) ? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data") : _path; } set { _path = value; } }
        /// <summary>A source saved with no Path keeps none, so that it follows the program's folder.</summary>
        public bool ShouldSerializePath() { return !string.IsNullOrEmpty(_path); }
        public string Port { get; set; }
        /// <summary>The UniqueID of the data host plug-in that serves this source.</summary>
        public string UniqueID { get; set; }
        public string Username { get; set; }
        public bool Default { get; set; }
        public DataHostType SourceType { get; set; }

        public override bool Equals(object obj)
        {
            DataSource other = obj as DataSource;
            return other != null && other.Alias == Alias && other.UniqueID == UniqueID && other.Host == Host && other.Database == Database;
        }

        public override int GetHashCode()
        {
            return (Alias + "|" + UniqueID + "|" + Host + "|" + Database).GetHashCode();
        }

        public override string ToString()
        {
            return Alias;
        }
    }
}
