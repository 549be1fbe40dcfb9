using System;
using System.Data;
using System.IO;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Xunit;

namespace MwAccess.Tests.DataSets
{
    /// <summary>
    /// The reference DataSets as the client gets them: the server's DataSet travels zipped in an
    /// XmlDocumentWithNameAndVersion, the client saves it to its cache file, reads it back with
    /// constraints off and then checks them by turning them on (LoginForm).
    /// </summary>
    public class ReferenceDataSetsTests
    {
        private static T LoadCached<T>(string xml) where T : DataSet, new()
        {
            string file = Path.Combine(Path.GetTempPath(), typeof(T).Name + "_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                var loaded = new T { EnforceConstraints = false };
                loaded.ReadXml(new StringReader(xml));
                var sent = new XmlDocumentWithNameAndVersion(typeof(T).Name, "00000001", loaded);
                var received = new XmlDocumentWithNameAndVersion { ZippedXml = sent.ZippedXml };
                received.XmlDocument.Save(file);
                var dataSet = new T();
                dataSet.EnforceConstraints = false;
                dataSet.ReadXml(file);
                dataSet.EnforceConstraints = true;
                return dataSet;
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TraderActivity_RecipientOfAnUnknownBank_FailsTheConstraintCheck()
        {
            Assert.Throws<ConstraintException>(() => LoadCached<TraderActivity_EQ>(@"<TraderActivity_EQ>
  <Bank><Code>BANKX</Code><Name>Bank X</Name></Bank>
  <Recipient><BankCode>BANKY</BankCode><Name>desk1</Name><RecipientTypeCode>U</RecipientTypeCode></Recipient>
</TraderActivity_EQ>"));
        }

        private const string LegalEntityAgreementXml = @"<LegalEntityAgreement>
  <LegalEntity><BIC>BANKAXXX</BIC><Name>Bank A</Name></LegalEntity>
  <LegalEntity><BIC>BANKBXXX</BIC><Name>Bank B</Name></LegalEntity>
  <LegalEntity><BIC>BANKCXXX</BIC><Name>Bank C</Name></LegalEntity>
  <ProductType><MarkitwireName>Equity Index Option</MarkitwireName><Code>EIOP</Code><DerivativeCode>EOP</DerivativeCode><UnderlyingTypeCode>EI</UnderlyingTypeCode><MasterAgreementSelectingModeCode>MA</MasterAgreementSelectingModeCode></ProductType>
  <Derivative><Code>EOP</Code></Derivative>
  <Derivative_Area><DerivativeCode>EOP</DerivativeCode><AreaCode>EU</AreaCode></Derivative_Area>
  <MasterAgreement><MasterAgreementCode>ISDA2007EuropeanIndexOption</MasterAgreementCode><DerivativeCode>EOP</DerivativeCode><Version>2007</Version></MasterAgreement>
  <MasterAgreement_Derivative_Area><MasterAgreementCode>ISDA2007EuropeanIndexOption</MasterAgreementCode><DerivativeCode>EOP</DerivativeCode><AreaCode>EU</AreaCode><MasterAgreementVersion>2007</MasterAgreementVersion></MasterAgreement_Derivative_Area>
  <DocumentType><DerivativeCode>EOP</DerivativeCode><UnderlyingTypeCode>EI</UnderlyingTypeCode><AreaCode>EU</AreaCode><MasterAgreementVersion>2007</MasterAgreementVersion><Code>EU-EI-2007</Code><AnnexType>Index</AnnexType></DocumentType>
  <SignedAgreement><LegalEntityBIC__A>BANKAXXX</LegalEntityBIC__A><LegalEntityBIC__B>BANKBXXX</LegalEntityBIC__B><MasterAgreementCode>ISDA2007EuropeanIndexOption</MasterAgreementCode><DerivativeCode>EOP</DerivativeCode><MasterAgreementVersion>2007</MasterAgreementVersion><AgreementDate>2019-06-30</AgreementDate></SignedAgreement>
  <LEA_LEB_Derivative_Area><LegalEntityBIC__A>BANKAXXX</LegalEntityBIC__A><LegalEntityBIC__B>BANKBXXX</LegalEntityBIC__B><DerivativeCode>EOP</DerivativeCode><AreaCode>EU</AreaCode></LEA_LEB_Derivative_Area>
  <SignedAgreement_Area><LegalEntityBIC__A>BANKAXXX</LegalEntityBIC__A><LegalEntityBIC__B>BANKBXXX</LegalEntityBIC__B><MasterAgreementCode>ISDA2007EuropeanIndexOption</MasterAgreementCode><DerivativeCode>EOP</DerivativeCode><MasterAgreementVersion>2007</MasterAgreementVersion><AreaCode>EU</AreaCode></SignedAgreement_Area>
</LegalEntityAgreement>";

        [Fact]
        public void LegalEntityAgreement_NewAgreementsSentAsAPartialSet_MergeIntoTheCachedOne()
        {
            // The server adds the rows to its loaded set and sends only those (GetAgreements).
            var server = new LegalEntityAgreement();
            server.ReadXml(new StringReader(LegalEntityAgreementXml));
            server.AcceptChanges();
            LegalEntityAgreement.LegalEntityRow bankA = server.LegalEntity.FindByBIC("BANKAXXX"), bankC = server.LegalEntity.FindByBIC("BANKCXXX");
            var changes = new LegalEntityAgreement { EnforceConstraints = false };
            changes.SignedAgreement.ImportRow(server.SignedAgreement.AddSignedAgreementRow(bankA, bankC, "ISDA2007EuropeanIndexOption", "EOP", "2007", "2024-01-15"));
            changes.LEA_LEB_Derivative_Area.ImportRow(server.LEA_LEB_Derivative_Area.AddLEA_LEB_Derivative_AreaRow(bankA, bankC, "EOP", "EU"));
            changes.SignedAgreement_Area.ImportRow(server.SignedAgreement_Area.AddSignedAgreement_AreaRow("BANKAXXX", "BANKCXXX", "ISDA2007EuropeanIndexOption", "EOP", "2007", "EU"));
            changes.AcceptChanges();
            var sent = new StringWriter();
            changes.WriteXml(sent);

            var cached = LoadCached<LegalEntityAgreement>(LegalEntityAgreementXml);
            var received = new LegalEntityAgreement { EnforceConstraints = false };
            received.ReadXml(new StringReader(sent.ToString()));
            cached.Merge(received);

            Assert.Equal("2024-01-15", cached.SignedAgreement_Area
                .FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCodeAreaCode("BANKAXXX", "BANKCXXX", "ISDA2007EuropeanIndexOption", "EOP", "EU")
                .SignedAgreementRowParent.AgreementDate);
            Assert.Equal(2, cached.SignedAgreement.Count);
        }
    }
}
