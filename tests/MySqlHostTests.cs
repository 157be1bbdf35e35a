using SOLRIFEN.Shared;

namespace SOLRIFEN.Tests
{
    /// <summary>The data host jobs against the local MariaDB.</summary>
    public class MySqlHostTests : DataHostTests
    {
        protected override IDataHost NewHost() { return new SOLRIFEN.MySQL.HostManager(); }
        protected override string Port { get { return "3306"; } }
        protected override string DropUser(string user, string db) { return "DROP USER '" + user + "'@'" + TestSettings.Host + "'"; }
    }
}
