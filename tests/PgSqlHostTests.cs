using SOLRIFEN.Shared;

namespace SOLRIFEN.Tests
{
    /// <summary>The data host jobs against the local PostgreSQL.</summary>
    public class PgSqlHostTests : DataHostTests
    {
        protected override IDataHost NewHost() { return new SOLRIFEN.PgSQL.HostManager(); }
        protected override string Port { get { return "5432"; } }
        protected override string DropUser(string user, string db) { return "REVOKE ALL ON DATABASE " + db + " FROM " + user + "; DROP ROLE " + user; }
    }
}
