/*
 * Builds, in memory, the documents a trade's rules work on: an Info document, an SWBML document
 * with the FpML trade, a Recipients document and a one-row trade list. It then builds a
 * DocumentTypeInstance over them with no form or tab control. Saved writes a stored trade's
 * product before Build, New builds an empty trade and then sets the product type and the
 * underlying, and Reload copies the XML into a fresh TradeDocuments and builds again. The instance
 * receives the same XmlDocument objects the fields hold, so tests read what the rules wrote
 * through SwbmlText and InfoText. RuleMessages answers the modal boxes the rules open, and
 * ReferenceData fills the datasets the rules read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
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
		/// <summary>
		/// Default namespace of both the SWBML root and the nested FpML element; any lookup by
		/// namespace, as in NewTradeTests, must use it.
		/// </summary>
		public const string SwbmlNamespace = "http://www.fpml.org/2010/FpML-4-9";

		/// <summary>
		/// The three documents start empty and are loaded by the constructor; Reload overwrites a
		/// fresh copy's content by loading this trade's XML.
		/// </summary>
		public XmlDocument Info = new XmlDocument();
		public XmlDocument Swbml = new XmlDocument();
		public XmlDocument Recipients = new XmlDocument();
		/// <summary>
		/// The single row the rules fill, such as its DocumentTypeCode column, lives in this table.
		/// </summary>
		public DataTable TradeList;
		public DataRow Row;
		public ReferenceData Data;
		/// <summary>
		/// Assigned by Build to the most recent instance, before that instance's own Build runs.
		/// </summary>
		public DocumentTypeInstance LastInstance;

		/// <summary>
		/// tradeState goes to both the Info TradeState element and the row. infoExtra is inserted
		/// just before the Data element and infoData inside it, fpmlTrade lands right after
		/// tradeHeader, and productTypeName fills swbProductType (empty for a new trade).
		/// extendedTradeDetails follows the message text in swbExtendedTradeDetails.
		/// </summary>
		public TradeDocuments(ReferenceData data, string tradeState = "Creating", string infoExtra = "", string fpmlTrade = "", string productTypeName = "", string extendedTradeDetails = "", string infoData = "")
		{
			Data = data;
			// Info carries a fixed creation date of 2024-03-15 and intraday trade id 7, matching
			// the row's Id, plus empty elements that Saved and the rules fill, such as
			// DocumentTypeCode and UnderlyingDescription.
			Info.LoadXml(
				"<XML><BrokerName>Norrizo</BrokerName><CreationDateYear>2024</CreationDateYear><CreationDateMonth>03</CreationDateMonth><CreationDateDay>15</CreationDateDay>" +
				"<BrokerSpecificIntradayTradeId>7</BrokerSpecificIntradayTradeId><BelongsToTradeSet>No</BelongsToTradeSet>" +
				"<EQ_AEJ_OP__OTC_or_XCH>XCH</EQ_AEJ_OP__OTC_or_XCH><EQ_SW_EquityLegPeriodicity/><EQ_SW_MonetaryDesignatedMatutity/><EQ_SW__IsListedExpiries>false</EQ_SW__IsListedExpiries>" +
				"<TradeSetLegId/><BrokerSpecificIntradayTradeSetId/><MwAccessTradeId/><MwAccessTradeModificationId/>" +
				"<TradeState>" + tradeState + "</TradeState><BrokerTradeId/><MarkitwireTradeId/><DocumentTypeCode/><UnderlyingDescription/><DealDescription/>" +
				"<PartyALegalEntityBIC/><PartyBLegalEntityBIC/><TradeDirectionDiagram/><ErrorMessage/><RejectingReason/>" +
				"<AcceptedByPartyA>false</AcceptedByPartyA><AcceptedByPartyB>false</AcceptedByPartyB><BuyerPartyReference/><SellerPartyReference/>" +
				infoExtra + "<Data>" + infoData + "</Data></XML>");
			// Recipient ids one and two match the swbRecipient ids in the SWBML header, which
			// point at partyA and partyB.
			Recipients.LoadXml("<Recipients><Recipient id='one'><ParticipantId/></Recipient><Recipient id='two'><ParticipantId/></Recipient></Recipients>");
			// The product FpML is inserted between tradeHeader and the otherPartyPayment elements;
			// the broker confirmation type is left empty for Saved to fill with the master
			// agreement.
			Swbml.LoadXml(
				"<SWBML version='4-9' xmlns='" + SwbmlNamespace + "' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>" +
				"<swbHeader><swbBrokerTradeId/><swbBrokerTradeVersionId>1</swbBrokerTradeVersionId><swbTradeSource>Voice</swbTradeSource>" +
				"<swbRecipient id='one'><partyReference href='partyA'/></swbRecipient><swbRecipient id='two'><partyReference href='partyB'/></swbRecipient></swbHeader>" +
				"<swbStructuredTradeDetails><swbProductType>" + productTypeName + "</swbProductType>" +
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
				"<swbExtendedTradeDetails><swbMessageText>Trade from UTS</swbMessageText>" + extendedTradeDetails + "</swbExtendedTradeDetails></swbStructuredTradeDetails><swbTradeEventReportingDetails/></SWBML>");

			// Id is an int column and every other column is text; a row from NewRow stays detached
			// until it is added to the table below.
			TradeList = new DataTable();
			TradeList.Columns.Add("Id", typeof(int));
			foreach (string name in new[] { "TradeSet Id", "Date", "TradeState", "Broker Id", "Broker Leg Id", "MwAccess Id", "Markitwire Id", "DocumentTypeCode", "Underlying", "DealDescription", "Party A", "Party B", "Direction" })
				TradeList.Columns.Add(name, typeof(string));
			Row = TradeList.NewRow();
			Row["Id"] = 7;
			Row["TradeState"] = tradeState;
			TradeList.Rows.Add(Row);
		}

		/// <summary>
		/// A new dictionary on each call, holding the same three XmlDocument objects, so what the
		/// instance writes shows in Info, Swbml and Recipients.
		/// </summary>
		public Dictionary<TypeOfXmlDocument, XmlDocument> Documents => new Dictionary<TypeOfXmlDocument, XmlDocument>
		{
			{ TypeOfXmlDocument.Info, Info },
			{ TypeOfXmlDocument.Swbml, Swbml },
			{ TypeOfXmlDocument.Recipients, Recipients },
		};

		/// <summary>Builds the trade's instances without controls, as the client does when it loads a trade.</summary>
		public DocumentTypeInstance Build(bool isNewTrade = false, DevExpress.XtraEditors.XtraForm form = null, DevExpress.XtraTab.XtraTabControl tabControl = null)
		{
			// Reference data comes from Data, with the Equity dataset under the key "Equity", and
			// the DirectoryInfo is the system temp directory. The flag after the TradeSetUpdater
			// is true only when a form is passed, and Row is handed over so the rules' writes
			// reach it.
			DocumentTypeInstance documentTypeInstance = new DocumentTypeInstance(TradeVariabilityFixture.RuleSet,
				new DirectoryInfo(Path.GetTempPath()),
				Data.TraderActivity_EQ, Data.InterestLegRate, Data.BrokerActivity, Data.LegalEntityAgreement,
				new Dictionary<string, object> { { "Equity", Data.Equity } }, form, tabControl,
				Documents, Row, new TradeSetUpdater(), form != null,
				new Dictionary<long, Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal>(),
				new Dictionary<string, Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal>(),
				null, null, null, isNewTrade);
			// Assigned before Build runs, so LastInstance holds the instance even if its Build
			// throws.
			LastInstance = documentTypeInstance;
			documentTypeInstance.Build();
			return documentTypeInstance;
		}

		public XmlNode SwbmlNode(string path)
		{
			// The path is written without prefixes; BuildNamespacedXPath adds them and the manager
			// from GetXmlNamespaceManager resolves them, and a path that matches nothing yields
			// null.
			XmlNamespaceManager manager = DocumentTypeInstance.GetXmlNamespaceManager(Swbml);
			return Swbml.SelectSingleNode(PropertyXmlAdapterTypeInstance.BuildNamespacedXPath(path), manager);
		}

		/// <summary>
		/// Yields null when the Info element is absent, rather than throwing.
		/// </summary>
		public string InfoText(string name) => Info.SelectSingleNode("XML/" + name)?.InnerText;

		/// <summary>
		/// A saved trade of the given product, as the client stores it: the Info document names its document type and
		/// underlying, the SWBML holds the product's FpML (written by the test) and its extended details.
		/// </summary>
		public static TradeDocuments Saved(ReferenceData data, string productTypeName, string documentTypeCode, string masterAgreement, string ric,
			string fpmlProduct, string extendedTradeDetails = "", string infoData = "", string tradeState = "Saved_NeverSentYet")
		{
			// No infoExtra is passed; the product type name fills swbProductType at construction.
			TradeDocuments trade = new TradeDocuments(data, tradeState, "", fpmlProduct, productTypeName, extendedTradeDetails, infoData);
			trade.Info.SelectSingleNode("XML/DocumentTypeCode").InnerText = documentTypeCode;
			trade.Info.SelectSingleNode("XML/UnderlyingDescription").InnerText = ric;
			// The master agreement goes in the broker confirmation type, for example ISDA2007OPEU
			// for the option.
			trade.SwbmlNode("SWBML/swbStructuredTradeDetails/FpML/trade/documentation/brokerConfirmation/brokerConfirmationType").InnerText = masterAgreement;
			return trade;
		}

		/// <summary>A new trade the user fills through the typed instances: the product type, then the underlying.</summary>
		public static (TradeDocuments, DocumentTypeInstance) New(ReferenceData data, string productTypeName, string ric, int creationYear = 2024)
		{
			// Document type and product type stay empty here; the rules are expected to fill them
			// once the values below are set.
			TradeDocuments trade = new TradeDocuments(data, "Saved_NeverSentYet");
			// Written before Build, so the instance is built over the chosen creation year.
			trade.Info.SelectSingleNode("XML/CreationDateYear").InnerText = creationYear.ToString(System.Globalization.CultureInfo.InvariantCulture);
			DocumentTypeInstance instance = trade.Build(isNewTrade: true);
			// The product type is set before the underlying, whose property is reached under
			// _ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.
			instance._ProductTypeSelecting_.ProductTypeName.Value = productTypeName;
			instance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.ReutersCode.Value = ric;
			return (trade, instance);
		}

		/// <summary>The trade loaded again from its documents, as the client opens a saved trade.</summary>
		public (TradeDocuments, DocumentTypeInstance) Reload()
		{
			// The copy's trade list row is a fresh one from the constructor (Id 7, state
			// Saved_NeverSentYet), not this trade's row; the reference data is shared.
			TradeDocuments loaded = new TradeDocuments(Data, "Saved_NeverSentYet");
			// Loading from OuterXml gives independent documents, so the reloaded instance cannot
			// change this trade's XML and the two can be compared afterwards.
			loaded.Info.LoadXml(Info.OuterXml);
			loaded.Swbml.LoadXml(Swbml.OuterXml);
			loaded.Recipients.LoadXml(Recipients.OuterXml);
			return (loaded, loaded.Build());
		}

		/// <summary>
		/// Yields null when the node is missing.
		/// </summary>
		public string SwbmlText(string path) => SwbmlNode(path)?.InnerText;
	}

	/// <summary>
	/// The messages the rules show while it is open: a thread of its own answers each message box (modal, on the test's
	/// thread, under the tests' Xvfb) with OK, as the user does, and keeps its text.
	/// </summary>
	public sealed class RuleMessages : List<string>, IDisposable
	{
		/// <summary>
		/// Set by Dispose to end the polling loop.
		/// </summary>
		readonly ManualResetEvent closed = new ManualResetEvent(false);
		readonly Thread answering;

		public RuleMessages()
		{
			// Polls Application.OpenForms until Dispose signals and answers at most one box per
			// pass; as a background thread it cannot keep the process alive.
			answering = new Thread(() =>
			{
				// A box once answered closes on the test's thread, which may then no longer run its messages: it is not invoked again.
				Form answered = null;
				// WaitOne(100) both paces the loop and returns true as soon as Dispose signals.
				while (!closed.WaitOne(100))
				{
					Form box;
					try
					{
						// A box qualifies only if its type is named MessageBoxForm, it is not the
						// last box answered, it is shown with a handle, and InvokeRequired holds,
						// meaning it belongs to another thread that Invoke must reach.
						box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f != answered && f.Visible && f.IsHandleCreated && f.InvokeRequired);
					}
					catch (InvalidOperationException)
					{
						// Enumerating OpenForms throws when forms open or close meanwhile; the
						// pass is skipped and retried after the next wait.
						continue; // the list changed while it was read
					}
					// Invoke runs the delegate on the box's own thread and blocks this one until
					// it finishes, so Add and the close happen on the thread that owns the box.
					box?.Invoke(new Action(() =>
					{
						// The text is read by reflection from the private msgbox_text field, and
						// setting DialogResult ends the modal box with OK.
						Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
						box.DialogResult = DialogResult.OK;
					}));
					// Keeps the previously answered box when no box was found on this pass.
					answered = box ?? answered;
				}
			}) { IsBackground = true };
			answering.Start();
		}

		public void Dispose()
		{
			// Signals the loop, then Join waits for the thread's current pass to finish, so no box
			// is answered after Dispose returns.
			closed.Set();
			answering.Join();
		}
	}

	/// <summary>The reference data sets a trade's rules read (banks, parties, agreements, underlyings, rates).</summary>
	public class ReferenceData
	{
		/// <summary>
		/// Each dataset is created empty and filled by the constructor; Build hands them to the
		/// instance.
		/// </summary>
		public TraderActivity_EQ TraderActivity_EQ = new TraderActivity_EQ();
		public InterestLegRate InterestLegRate = new InterestLegRate();
		public BrokerActivity BrokerActivity = new BrokerActivity();
		public LegalEntityAgreement LegalEntityAgreement = new LegalEntityAgreement();
		public Equity Equity = new Equity();

		public ReferenceData()
		{
			// Product types: Markitwire name, code, derivative, underlying type, master agreement selecting mode.
			foreach (var (name, code, derivative, underlyingType, mode) in new[] {
				("Equity Index Option", "EQ_OP_IN", "OP", "EI", "EQ_OP_IN"), ("Equity Share Option", "EQ_OP_SH", "OP", "ES", "EQ_OP_SH"),
				("Index Variance Swap", "EQ_VS_IN", "VS", "EI", "EQ_VS_IN"), ("Share Variance Swap", "EQ_VS_SH", "VS", "ES", "EQ_VS_SH"),
				("Index Dividend Swap", "EQ_DS_IN", "DS", "EI", "EQ_DS_IN"), ("Share Dividend Swap", "EQ_DS_SH", "DS", "ES", "EQ_DS_SH"),
				("Equity Index Swap", "EQ_SW_IN", "SW", "EI", "EQ_SW_IN"), ("Equity Share Swap", "EQ_SW_SH", "SW", "ES", "EQ_SW_SH"),
				("Equity Index Volatility Swap", "EQ_VO_IN", "VO", "EI", "EQ_VO_IN"), ("Equity Share Volatility Swap", "EQ_VO_SH", "VO", "ES", "EQ_VO_SH") })
			{
				// Each product type goes into both datasets, with name and code in reverse order
				// in TraderActivity_EQ.
				LegalEntityAgreement.ProductType.Rows.Add(name, code, derivative, underlyingType, mode);
				TraderActivity_EQ.ProductType.Rows.Add(code, name);
			}

			// Two banks, each with a legal entity, a trader and a recipient; both legal entities signed the 2007 European option agreement.
			foreach (var (bank, bankName, bic, legalEntityName, trader) in new[] {
				("BANKONE", "Bank One", "BKONFRPPXXX", "Bank One Paris", "Alice"), ("BANKTWO", "Bank Two", "BKTWGB2LXXX", "Bank Two London", "Bob") })
			{
				// Columns a row leaves unset get DBNull.
				TraderActivity_EQ.Bank.Rows.Add(bank, bankName);
				TraderActivity_EQ.LegalEntity.Rows.Add(bic, legalEntityName, DBNull.Value);
				TraderActivity_EQ.Bank_LegalEntity.Rows.Add(bank, bic, DBNull.Value);
				TraderActivity_EQ.Trader.Rows.Add(bank, trader);
				TraderActivity_EQ.Trader_LegalEntity.Rows.Add(bank, trader, bic);
				TraderActivity_EQ.Recipient.Rows.Add(bank, trader + " desk", "U", DBNull.Value);
				LegalEntityAgreement.LegalEntity.Rows.Add(bic, legalEntityName);
			}

			// Underlyings: a share and an index per area, on exchanges with their currency, area and expiry rules.
			foreach (string area in new[] { "EU", "AM", "JP", "AEJ", "EMEA" })
				Equity.Area.Rows.Add(area, area);
			foreach (string currency in new[] { "EUR", "USD", "JPY", "HKD", "GBP" })
				Equity.Currency.Rows.Add(currency);
			foreach (string center in new[] { "____", "FRPA", "USNY", "JPTO", "HKHK", "GBLO" })
				Equity.BusinessCenter.Rows.Add(center, center);
			// Exchange rows give code, name, area, currency and business center, then further
			// values; XPAR is the exchange of TOTF.PA, the share the option and equity swap tests
			// trade.
			Equity.Exchange.Rows.Add("XPAR", "Euronext Paris", "EU", "EUR", "FRPA", 3, "B", "3rdFRI", "3rdFRI");
			Equity.Exchange.Rows.Add("XEUR", "Eurex", "EU", "EUR", "FRPA", 3, "B", "3rdFRI", "3rdFRI");
			Equity.Exchange.Rows.Add("XNYS", "New York Stock Exchange", "AM", "USD", "USNY", 3, "B", "3rdFRI", "3rdFRI");
			Equity.Exchange.Rows.Add("XTKS", "Tokyo Stock Exchange", "JP", "JPY", "JPTO", 3, "B", "2ndFRI", "2ndFRI");
			Equity.Exchange.Rows.Add("XHKG", "Hong Kong Exchange", "AEJ", "HKD", "HKHK", 2, "B", "3rdFRIHK", "3rdFRIHK");
			Equity.Exchange.Rows.Add("XLON", "London Stock Exchange", "EMEA", "GBP", "GBLO", 3, "B", "3rdFRI", "3rdFRI");
			// Each underlying row names its exchange; an index also gets an Index row with 10m, a
			// share a Share row.
			foreach (var (ric, name, isin, exchange, isIndex) in new[] {
				("TOTF.PA", "TotalEnergies", "FR0000120271", "XPAR", false), (".STOXX50E", "Euro Stoxx 50", "EU0009658145", "XEUR", true),
				("IBM.N", "IBM", "US4592001014", "XNYS", false), (".SPX", "S&P 500", "US78378X1072", "XNYS", true),
				("7203.T", "Toyota", "JP3633400001", "XTKS", false), (".N225", "Nikkei 225", "XC0009692440", "XTKS", true),
				("0005.HK", "HSBC Holdings", "GB0005405286", "XHKG", false), (".HSI", "Hang Seng", "HK0000004322", "XHKG", true),
				("VOD.L", "Vodafone", "GB00BH4HKS39", "XLON", false) })
			{
				Equity.Underlying.Rows.Add(ric, name, isin, exchange);
				if (isIndex)
					Equity.Index.Rows.Add(ric, 10m);
				else
					Equity.Share.Rows.Add(ric);
			}
			// Only .STOXX50E has an index future row.
			Equity.IndexFuture.Rows.Add(".STOXX50E", "2024-06-21");

			// Interest rates: per area its day count fractions and, per currency, its floating rate indexes.
			InterestLegRate.DayCountFractionSet.Rows.Add("STD");
			foreach (string dayCountFraction in new[] { "ACT/360", "ACT/365.FIXED", "30/360" })
				InterestLegRate.DayCountFractionSet_DayCountFraction.Rows.Add("STD", dayCountFraction);
			foreach (var (currency, indexes) in new[] {
				("EUR", new[] { "EUR-EURIBOR-Telerate", "EUR-EONIA-OIS-COMPOUND" }), ("USD", new[] { "USD-LIBOR-BBA", "USD-Federal Funds-H.15" }),
				("JPY", new[] { "JPY-LIBOR-BBA" }), ("HKD", new[] { "HKD-HIBOR-HKAB" }), ("GBP", new[] { "GBP-LIBOR-BBA" }) })
			{
				InterestLegRate.FloatingRateIndexSet.Rows.Add(currency);
				foreach (string index in indexes)
				{
					// Indexes in GBP and JPY get ACT/365.FIXED; all others get ACT/360.
					InterestLegRate.FloatingRateIndex.Rows.Add(index, currency == "GBP" || currency == "JPY" ? "ACT/365.FIXED" : "ACT/360");
					InterestLegRate.FloatingRateIndexSet_FloatingRateIndex.Rows.Add(currency, index);
				}
			}
			foreach (var (area, currencies) in new[] { ("EU", new[] { "EUR", "USD" }), ("AM", new[] { "USD" }), ("JP", new[] { "JPY", "USD" }), ("AEJ", new[] { "HKD", "USD" }), ("EMEA", new[] { "GBP", "EUR", "USD" }) })
			{
				// Every area uses the STD day count set and lists the currencies it allows.
				InterestLegRate.Area.Rows.Add(area, "STD");
				foreach (string currency in currencies)
					InterestLegRate.Area_Currency.Rows.Add(area, currency, currency);
			}

			// Agreements: one master agreement per derivative, area and version of the document types the
			// rule set knows (EQ_<derivative>_<SH|IN>_<area>[_<version>]), and the volatility swaps' "NONE".
			// The dividend swaps have rules for EU (2006, listed by the agreement as EQ_DS_<SH|IN>_EU) and JP 2008 only.
			var documentTypeCodes = TradeVariabilityFixture.RuleSet.DocumentTypeList.Codes
				.Where(code => !code.StartsWith("EQ_DS_") || code.EndsWith("_JP_2008")).ToList();
			// The filter above keeps only the JP 2008 dividend codes, so these two supply
			// versioned EU dividend codes.
			documentTypeCodes.Add("EQ_DS_SH_EU_2006");
			documentTypeCodes.Add("EQ_DS_IN_EU_2006");
			// Volatility codes for both underlying types in every area, all with version NONE.
			foreach (string area in new[] { "EU", "AM", "JP", "AEJ", "EMEA" })
				foreach (string underlyingType in new[] { "SH", "IN" })
					documentTypeCodes.Add("EQ_VO_" + underlyingType + "_" + area + "_NONE");
			foreach (string documentTypeCode in documentTypeCodes)
			{
				// For example, EQ_OP_SH_EU_2007 yields OP, SH → ES, EU and 2007, giving master
				// agreement ISDA2007OPEU, the one the option's Saved passes; a four-part code gets
				// version NONE.
				string[] parts = documentTypeCode.Split('_');
				string derivative = parts[1], underlyingTypeCode = parts[2] == "SH" ? "ES" : "EI", area = parts[3];
				string version = parts.Length > 4 ? parts[4] : "NONE";
				string masterAgreement = "ISDA" + version + derivative + area;
				// Many codes share a derivative, area or agreement, so each such row is added only
				// when Find on its key returns none, while a DocumentType row is added for every
				// code.
				if (LegalEntityAgreement.Derivative.Rows.Find(derivative) == null)
					LegalEntityAgreement.Derivative.Rows.Add(derivative);
				if (LegalEntityAgreement.Derivative_Area.Rows.Find(new object[] { derivative, area }) == null)
					LegalEntityAgreement.Derivative_Area.Rows.Add(derivative, area);
				if (LegalEntityAgreement.MasterAgreement.Rows.Find(new object[] { masterAgreement, derivative }) == null)
					LegalEntityAgreement.MasterAgreement.Rows.Add(masterAgreement, derivative, version);
				if (LegalEntityAgreement.MasterAgreement_Derivative_Area.Rows.Find(new object[] { masterAgreement, derivative, area }) == null)
					LegalEntityAgreement.MasterAgreement_Derivative_Area.Rows.Add(masterAgreement, derivative, area, version);
				LegalEntityAgreement.DocumentType.Rows.Add(derivative, underlyingTypeCode, area, version, documentTypeCode, null);
			}
			// Only the two banks' legal entities have a signed agreement: the 2007 European
			// agreement for OP in EU.
			LegalEntityAgreement.SignedAgreement.Rows.Add("BKONFRPPXXX", "BKTWGB2LXXX", "ISDA2007OPEU", "OP", "2007", "2019-06-03");
			LegalEntityAgreement.LEA_LEB_Derivative_Area.Rows.Add("BKONFRPPXXX", "BKTWGB2LXXX", "OP", "EU");
			LegalEntityAgreement.SignedAgreement_Area.Rows.Add("BKONFRPPXXX", "BKTWGB2LXXX", "ISDA2007OPEU", "OP", "2007", "EU");
			Equity.Holiday.Rows.Add("XPAR", "2024-05-01");
		}
	}
}
