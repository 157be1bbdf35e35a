using System.Data;
using SOLRIFEN.Shared;
using SOLRIFEN.Shared.Security;
using Xunit;

namespace SOLRIFEN.Tests
{
    public class SharedTests
    {
        [Fact]
        public void SuperCryptorRoundTripsAStoredPassword()
        {
            string stored = SuperCryptor.Encrypt("s3cret", "key");
            Assert.NotEqual("s3cret", stored);
            Assert.Equal("s3cret", SuperCryptor.Decrypt(stored, "key"));
        }

        [Fact]
        public void XMLSerializerReadsTableDefinitionsBackFromText()
        {
            DataSet tables = new DataSet("Tables");
            DataTable job = tables.Tables.Add("__BAR_Job");
            job.Columns.Add("ID", typeof(int)).AutoIncrement = true;
            job.Columns.Add("Title", typeof(string)).MaxLength = 100;
            string file = System.IO.Path.GetTempFileName();
            XMLSerializer.SaveXML<DataSet>(tables, file);

            DataSet back = XMLSerializer.ReadXML<DataSet>((object)System.IO.File.ReadAllText(file));

            Assert.True(back.Tables["__BAR_Job"].Columns["ID"].AutoIncrement);
            Assert.Equal(typeof(string), back.Tables["__BAR_Job"].Columns["Title"].DataType);
        }

        [Fact]
        public void GenericObjectEventArgsCarriesEachArgument()
        {
            GenericObjectEventArgs several = new GenericObjectEventArgs("cabinet", "file.tif");
            Assert.Equal("file.tif", ((object[])several.GenericArgs)[1]);
            Assert.Equal("cabinet", several.GetActualObject<string>());
        }
    }
}
