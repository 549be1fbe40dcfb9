using System;
using System.Globalization;
using System.Xml;

namespace Norrizo.MwAccess.Server
{
    /// <summary>
    /// Reads the summary columns of a trade (product, size, price, each party's bank, trader and
    /// fee) from its Recipients and SWBML documents, as the client lays them out: the Recipient
    /// ids 'one' and 'two' match the swbRecipient ids, whose partyReference is partyA or partyB.
    /// Elements are matched by local name, so the FpML namespace version doesn't matter.
    /// </summary>
    public class TradeReader
    {
        private readonly XmlDocument recipients = new XmlDocument();
        private readonly XmlDocument swbml = new XmlDocument();

        public TradeReader(string recipientsXml, string swbmlXml)
        {
            recipients.LoadXml(recipientsXml);
            swbml.LoadXml(swbmlXml);
        }

        private static string party(bool partyA) { return partyA ? "partyA" : "partyB"; }

        private string text(XmlNode root, string xpath)
        {
            XmlNode node = root.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText.Trim();
        }

        private static string el(string localName) { return "*[local-name()='" + localName + "']"; }

        public string GetDerivativeType()
        {
            return text(swbml, "//" + el("swbStructuredTradeDetails") + "/" + el("swbProductType"));
        }

        /// <summary>
        /// The number of options or units, else the vega notional or variance amount; 0 when the
        /// trade holds none of them.
        /// </summary>
        public decimal GetSize()
        {
            foreach (string name in new[] { "numberOfOptions", "numberOfUnits", "vegaNotionalAmount", "varianceAmount" })
            {
                decimal size;
                if (decimal.TryParse(text(swbml, "//" + el(name)), NumberStyles.Number, CultureInfo.InvariantCulture, out size)) return size;
            }
            return 0;
        }

        /// <summary>
        /// The price per option, else the swap's initial price or volatility/variance strike; ""
        /// when none is given.
        /// </summary>
        public string GetPrice()
        {
            foreach (string xpath in new[] { "//" + el("pricePerOption") + "/" + el("amount"), "//" + el("initialPrice") + "//" + el("amount"), "//" + el("volatilityStrikePrice"), "//" + el("varianceStrikePrice") })
            {
                string price = text(swbml, xpath);
                if (!string.IsNullOrEmpty(price)) return price;
            }
            return "";
        }

        public bool HasEdge()
        {
            return !string.IsNullOrEmpty(text(swbml, "//" + el("swbHedgeLevel")));
        }

        public string GetPartyBank(bool partyA)
        {
            string recipientId = text(swbml, "//" + el("swbHeader") + "/" + el("swbRecipient") + "[" + el("partyReference") + "/@href='" + party(partyA) + "']/@id") ?? (partyA ? "one" : "two");
            return text(recipients, "//" + el("Recipient") + "[@id='" + recipientId + "']/" + el("ParticipantId"));
        }

        public string GetTrader(bool partyA)
        {
            return text(swbml, "//" + el("tradeHeader") + "/" + el("partyTradeInformation") + "[" + el("partyReference") + "/@href='" + party(partyA) + "']/" + el("trader"));
        }

        private string feeNode(bool partyA, string name)
        {
            return text(swbml, "//" + el("otherPartyPayment") + "[" + el("payerPartyReference") + "/@href='" + party(partyA) + "']/" + el("paymentAmount") + "/" + el(name));
        }

        /// <summary>
        /// The fee amount the party pays to the broker, or DBNull when it has none, as the Fee
        /// columns take it.
        /// </summary>
        public object GetFee(bool partyA)
        {
            decimal fee;
            if (decimal.TryParse(feeNode(partyA, "amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out fee)) return fee;
            return DBNull.Value;
        }

        public string GetFeeCurrency(bool partyA)
        {
            return feeNode(partyA, "currency") ?? "";
        }
    }
}
