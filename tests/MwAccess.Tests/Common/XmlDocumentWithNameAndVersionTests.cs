/*
 * Sends a LoginPackageDelta through XmlSerializer, as the contract does. An
 * XmlDocumentWithNameAndVersion carrying a DataSet must keep its name, version and document. One
 * built with a null document must keep its version while its document stays null.
 */
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.Common
{
    public class XmlDocumentWithNameAndVersionTests
    {
        [Fact]
        public void DataSetPackage_CrossesTheContractCompressed_AndReadsBack()
        {
            var ds = new DataSet("TraderActivity_EQ");
            var table = ds.Tables.Add("Trader");
            table.Columns.Add("Code");
            table.Columns.Add("Name");
            // The non-ASCII names check that the document's text comes through the compressed form
            // unchanged.
            table.Rows.Add("T1", "Zoé Müller-Ångström");
            table.Rows.Add("T2", "李小龍");

            var sent = new LoginPackageDelta
            {
                TraderActivityPackage = new XmlDocumentWithNameAndVersion("TraderActivity", "7", ds),
                BrokerActivityPackage = new XmlDocumentWithNameAndVersion("BrokerActivity", "3", (System.Xml.XmlDocument)null),
            };

            // The contract is [XmlSerializerFormat]: this is how the package crosses the wire.
            var serializer = new XmlSerializer(typeof(LoginPackageDelta));
            var wire = new StringWriter();
            serializer.Serialize(wire, sent);
            var received = (LoginPackageDelta)serializer.Deserialize(new StringReader(wire.ToString()));

            // The name must not appear in the serialized text, so the document crosses in
            // compressed form rather than as plain XML.
            Assert.DoesNotContain("Müller", wire.ToString());
            Assert.Equal("TraderActivity", received.TraderActivityPackage.Name);
            Assert.Equal("7", received.TraderActivityPackage.Version);
            Assert.Equal(sent.TraderActivityPackage.XmlDocument.OuterXml, received.TraderActivityPackage.XmlDocument.OuterXml);

            var readBack = new DataSet();
            // The received document is read into a fresh DataSet, which shows it is still readable
            // DataSet XML.
            readBack.ReadXml(new StringReader(received.TraderActivityPackage.XmlDocument.OuterXml));
            Assert.Equal("李小龍", readBack.Tables["Trader"].Rows[1]["Name"]);

            // No document means the client's cached version is current: it stays null.
            Assert.Equal("3", received.BrokerActivityPackage.Version);
            Assert.Null(received.BrokerActivityPackage.XmlDocument);
        }
    }
}
