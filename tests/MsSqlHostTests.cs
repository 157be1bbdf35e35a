using System.Data.SqlClient;
using System.Reflection;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>013 can be chosen but no SQL Server runs here: only the connection it builds is checked.</summary>
    public class MsSqlHostTests
    {
        [Fact]
        public void APortFollowsTheServerNameInTheConnection()
        {
            IDataHost host = new SOLRIFEN.MsSQL.HostManager();
            host.Initialize(new DataHostAuthentication { Host = "127.0.0.1", Port = "1433", Username = "sa", Password = "secret", Database = "documents" });
            string connection = (string)host.GetType().GetField("_connection_string", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
            Assert.Equal("127.0.0.1,1433", new SqlConnection(connection).DataSource);
        }
    }
}
