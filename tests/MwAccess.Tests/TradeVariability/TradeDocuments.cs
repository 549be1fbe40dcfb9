using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>
	/// The XML documents of one trade (as the client writes them for a new trade), the trade list row
	/// the rules fill, and a DocumentTypeInstance built over them without controls.
	/// </summary>
	public class TradeDocuments
	{
		public const string SwbmlNamespace = "http://www.fpml.org/2010/FpML-4-9";

		public XmlDocument Info = new XmlDocument();
		public XmlDocument Swbml = new XmlDocument();
		public XmlDocument Recipients = new XmlDocument();
		public DataTable TradeList;
		public DataRow Row;
		public ReferenceData Data;

		public TradeDocuments(ReferenceData data, string tradeState = "Creating", string infoExtra = "", string fpmlTrade = "")
		{
			Data = data;
			Info.LoadXml(
				"<XML><BrokerName>Norrizo</BrokerName><CreationDateYear>2024</CreationDateYear><CreationDateMonth>03</CreationDateMonth><CreationDateDay>15</CreationDateDay>" +
				"<BrokerSpecificIntradayTradeId>7</BrokerSpecificIntradayTradeId><BelongsToTradeSet>No</BelongsToTradeSet>" +
				"<EQ_AEJ_OP__OTC_or_XCH>XCH</EQ_AEJ_OP__OTC_or_XCH><EQ_SW_EquityLegPeriodicity/><EQ_SW_MonetaryDesignatedMatutity/><EQ_SW__IsListedExpiries>false</EQ_SW__IsListedExpiries>" +
				"<TradeSetLegId/><BrokerSpecificIntradayTradeSetId/><MwAccessTradeId/><MwAccessTradeModificationId/>" +
				"<TradeState>" + tradeState + "</TradeState><BrokerTradeId/><MarkitwireTradeId/><DocumentTypeCode/><UnderlyingDescription/><DealDescription/>" +
				"<PartyALegalEntityBIC/><PartyBLegalEntityBIC/><TradeDirectionDiagram/><ErrorMessage/><RejectingReason/>" +
				"<AcceptedByPartyA>false</AcceptedByPartyA><AcceptedByPartyB>false</AcceptedByPartyB><BuyerPartyReference/><SellerPartyReference/>" +
				infoExtra + "<Data/></XML>");
			Recipients.LoadXml("<Recipients><Recipient id='one'><ParticipantId/></Recipient><Recipient id='two'><ParticipantId/></Recipient></Recipients>");
			Swbml.LoadXml(
				"<SWBML version='4-9' xmlns='" + SwbmlNamespace + "' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>" +
				"<swbHeader><swbBrokerTradeId/><swbBrokerTradeVersionId>1</swbBrokerTradeVersionId><swbTradeSource>Voice</swbTradeSource>" +
				"<swbRecipient id='one'><partyReference href='partyA'/></swbRecipient><swbRecipient id='two'><partyReference href='partyB'/></swbRecipient></swbHeader>" +
				"<swbStructuredTradeDetails><swbProductType/>" +
				"<FpML version='4-9' xmlns='" + SwbmlNamespace + "'><trade>" +
				"<tradeHeader><partyTradeIdentifier><partyReference href='partyA'/><tradeId tradeIdScheme='http://www.swapswire.com/spec/2001/trade-id-1-0'/></partyTradeIdentifier>" +
				"<partyTradeIdentifier><partyReference href='partyB'/><tradeId tradeIdScheme='http://www.swapswire.com/spec/2001/trade-id-1-0'/></partyTradeIdentifier>" +
				"<partyTradeInformation><partyReference href='partyA'/><trader/></partyTradeInformation><partyTradeInformation><partyReference href='partyB'/><trader/></partyTradeInformation>" +
				"<tradeDate>2024-03-15</tradeDate></tradeHeader>" +
				fpmlTrade +
				"<otherPartyPayment><payerPartyReference href='partyA'/><receiverPartyReference href='broker'/><paymentAmount><currency/><amount/></paymentAmount></otherPartyPayment>" +
				"<otherPartyPayment><payerPartyReference href='partyB'/><receiverPartyReference href='brokerBis'/><paymentAmount><currency/><amount/></paymentAmount></otherPartyPayment>" +
				"<brokerPartyReference href='broker'/><determiningParty href='partyA'/><determiningParty href='partyB'/><hedgingParty href='partyA'/><hedgingParty href='partyB'/>" +
				"<documentation><brokerConfirmation><brokerConfirmationType brokerConfirmationTypeScheme='http://www.swapswire.com/spec/2004/broker-confirmation-type-1-0'/></brokerConfirmation></documentation>" +
				"</trade><party id='partyA'><partyId/><partyName/></party><party id='partyB'><partyId/><partyName/></party><party id='broker'><partyId/></party><party id='brokerBis'><partyId/></party></FpML>" +
				"<swbExtendedTradeDetails><swbMessageText>Trade from UTS</swbMessageText></swbExtendedTradeDetails></swbStructuredTradeDetails><swbTradeEventReportingDetails/></SWBML>");

			TradeList = new DataTable();
			TradeList.Columns.Add("Id", typeof(int));
			foreach (string name in new[] { "TradeSet Id", "Date", "TradeState", "Broker Id", "Broker Leg Id", "MwAccess Id", "Markitwire Id", "DocumentTypeCode", "Underlying", "DealDescription", "Party A", "Party B", "Direction" })
				TradeList.Columns.Add(name, typeof(string));
			Row = TradeList.NewRow();
			Row["Id"] = 7;
			Row["TradeState"] = tradeState;
			TradeList.Rows.Add(Row);
		}

		public Dictionary<TypeOfXmlDocument, XmlDocument> Documents => new Dictionary<TypeOfXmlDocument, XmlDocument>
		{
			{ TypeOfXmlDocument.Info, Info },
			{ TypeOfXmlDocument.Swbml, Swbml },
			{ TypeOfXmlDocument.Recipients, Recipients },
		};

		/// <summary>Builds the trade's instances without controls, as the client does when it loads a trade.</summary>
		public DocumentTypeInstance Build(bool isNewTrade = false)
		{
			DocumentTypeInstance documentTypeInstance = new DocumentTypeInstance(TradeVariabilityFixture.RuleSet,
				new DirectoryInfo(Path.GetTempPath()),
				Data.TraderActivity_EQ, Data.InterestLegRate, Data.BrokerActivity, Data.LegalEntityAgreement,
				new Dictionary<string, object> { { "Equity", Data.Equity } }, null, null,
				Documents, Row, new TradeSetUpdater(), false,
				new Dictionary<long, Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal>(),
				new Dictionary<string, Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal>(),
				null, null, null, isNewTrade);
			documentTypeInstance.Build();
			return documentTypeInstance;
		}

		public XmlNode SwbmlNode(string path)
		{
			XmlNamespaceManager manager = DocumentTypeInstance.GetXmlNamespaceManager(Swbml);
			return Swbml.SelectSingleNode(PropertyXmlAdapterTypeInstance.BuildNamespacedXPath(path), manager);
		}

		public string InfoText(string name) => Info.SelectSingleNode("XML/" + name)?.InnerText;
	}

	/// <summary>The reference data sets a trade's rules read (banks, parties, agreements, underlyings, rates).</summary>
	public class ReferenceData
	{
		public TraderActivity_EQ TraderActivity_EQ = new TraderActivity_EQ();
		public InterestLegRate InterestLegRate = new InterestLegRate();
		public BrokerActivity BrokerActivity = new BrokerActivity();
		public LegalEntityAgreement LegalEntityAgreement = new LegalEntityAgreement();
		public Equity Equity = new Equity();
	}
}
