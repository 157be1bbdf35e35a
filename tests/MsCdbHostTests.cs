using System.IO;
using SOLRIFEN.Shared;
using Xunit;

namespace SOLRIFEN.Tests
{
    /// <summary>011 through its SQL Server Compact stand-in: a database file of its own on SQLite.</summary>
    public class MsCdbHostTests : StandInHostTests
    {
        public MsCdbHostTests() : base(Path.Combine(Path.GetTempPath(), TestSettings.NewDatabase("solrifen"))) { }

        protected override IDataHost NewHost() { return new SOLRIFEN.MsCDB.HostManager(); }

        protected override DataHostAuthentication Authentication(string name)
        {
            return new DataHostAuthentication { Host = name, Database = "", Password = "" };
        }

        protected override IDataHost Unreachable() { return Connect(Name + "-missing"); }

        public override void Dispose() { File.Delete(Name + ".sdb"); }

        [Fact]
        public void TheDatabaseFileIsTheHostWithSdbAddedUnlessItHasAnExtension()
        {
            Assert.True(File.Exists(Name + ".sdb"));
            IDataHost other = Connect(Name + ".sdf");
            Assert.Equal(ResultType.Success, other.CreateDatabase().Result);
            Assert.Equal(ResultType.Success, other.TestConnection().Result);
            Assert.Equal(ResultType.Fail, other.CreateDatabase().Result);
            File.Delete(Name + ".sdf");
        }
    }
}
