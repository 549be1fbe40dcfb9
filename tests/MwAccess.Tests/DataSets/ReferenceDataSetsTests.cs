/*
 * Loads small hand-written XML into the typed reference DataSets Equity, TraderActivity_EQ,
 * LegalEntityAgreement and InterestLegRate through the same package and cache file path the client
 * uses. It then walks their keys and relations. Find methods return null for missing keys, and
 * parent and child row accessors lead from table to table. A child whose parent key is missing
 * fails once constraints are enabled. A partial set of new agreement rows merges into a cached
 * set. Every load goes through LoadCached, so its constraint check runs before any assertion.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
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
        /// <summary>
        /// Reads the XML with constraints off, so rows go in without key or relation checks. It
        /// packs the set under the name of T and unpacks it by assigning only ZippedXml. It then
        /// saves the document to a temp file and reads that file into a new T, again with
        /// constraints off. Turning EnforceConstraints on at the end is where a broken key or
        /// relation throws, as a ConstraintException.
        /// </summary>
        private static T LoadCached<T>(string xml) where T : DataSet, new()
        {
            // The Guid keeps tests from sharing a file. The finally block deletes the file even
            // when the constraint check throws.
            string file = Path.Combine(Path.GetTempPath(), typeof(T).Name + "_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                var loaded = new T { EnforceConstraints = false };
                loaded.ReadXml(new StringReader(xml));
                var sent = new XmlDocumentWithNameAndVersion(typeof(T).Name, "00000001", loaded);
                // Only ZippedXml is copied, so the XmlDocument saved below can only come from the
                // zipped text.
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
        public void Equity_UnderlyingsLeadToTheirExchangeHolidaysAndIndexFutures()
        {
            // The Exchange row names its Area, Currency and BusinessCenter parents. The Underlying
            // and Holiday rows name their Exchange. The Index, IndexFuture and Share rows hang on
            // Underlyings by ReutersCode.
            var equity = LoadCached<Equity>(@"<Equity>
  <Area><Code>EU</Code><Name>EU</Name></Area>
  <Currency><Code>EUR</Code></Currency>
  <BusinessCenter><Code>____</Code><Name>None</Name></BusinessCenter>
  <BusinessCenter><Code>FRPA</Code><Name>Paris</Name></BusinessCenter>
  <Exchange><Code>XPAR</Code><Name>Euronext Paris</Name><AreaCode>EU</AreaCode><CurrencyCode>EUR</CurrencyCode><BusinessCenterCode>FRPA</BusinessCenterCode>
    <CashSettlementDelay>2</CashSettlementDelay><ExpiryDirectionIfHoliday>Preceding</ExpiryDirectionIfHoliday>
    <ShareOptionExpiryDayInMonthCode>3F</ShareOptionExpiryDayInMonthCode><IndexOptionExpiryDayInMonthCode>3F</IndexOptionExpiryDayInMonthCode></Exchange>
  <Holiday><ExchangeCode>XPAR</ExchangeCode><Date>2027-04-02</Date></Holiday>
  <Holiday><ExchangeCode>XPAR</ExchangeCode><Date>2027-12-25</Date></Holiday>
  <Underlying><ReutersCode>.FCHI</ReutersCode><Name>CAC 40</Name><ExchangeCode>XPAR</ExchangeCode></Underlying>
  <Underlying><ReutersCode>TTEF.PA</ReutersCode><Name>TotalEnergies</Name><Isin>FR0000120271</Isin><ExchangeCode>XPAR</ExchangeCode></Underlying>
  <Index><ReutersCode>.FCHI</ReutersCode><FuturePointValue>10</FuturePointValue></Index>
  <IndexFuture><ReutersCode>.FCHI</ReutersCode><ExpiryDate>2027-03-19</ExpiryDate></IndexFuture>
  <Share><ReutersCode>TTEF.PA</ReutersCode></Share>
</Equity>");

            Equity.UnderlyingRow cac = equity.Underlying.FindByReutersCode(".FCHI");
            Assert.Null(equity.Underlying.FindByReutersCode("VOD.L"));
            // The index underlying has no Isin element, so its Isin is null and has to be checked
            // with IsIsinNull.
            Assert.True(cac.IsIsinNull());
            Assert.Equal("FRPA", cac.ExchangeRow.BusinessCenterCode);
            Assert.Equal(2, cac.ExchangeRow.CashSettlementDelay);
            // The holiday dates are sorted before comparing, so the order in which the child rows
            // come back does not matter.
            Assert.Equal(new[] { "2027-04-02", "2027-12-25" }, cac.ExchangeRow.GetHolidayRows().Select(h => h.Date).OrderBy(d => d));
            Assert.Equal("EU", cac.ExchangeRow.AreaRow.Code);
            // The same two holidays are reached from the other side: Currency to its Exchange rows
            // to their Holiday rows.
            Assert.Equal(2, equity.Currency.FindByCode("EUR").GetExchangeRows()[0].GetHolidayRows().Length);

            // The Index row hangs on the index underlying, so that underlying has exactly one
            // Index row and no Share row. The only Share row leads back to the other underlying.
            Equity.IndexRow index = cac.GetIndexRows().Single();
            Assert.Equal(10m, index.FuturePointValue);
            Assert.Same(cac, index.UnderlyingRow);
            Assert.Equal("2027-03-19", index.GetIndexFutureRows().Single().ExpiryDate);
            Assert.Empty(cac.GetShareRows());
            Assert.Equal("TotalEnergies", equity.Share.Single().UnderlyingRow.Name);
        }

        [Fact]
        public void TraderActivity_BanksLeadToRecipientsAndLegalEntities()
        {
            // Recipient, Trader and Bank_LegalEntity are keyed by bank code plus a second column,
            // so their Find methods take two arguments.
            var traderActivity = LoadCached<TraderActivity_EQ>(@"<TraderActivity_EQ>
  <Bank><Code>BANKX</Code><Name>Bank X</Name></Bank>
  <Recipient><BankCode>BANKX</BankCode><Name>desk1</Name><RecipientTypeCode>U</RecipientTypeCode><NoDeletingUntil>2027-01-05T00:00:00</NoDeletingUntil></Recipient>
  <Recipient><BankCode>BANKX</BankCode><Name>Equity Desk</Name><RecipientTypeCode>G</RecipientTypeCode></Recipient>
  <LegalEntity><BIC>BANKXGB2L</BIC><Name>Bank X London</Name></LegalEntity>
  <Bank_LegalEntity><BankCode>BANKX</BankCode><LegalEntityBIC>BANKXGB2L</LegalEntityBIC></Bank_LegalEntity>
  <Trader><BankCode>BANKX</BankCode><Name>John</Name></Trader>
  <ProductType><Code>EIOP</Code><Name>Equity Index Option</Name></ProductType>
</TraderActivity_EQ>");

            TraderActivity_EQ.RecipientRow desk = traderActivity.Recipient.FindByBankCodeName("BANKX", "desk1");
            // The second recipient leaves NoDeletingUntil out; this one reads back as a DateTime.
            Assert.Equal(new DateTime(2027, 1, 5), desk.NoDeletingUntil);
            Assert.Null(traderActivity.Recipient.FindByBankCodeName("BANKX", "desk2"));
            // Ordinal ordering puts the upper-case E before the lower-case d, which gives this
            // expected order.
            Assert.Equal(new[] { "Equity Desk", "desk1" }, desk.BankRow.GetRecipientRows().Select(r => r.Name).OrderBy(n => n, StringComparer.Ordinal));

            // The same link row must be reached from the legal entity, from the bank and by its
            // composite key.
            TraderActivity_EQ.Bank_LegalEntityRow link = traderActivity.LegalEntity.FindByBIC("BANKXGB2L").GetBank_LegalEntityRows().Single();
            Assert.Equal("Bank X", link.BankRow.Name);
            Assert.Same(link, traderActivity.Bank.FindByCode("BANKX").GetBank_LegalEntityRows().Single());
            Assert.Same(link, traderActivity.Bank_LegalEntity.FindByBankCodeLegalEntityBIC("BANKX", "BANKXGB2L"));
            Assert.NotNull(traderActivity.Trader.FindByBankCodeName("BANKX", "John"));
            Assert.Equal("Equity Index Option", traderActivity.ProductType.FindByCode("EIOP").Name);
        }

        [Fact]
        public void TraderActivity_RecipientOfAnUnknownBank_FailsTheConstraintCheck()
        {
            // The recipient names BANKY, which has no Bank row. ReadXml takes it with constraints
            // off, and LoadCached throws when it turns them on.
            Assert.Throws<ConstraintException>(() => LoadCached<TraderActivity_EQ>(@"<TraderActivity_EQ>
  <Bank><Code>BANKX</Code><Name>Bank X</Name></Bank>
  <Recipient><BankCode>BANKY</BankCode><Name>desk1</Name><RecipientTypeCode>U</RecipientTypeCode></Recipient>
</TraderActivity_EQ>"));
        }

        /// <summary>
        /// Shared by the next two tests. It holds three legal entities, one EU product type and
        /// derivative, one master agreement with its area link and document type, and one signed
        /// agreement between BANKAXXX and BANKBXXX with its area rows. BANKCXXX has no agreement.
        /// </summary>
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
        public void LegalEntityAgreement_AreaAgreementsLeadToDocumentTypesAndSignatures()
        {
            var agreements = LoadCached<LegalEntityAgreement>(LegalEntityAgreementXml);

            LegalEntityAgreement.ProductTypeRow productType = agreements.ProductType.FindByMarkitwireName("Equity Index Option");
            Assert.Null(agreements.ProductType.FindByMarkitwireName("Equity Share Option"));
            // The product type supplies the derivative code, which together with the area code is
            // the key of Derivative_Area.
            LegalEntityAgreement.Derivative_AreaRow derivativeArea = agreements.Derivative_Area.FindByDerivativeCodeAreaCode(productType.DerivativeCode, "EU");
            Assert.Equal("EOP", derivativeArea.DerivativeRow.Code);

            LegalEntityAgreement.MasterAgreement_Derivative_AreaRow areaAgreement = derivativeArea.GetMasterAgreement_Derivative_AreaRows().Single();
            // The area agreement is a child of both MasterAgreement and Derivative_Area, and both
            // parent accessors must lead back to it.
            Assert.Same(areaAgreement, areaAgreement.MasterAgreementRowParent.GetMasterAgreement_Derivative_AreaRows().Single());
            Assert.Same(derivativeArea, areaAgreement.Derivative_AreaRowParent);
            // The document type is chosen among the area agreement's children by the product
            // type's underlying type code.
            Assert.Equal("Index", areaAgreement.GetDocumentTypeRows().Single(d => d.UnderlyingTypeCode == productType.UnderlyingTypeCode).AnnexType);
            Assert.Equal("EU-EI-2007", agreements.DocumentType.FindByDerivativeCodeUnderlyingTypeCodeAreaCodeMasterAgreementVersion("EOP", "EI", "EU", "2007").Code);
            // Another underlying type code under the same derivative, area and version finds no
            // document type.
            Assert.Null(agreements.DocumentType.FindByDerivativeCodeUnderlyingTypeCodeAreaCodeMasterAgreementVersion("EOP", "ES", "EU", "2007"));

            LegalEntityAgreement.SignedAgreement_AreaRow signed = agreements.LEA_LEB_Derivative_Area
                .FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode("BANKAXXX", "BANKBXXX", "EOP", "EU").GetSignedAgreement_AreaRows().Single();
            Assert.Equal("2019-06-30", signed.SignedAgreementRowParent.AgreementDate);
            // The key is ordered, A before B, so swapping the two BICs finds nothing.
            Assert.Null(agreements.LEA_LEB_Derivative_Area.FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode("BANKBXXX", "BANKAXXX", "EOP", "EU"));
        }

        [Fact]
        public void LegalEntityAgreement_NewAgreementsSentAsAPartialSet_MergeIntoTheCachedOne()
        {
            // The server adds the rows to its loaded set and sends only those (GetAgreements).
            var server = new LegalEntityAgreement();
            server.ReadXml(new StringReader(LegalEntityAgreementXml));
            server.AcceptChanges();
            LegalEntityAgreement.LegalEntityRow bankA = server.LegalEntity.FindByBIC("BANKAXXX"), bankC = server.LegalEntity.FindByBIC("BANKCXXX");
            // The change set holds no parent rows, so its constraints must be off for the rows to
            // be imported.
            var changes = new LegalEntityAgreement { EnforceConstraints = false };
            // Each Add call adds the row to the server set and returns it, and ImportRow copies it
            // into the change set.
            changes.SignedAgreement.ImportRow(server.SignedAgreement.AddSignedAgreementRow(bankA, bankC, "ISDA2007EuropeanIndexOption", "EOP", "2007", "2024-01-15"));
            changes.LEA_LEB_Derivative_Area.ImportRow(server.LEA_LEB_Derivative_Area.AddLEA_LEB_Derivative_AreaRow(bankA, bankC, "EOP", "EU"));
            changes.SignedAgreement_Area.ImportRow(server.SignedAgreement_Area.AddSignedAgreement_AreaRow("BANKAXXX", "BANKCXXX", "ISDA2007EuropeanIndexOption", "EOP", "2007", "EU"));
            changes.AcceptChanges();
            var sent = new StringWriter();
            changes.WriteXml(sent);

            var cached = LoadCached<LegalEntityAgreement>(LegalEntityAgreementXml);
            var received = new LegalEntityAgreement { EnforceConstraints = false };
            received.ReadXml(new StringReader(sent.ToString()));
            // Merge adds the received rows to the cached set, which still has constraints on, next
            // to the agreement already there.
            cached.Merge(received);

            Assert.Equal("2024-01-15", cached.SignedAgreement_Area
                .FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCodeAreaCode("BANKAXXX", "BANKCXXX", "ISDA2007EuropeanIndexOption", "EOP", "EU")
                .SignedAgreementRowParent.AgreementDate);
            // The existing BANKAXXX–BANKBXXX agreement plus the new BANKAXXX–BANKCXXX one.
            Assert.Equal(2, cached.SignedAgreement.Count);
        }

        [Fact]
        public void InterestLegRate_AreasLeadToDayCountFractionsAndFloatingRateIndexes()
        {
            // Area points to a day count fraction set and, per currency through Area_Currency, to
            // a floating rate index set. The two link tables list each set's members.
            var rates = LoadCached<InterestLegRate>(@"<InterestLegRate>
  <DayCountFractionSet><Code>EU</Code></DayCountFractionSet>
  <DayCountFractionSet_DayCountFraction><DayCountFractionSetCode>EU</DayCountFractionSetCode><DayCountFractionCode>ACT/360</DayCountFractionCode></DayCountFractionSet_DayCountFraction>
  <DayCountFractionSet_DayCountFraction><DayCountFractionSetCode>EU</DayCountFractionSetCode><DayCountFractionCode>30/360</DayCountFractionCode></DayCountFractionSet_DayCountFraction>
  <FloatingRateIndexSet><Code>EUR</Code></FloatingRateIndexSet>
  <FloatingRateIndex><Code>EUR-EURIBOR-Reuters</Code><DayCountFractionCode>ACT/360</DayCountFractionCode></FloatingRateIndex>
  <FloatingRateIndexSet_FloatingRateIndex><FloatingRateIndexSetCode>EUR</FloatingRateIndexSetCode><FloatingRateIndexCode>EUR-EURIBOR-Reuters</FloatingRateIndexCode></FloatingRateIndexSet_FloatingRateIndex>
  <Area><Code>EU</Code><DayCountFractionSetCode>EU</DayCountFractionSetCode></Area>
  <Area_Currency><AreaCode>EU</AreaCode><CurrencyCode>EUR</CurrencyCode><FloatingRateIndexSetCode>EUR</FloatingRateIndexSetCode></Area_Currency>
</InterestLegRate>");

            InterestLegRate.AreaRow area = rates.Area.FindByCode("EU");
            Assert.Null(rates.Area.FindByCode("JP"));
            // An ordinal sort puts the code that starts with a digit before the one that starts
            // with a letter.
            Assert.Equal(new[] { "30/360", "ACT/360" }, area.DayCountFractionSetRow.GetDayCountFractionSet_DayCountFractionRows().Select(d => d.DayCountFractionCode).OrderBy(c => c, StringComparer.Ordinal));
            Assert.Equal("EUR", area.GetArea_CurrencyRows().Single().CurrencyCode);

            // Area and currency lead to the index set, the set's only member names the index, and
            // the index gives its day count fraction.
            string index = rates.Area_Currency.FindByAreaCodeCurrencyCode("EU", "EUR").FloatingRateIndexSetRowParent.GetFloatingRateIndexSet_FloatingRateIndexRows().Single().FloatingRateIndexCode;
            Assert.Equal("ACT/360", rates.FloatingRateIndex.FindByCode(index).DayCountFractionCode);
            Assert.Null(rates.Area_Currency.FindByAreaCodeCurrencyCode("EU", "USD"));
        }
    }
}
