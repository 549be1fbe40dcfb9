/*
 * Wraps a Deal XML element and its TradeLeg children in typed accessors, so callers read and write
 * deal fields as strings, decimals, dates and flags while the XML node remains the only store of
 * the data. UtsDeal either builds a fresh document with an empty Deal/TradeLegs skeleton or wraps
 * an existing Deal node. In both cases it keeps one UtsDealTradeLeg wrapper per TradeLeg element
 * in LegList. Most accessors go straight to the node through XmlToolkit, so a change made through
 * a wrapper shows at once in the node's OuterXml. New legs go through AddLeg so that the element,
 * the list entry and the Rank are created together, and Clone gives an independent copy by
 * reparsing that XML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess
{
    public class UtsDeal
    {
        /// <summary>
        /// Document that owns the Deal node; AddLeg needs it because new TradeLeg elements must be
        /// created by the same document they are appended into.
        /// </summary>
        private XmlDocument xmlDocument;
        private readonly XmlNode xmlNode_Deal;
        private readonly bool tradeDefVersion;
        /// <summary>
        /// The TradeLegs element under Deal, parent of every leg element created by AddLeg.
        /// </summary>
        private XmlNode xmlNode_DealTradeLegs;
        /// <summary>
        /// One wrapper per TradeLeg element, in document order. Only AddLeg and the constructors
        /// keep it in step with the XML; removing an entry here does not remove its element.
        /// </summary>
        public List<UtsDealTradeLeg> LegList;

        public string ReutersCode
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "ReutersCode"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_Deal, "ReutersCode", value); }
        }
        public string DerivativeTypeCode
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "DerivativeTypeCode"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_Deal, "DerivativeTypeCode", value); }
        }
        /// <summary>
        /// Assigning null writes nothing, so an existing ReferencePrice element keeps its old
        /// value; an empty or missing element reads back as null. Values are written and parsed
        /// with the invariant culture, so 101.25 is stored as "101.25" whatever the machine's
        /// locale.
        /// </summary>
        public decimal? ReferencePrice
        {
            get
            {
                string str = XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "ReferencePrice");
                return string.IsNullOrEmpty(str) ? new decimal?() : decimal.Parse(str, CultureInfo.InvariantCulture);
            }
            set { if (value != null) XmlToolkit.WriteXmlElement(xmlNode_Deal, "ReferencePrice", ((decimal)value).ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Same null handling as ReferencePrice: setting null leaves the stored Basis untouched.
        /// </summary>
        public decimal? Basis
        {
            get
            {
                string str = XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Basis");
                return string.IsNullOrEmpty(str) ? new decimal?() : decimal.Parse(str, CultureInfo.InvariantCulture);
            }
            set { if (value != null) XmlToolkit.WriteXmlElement(xmlNode_Deal, "Basis", ((decimal)value).ToString(CultureInfo.InvariantCulture)); }
        }
        public decimal? TradePrice
        {
            get
            {
                string str = XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "TradePrice");
                return string.IsNullOrEmpty(str) ? new decimal?() : decimal.Parse(str, CultureInfo.InvariantCulture);
            }
            // Unlike ReferencePrice and Basis, null is written as an empty string, which the
            // getter reads back as null, so TradePrice can be cleared.
            set { XmlToolkit.WriteXmlElement(xmlNode_Deal, "TradePrice", value == null ? "" : ((decimal)value).ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Reads Deal/TradeHedgeFuture/ExpiryDate; a missing TradeHedgeFuture, a missing ExpiryDate
        /// or empty text each give null. There is no setter.
        /// </summary>
        public DateTime? TradeHedgeFuture
        {
            get
            {
                XmlNode nodeHedgeFuture = xmlNode_Deal.SelectSingleNode("TradeHedgeFuture");
                if (nodeHedgeFuture == null)
                    return null;
                XmlNode nodeExpiryDate = nodeHedgeFuture.SelectSingleNode("ExpiryDate");
                if (nodeExpiryDate == null)
                    return null;
                string val = nodeExpiryDate.InnerXml;
                // DateTime.Parse is called without a culture here, so the text is read with the
                // current culture's date rules, unlike the invariant parsing of the decimal fields
                // above.
                return string.IsNullOrEmpty(val) ? new DateTime?() : DateTime.Parse(val);
            }
        }
        public bool HasSyntheticHedge
        {
            // Comparing the nullable result with true turns a missing or empty flag into false.
            get { return XmlToolkit.ReadXmlElement_bool(xmlNode_Deal, "HasSyntheticHedge") == true; }
        }
        public decimal? SyntheticHedgeLegPrice
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "SyntheticHedgeLegPrice"); }
        }
        public decimal? Fx
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "Fx"); }
        }
        public decimal? DeltaPercent
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "DeltaPercent"); }
        }
        public string ResetPeriodicity
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "ResetPeriodicity"); }
        }
        public decimal? TradeSize
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "TradeSize"); }
        }
        public decimal? UsdNotional
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "UsdNotional"); }
        }
        public decimal? UsdVegaNotional
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "UsdVegaNotional"); }
        }
        public decimal? VegaNotional
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "VegaNotional"); }
        }
        public bool OffShoreCross
        {
            get { return XmlToolkit.ReadXmlElement_bool(xmlNode_Deal, "OffShoreCross") == true; }
        }
        public bool DeferredPremium
        {
            get { return XmlToolkit.ReadXmlElement_bool(xmlNode_Deal, "DeferredPremium") == true; }
        }
        public int? SettlementDelay
        {
            get { return XmlToolkit.ReadXmlElement_int_(xmlNode_Deal, "SettlementDelay"); }
        }
        public int? PremiumPaymentDelay
        {
            get { return XmlToolkit.ReadXmlElement_int_(xmlNode_Deal, "PremiumPaymentDelay"); }
        }

        /// <summary>
        /// Buyer and Seller fields are read from elements nested one level down, for example
        /// Deal/Buyer/BankCode, and have no setters.
        /// </summary>
        public string BuyerBankCode
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Buyer", "BankCode"); }
        }
        public string BuyerBankName
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Buyer", "BankName"); }
        }
        public string BuyerTrader
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Buyer", "Trader"); }
        }
        public string BuyerBic
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Buyer", "Bic"); }
        }
        public string BuyerRecipientNames
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Buyer", "RecipientNames"); }
        }
        public decimal? BuyerFee
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "Buyer", "Fee"); }
        }
        public string BuyerFeeCurrency
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Buyer", "FeeCurrency"); }
        }

        public string SellerBankCode
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Seller", "BankCode"); }
        }
        public string SellerBankName
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Seller", "BankName"); }
        }
        public string SellerTrader
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Seller", "Trader"); }
        }
        public string SellerBic
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Seller", "Bic"); }
        }
        public string SellerRecipientNames
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Seller", "RecipientNames"); }
        }
        public decimal? SellerFee
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_Deal, "Seller", "Fee"); }
        }
        public string SellerFeeCurrency
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_Deal, "Seller", "FeeCurrency"); }
        }

        /// <summary>
        /// Builds a new document whose root is Deal with one empty TradeLegs child; tradeDefVersion
        /// stays false.
        /// </summary>
        public UtsDeal()
        {
            xmlDocument = new XmlDocument();
            xmlNode_Deal = xmlDocument.CreateElement("Deal");
            xmlDocument.AppendChild(xmlNode_Deal);
            xmlNode_DealTradeLegs = xmlDocument.CreateElement("TradeLegs");
            xmlNode_Deal.AppendChild(xmlNode_DealTradeLegs);
            LegList = new List<UtsDealTradeLeg>();
        }
        /// <summary>
        /// Creates a TradeLeg element under TradeLegs, registers its wrapper and numbers it from
        /// the list length, so ranks are 1-based in call order: the first leg gets Rank 1, the
        /// third Rank 3.
        /// </summary>
        public UtsDealTradeLeg AddLeg()
        {
            UtsDealTradeLeg leg = new UtsDealTradeLeg(xmlDocument, xmlNode_DealTradeLegs);
            LegList.Add(leg);
            leg.Rank = LegList.Count;
            return leg;
        }
        /// <summary>
        /// Wraps an existing node; the node must have a TradeLegs child, or line 729 throws. The
        /// node's owner document is stored for AddLeg.
        /// </summary>
        public UtsDeal(XmlNode xmlNode_Deal, bool tradeDefVersion)
        {
            // Takes the document from the node, so AddLeg on a wrapped deal appends into the
            // node's own document.
            this.xmlNode_Deal = xmlNode_Deal;
            xmlDocument = xmlNode_Deal.OwnerDocument;
            this.tradeDefVersion = tradeDefVersion;

            xmlNode_DealTradeLegs = this.xmlNode_Deal.SelectSingleNode("TradeLegs");
            LegList = new List<UtsDealTradeLeg>();
            // Every child node of TradeLegs becomes a leg wrapper, in document order.
            foreach (XmlNode xmlNode_DealTradeLeg in xmlNode_DealTradeLegs.ChildNodes)
            {
                // The wrapper is added before the rewrite below, but it reads the same node, so it
                // sees the prefixed type code.
                LegList.Add(new UtsDealTradeLeg(xmlNode_DealTradeLeg));
                // With tradeDefVersion set, each leg whose DerivativeClassCode is exactly "A" or
                // "E" gets that code prefixed to its DerivativeTypeCode in the XML itself; class
                // "E" with type "C" becomes "EC". Other class codes leave the type unchanged. Each
                // leg must then carry both elements, since SelectSingleNode returns null for a
                // missing one and the InnerText access would throw.
                if (tradeDefVersion)
                {
                    string DerivativeClassCode = xmlNode_DealTradeLeg.SelectSingleNode("DerivativeClassCode").InnerText;
                    if (DerivativeClassCode == "A" || DerivativeClassCode == "E")
                        xmlNode_DealTradeLeg.SelectSingleNode("DerivativeTypeCode").InnerText = DerivativeClassCode + xmlNode_DealTradeLeg.SelectSingleNode("DerivativeTypeCode").InnerText;
                }
            }
        }
        /// <summary>
        /// The copy is built with the flag cleared, since the copied legs already carry the
        /// class-code prefix.
        /// </summary>
        public UtsDeal Clone()
        {
            // A separate document, so the copy shares no nodes with this deal and edits to either
            // one leave the other unchanged.
            XmlDocument xmlDocument = new XmlDocument();
            // Reparses the XML of the Deal itself.
            xmlDocument.LoadXml(xmlNode_Deal.OuterXml);
            return new UtsDeal(xmlDocument.DocumentElement, false);
        }
    }   //UtsDeal

    /// <summary>
    /// Typed view over one TradeLeg element; like UtsDeal it holds no values of its own and reads
    /// or writes the element on every access.
    /// </summary>
    public class UtsDealTradeLeg
    {
        private XmlNode xmlNode_DealTradeLeg;

        /// <summary>
        /// Set by UtsDeal.AddLeg from the leg's position in LegList.
        /// </summary>
        public int Rank
        {
            get { return XmlToolkit.ReadXmlElement_int(xmlNode_DealTradeLeg, "Rank"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "Rank", value); }
        }
        public string DerivativeTypeCode
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_DealTradeLeg, "DerivativeTypeCode"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "DerivativeTypeCode", value); }
        }
        public DateTime ExpiryDate
        {
            get { return XmlToolkit.ReadXmlElement_DateTime(xmlNode_DealTradeLeg, "ExpiryDate"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "ExpiryDate", value); }
        }
        public DateTime PremiumPaymentDate
        {
            get { return XmlToolkit.ReadXmlElement_DateTime(xmlNode_DealTradeLeg, "PremiumPaymentDate"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "PremiumPaymentDate", value); }
        }
        public decimal? Strike
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_DealTradeLeg, "Strike"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "Strike", value); }
        }
        public decimal? StrikePercent
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_DealTradeLeg, "StrikePercent"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "StrikePercent", value); }
        }
        public decimal Multiplier
        {
            get { return XmlToolkit.ReadXmlElement_decimal(xmlNode_DealTradeLeg, "Multiplier"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "Multiplier", value); }
        }
        /// <summary>
        /// Price and CapMultiplier have no setters; they can only be read from legs that already
        /// carry them.
        /// </summary>
        public decimal? Price
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_DealTradeLeg, "Price"); }
        }
        public decimal? CapMultiplier
        {
            get { return XmlToolkit.ReadXmlElement_decimal_(xmlNode_DealTradeLeg, "CapMultiplier"); }
        }
        public string UTI
        {
            get { return XmlToolkit.ReadXmlElement_string(xmlNode_DealTradeLeg, "UTI"); }
            set { XmlToolkit.WriteXmlElement(xmlNode_DealTradeLeg, "UTI", value); }
        }

        /// <summary>
        /// Creates a new TradeLeg element in the given document and appends it as the last child of
        /// the TradeLegs node passed in; the document must be the one that owns that node.
        /// </summary>
        public UtsDealTradeLeg(XmlDocument xmlDocument, XmlNode xmlNode_DealTradeLegs)
        {
            xmlNode_DealTradeLeg = xmlDocument.CreateElement("TradeLeg");
            xmlNode_DealTradeLegs.AppendChild(xmlNode_DealTradeLeg);
        }
        /// <summary>
        /// Wraps an existing TradeLeg element without changing it.
        /// </summary>
        public UtsDealTradeLeg(XmlNode xmlNode_DealTradeLeg)
        {
            this.xmlNode_DealTradeLeg = xmlNode_DealTradeLeg;
        }
    }   //UtsDealTradeLeg
}
