using System.Xml;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// Reads and writes the fields of a trade's info document (root "XML", one element per field,
    /// as the client's new-trade template lays it out). Every property works on the document
    /// itself, so a document reloaded in place is seen at once. A missing element reads as null
    /// and is created when set.
    /// </summary>
    public class TradeInfo
    {
        public readonly XmlDocument InfoXmlDocument;

        public TradeInfo(XmlDocument infoXmlDocument)
        {
            InfoXmlDocument = infoXmlDocument;
        }

        internal static string GetField(XmlDocument document, string name)
        {
            return document.SelectSingleNode("XML/" + name)?.InnerText;
        }

        internal static void SetField(XmlDocument document, string name, string value)
        {
            XmlNode node = document.SelectSingleNode("XML/" + name);
            if (node == null)
            {
                node = document.SelectSingleNode("XML").AppendChild(document.CreateElement(name));
            }
            node.InnerText = value ?? "";
        }

        private string get(string name) { return GetField(InfoXmlDocument, name); }
        private void set(string name, string value) { SetField(InfoXmlDocument, name, value); }

        public string MwAccessTradeId { get { return get("MwAccessTradeId"); } set { set("MwAccessTradeId", value); } }

        /// <summary>
        /// -1 while the element is missing or empty, as in a trade the server hasn't stored yet.
        /// </summary>
        public int MwAccessTradeModificationId
        {
            get
            {
                int id;
                return int.TryParse(get("MwAccessTradeModificationId"), out id) ? id : -1;
            }
            set { set("MwAccessTradeModificationId", value.ToString()); }
        }

        public string TradeState { get { return get("TradeState"); } set { set("TradeState", value); } }
        public string BrokerTradeId { get { return get("BrokerTradeId"); } set { set("BrokerTradeId", value); } }
        public string TradeSetLegId { get { return get("TradeSetLegId"); } set { set("TradeSetLegId", value); } }
        public string MarkitwireTradeId { get { return get("MarkitwireTradeId"); } set { set("MarkitwireTradeId", value); } }
        public string LastDealVersionHandle { get { return get("LastDealVersionHandle"); } set { set("LastDealVersionHandle", value); } }
        public string BrokerSpecificIntradayTradeId { get { return get("BrokerSpecificIntradayTradeId"); } set { set("BrokerSpecificIntradayTradeId", value); } }
        public string CreationDateYear { get { return get("CreationDateYear"); } }
        public string CreationDateMonth { get { return get("CreationDateMonth"); } }
        public string CreationDateDay { get { return get("CreationDateDay"); } }

        /// <summary>
        /// "yyyy-MM-dd" from the three creation date parts, the form the Trade table's CreationDate
        /// holds.
        /// </summary>
        public string CreationDate { get { return CreationDateYear + "-" + CreationDateMonth + "-" + CreationDateDay; } }

        public string UnderlyingDescription { get { return get("UnderlyingDescription"); } }
        public string DealDescription { get { return get("DealDescription"); } }
        public string DocumentTypeCode { get { return get("DocumentTypeCode"); } }
        public string PartyALegalEntityBIC { get { return get("PartyALegalEntityBIC"); } }
        public string PartyBLegalEntityBIC { get { return get("PartyBLegalEntityBIC"); } }
        public string TradeDirectionDiagram { get { return get("TradeDirectionDiagram"); } }
        public string ErrorMessage { get { return get("ErrorMessage"); } set { set("ErrorMessage", value); } }

        /// <summary>
        /// "true" or "false", as the client writes it.
        /// </summary>
        public string AcceptedByPartyA { get { return get("AcceptedByPartyA"); } set { set("AcceptedByPartyA", value); } }
        public string AcceptedByPartyB { get { return get("AcceptedByPartyB"); } set { set("AcceptedByPartyB", value); } }
    }
}
