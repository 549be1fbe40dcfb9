using System.Xml;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// Reads and writes the fields of a trade set's info document (root "XML", as the client's
    /// new-trade-set template lays it out), working on the document itself like TradeInfo.
    /// </summary>
    public class TradeSetInfo
    {
        public readonly XmlDocument InfoXmlDocument;

        public TradeSetInfo(XmlDocument infoXmlDocument)
        {
            InfoXmlDocument = infoXmlDocument;
        }

        public string MwAccessTradeSetId { get { return TradeInfo.GetField(InfoXmlDocument, "MwAccessTradeSetId"); } set { TradeInfo.SetField(InfoXmlDocument, "MwAccessTradeSetId", value); } }
        public string MwAccessTradeSetModificationId { get { return TradeInfo.GetField(InfoXmlDocument, "MwAccessTradeSetModificationId"); } set { TradeInfo.SetField(InfoXmlDocument, "MwAccessTradeSetModificationId", value); } }
        public string TradeSetState { get { return TradeInfo.GetField(InfoXmlDocument, "TradeSetState"); } set { TradeInfo.SetField(InfoXmlDocument, "TradeSetState", value); } }
        public string BrokerTradeSetId { get { return TradeInfo.GetField(InfoXmlDocument, "BrokerTradeSetId"); } }
    }
}
