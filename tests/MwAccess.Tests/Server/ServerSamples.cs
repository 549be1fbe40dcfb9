/*
 * Builds trade and trade-set packages and their info XML for the server tests, with creation dates
 * taken from the server's current operation date. Trade wraps TradeInfo, Recipients and Swbml into
 * one TradePackage, and TradeSet does the same for a trade set. Field reads one child element of
 * an info document. The ids and fields the server fills are left empty in the samples.
 */
using System.Xml;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.Server;

namespace MwAccess.Tests.Server
{
    /// <summary>
    /// Trade and trade-set documents laid out as the client's MainForm.CreateNewTrade and
    /// CreateNewTradeSet templates make them, filled for an index option between BANKONE and BANKTWO.
    /// </summary>
    public static class ServerSamples
    {
        /// <summary>
        /// The server's operation date in yyyy-MM-dd form; tests use it for deletion and history
        /// date ranges, and it supplies the creation date of every sample.
        /// </summary>
        public static string OperationDate { get { return MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd"); } }

        public static XmlDocument Xml(string text)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(text);
            return document;
        }

        /// <summary>
        /// Builds the info XML for one trade; localId becomes the intraday trade id, and the server
        /// ids, modification id and error fields stay empty for the server to fill.
        /// </summary>
        public static string TradeInfo(int localId, string brokerTradeId, string dealDescription = "Call 4000 Mar27")
        {
            // Splitting yyyy-MM-dd gives year, month and day in that order for the three
            // CreationDate elements.
            string[] date = OperationDate.Split('-');
            return "<XML><BrokerName>broker1</BrokerName><CreationDateYear>" + date[0] + "</CreationDateYear><CreationDateMonth>" + date[1] + "</CreationDateMonth>"
                + "<CreationDateDay>" + date[2] + "</CreationDateDay><BrokerSpecificIntradayTradeId>" + localId + "</BrokerSpecificIntradayTradeId>"
                + "<BelongsToTradeSet>No</BelongsToTradeSet><TradeSetLegId/><BrokerSpecificIntradayTradeSetId/><MwAccessTradeId/><MwAccessTradeModificationId/>"
                + "<TradeState>Creating</TradeState><BrokerTradeId>" + brokerTradeId + "</BrokerTradeId><MarkitwireTradeId/><DocumentTypeCode>EQ_OP_IN_EU_2007</DocumentTypeCode>"
                + "<UnderlyingDescription>.STOXX50E</UnderlyingDescription><DealDescription>" + dealDescription + "</DealDescription>"
                + "<PartyALegalEntityBIC>BKONFRPPXXX</PartyALegalEntityBIC><PartyBLegalEntityBIC>BKTWGB2LXXX</PartyBLegalEntityBIC>"
                + "<TradeDirectionDiagram>A buys from B</TradeDirectionDiagram><ErrorMessage/><RejectingReason/>"
                + "<AcceptedByPartyA>false</AcceptedByPartyA><AcceptedByPartyB>false</AcceptedByPartyB><Data/></XML>";
        }

        /// <summary>
        /// The recipient ids 'one' and 'two' match the swbRecipient ids in Swbml, tying BANKONE to
        /// partyA and BANKTWO to partyB.
        /// </summary>
        public const string Recipients = "<Recipients><Recipient id='one'><ParticipantId>BANKONE</ParticipantId></Recipient>"
            + "<Recipient id='two'><ParticipantId>BANKTWO</ParticipantId></Recipient></Recipients>";

        /// <summary>
        /// The second otherPartyPayment has an empty currency and amount, so partyB has no fee; the
        /// history test expects null for it, while partyA's fee is 150 EUR.
        /// </summary>
        public const string Swbml = "<SWBML version='4-9' xmlns='http://www.fpml.org/2010/FpML-4-9'><swbHeader><swbBrokerTradeId/>"
            + "<swbRecipient id='one'><partyReference href='partyA'/></swbRecipient><swbRecipient id='two'><partyReference href='partyB'/></swbRecipient></swbHeader>"
            + "<swbStructuredTradeDetails><swbProductType>Equity Index Option</swbProductType><FpML version='4-9'><trade><tradeHeader>"
            + "<partyTradeInformation><partyReference href='partyA'/><trader>Alice Martin</trader></partyTradeInformation>"
            + "<partyTradeInformation><partyReference href='partyB'/><trader>Bob Smith</trader></partyTradeInformation><tradeDate/></tradeHeader>"
            + "<equityOption><numberOfOptions>250</numberOfOptions><equityPremium><pricePerOption><currency>EUR</currency><amount>12.5</amount></pricePerOption></equityPremium></equityOption>"
            + "<otherPartyPayment><payerPartyReference href='partyA'/><receiverPartyReference href='broker'/><paymentAmount><currency>EUR</currency><amount>150</amount></paymentAmount></otherPartyPayment>"
            + "<otherPartyPayment><payerPartyReference href='partyB'/><receiverPartyReference href='brokerBis'/><paymentAmount><currency/><amount/></paymentAmount></otherPartyPayment>"
            + "</trade></FpML></swbStructuredTradeDetails></SWBML>";

        public static TradePackage Trade(int localId, string brokerTradeId, string dealDescription = "Call 4000 Mar27")
        {
            // The directory name pads the id to at least three digits: 7 gives "#007", while 1234
            // stays "#1234"; the trade tests find trades by this name.
            TradePackage package = new TradePackage();
            package.TradeDirectoryName = "#" + localId.ToString("000");
            package.Info = Xml(TradeInfo(localId, brokerTradeId, dealDescription));
            package.Recipients = Xml(Recipients);
            package.Swbml = Xml(Swbml);
            return package;
        }

        /// <summary>
        /// Builds a trade-set package; its directory name is "#" plus localId with no padding, and
        /// its info starts with no trades and an empty strategy.
        /// </summary>
        public static TradeSetPackage TradeSet(string localId, string brokerTradeSetId)
        {
            string[] date = OperationDate.Split('-');
            // The date is split the same way as in TradeInfo, so trade sets are created on the
            // operation date too.
            TradeSetPackage package = new TradeSetPackage();
            package.TradeSetDirectoryName = "#" + localId;
            package.InfoString = "<XML><BrokerName>broker1</BrokerName><CreationDateYear>" + date[0] + "</CreationDateYear><CreationDateMonth>" + date[1] + "</CreationDateMonth>"
                + "<CreationDateDay>" + date[2] + "</CreationDateDay><BrokerSpecificIntradayTradeSetId>" + localId + "</BrokerSpecificIntradayTradeSetId>"
                + "<BrokerTradeSetId>" + brokerTradeSetId + "</BrokerTradeSetId><MwAccessTradeSetId/><MwAccessTradeSetModificationId/>"
                + "<TradeSetState>Creating</TradeSetState><MarketCode>EQ</MarketCode><StrategyCode/><Trades/></XML>";
            package.TradeSet_EQ_String = "<TradeSet_EQ_DataSet><Trade><Id>1</Id></Trade></TradeSet_EQ_DataSet>";
            return package;
        }

        /// <summary>
        /// The XPath "XML/" + name is resolved from the document, so only direct children of the
        /// root XML element are found; a missing element makes InnerText throw, which fails the
        /// calling test.
        /// </summary>
        public static string Field(string infoXml, string name)
        {
            return Xml(infoXml).SelectSingleNode("XML/" + name).InnerText;
        }
    }
}
