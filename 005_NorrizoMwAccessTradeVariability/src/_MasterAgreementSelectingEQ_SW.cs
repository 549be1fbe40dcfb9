/*
 * Defines the "SW" rule-set extension beneath the master-agreement "EQ" extension, together with
 * the SWBML elements it owns. The constructor links itself into the parent's _SW slot, then
 * creates six properties that have neither control nor value. Each property carries an XML adapter
 * that says where its element sits, mostly relative to a sibling, so every anchor must be built
 * before the property that names it. The _SH and _IN fields are filled in by those child
 * extensions' own constructors.
 */
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class _MasterAgreementSelectingEQ_SW : MonoInheritingModeMasterAgreementSelectingExtension
    {
        public _MasterAgreementSelectingEQ _MasterAgreementSelectingEQ;

        public Property_WithoutControl_WithoutValue trade_brokerPartyReference;

        public Property_WithoutControl_WithoutValue trade_calculationAgent;

        public Property_WithoutControl_WithoutValue trade_calculationAgent_calculationAgentPartyReference_href_partyA;

        public Property_WithoutControl_WithoutValue trade_calculationAgent_calculationAgentPartyReference_href_partyB;

        public Property_WithoutControl_WithoutValue equitySwapTransactionSupplement;

        public Property_WithoutControl_WithoutValue swbEquitySwapDetails;

        public _MasterAgreementSelectingEQ_SW_SH _SH;

        public _MasterAgreementSelectingEQ_SW_IN _IN;

        public _MasterAgreementSelectingEQ_SW(RuleSet dataStorage)
            :
        base(dataStorage, "MasterAgreementSelectingEQ_SW", dataStorage._MasterAgreementSelectingEQ, "SW")
        {
            _MasterAgreementSelectingEQ = RuleSet._MasterAgreementSelectingEQ;
            // This back-link is read by _MasterAgreementSelectingEQ_SW_, which passes
            // TypedExtension._SW to its base, so it has to be set before any SW instance is built.
            _MasterAgreementSelectingEQ._SW = this;


            // Found by an absolute XPath in the SWBML document; the calculationAgent element is
            // placed after it.
            trade_brokerPartyReference = new Property_WithoutControl_WithoutValue(this, "trade_brokerPartyReference",
                new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml, "SWBML/swbStructuredTradeDetails/FpML/trade/brokerPartyReference"))
            );

            // Created under the product-type trade element right after brokerPartyReference, which
            // is why that property is built first.
            trade_calculationAgent = new Property_WithoutControl_WithoutValue(this, "trade_calculationAgent",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.trade, "calculationAgent", trade_brokerPartyReference))
            );

            // Inserted as the first child of calculationAgent, with a unique href attribute of
            // partyA.
            trade_calculationAgent_calculationAgentPartyReference_href_partyA = new Property_WithoutControl_WithoutValue(this,
                "trade_calculationAgent_calculationAgentPartyReference_href_partyA",
                new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, trade_calculationAgent, "calculationAgentPartyReference", new XmlAttributeDefinition_Unique("href", "partyA"), null))
            );

            // Placed after the partyA reference, so inside calculationAgent the partyA entry comes
            // before the partyB entry.
            trade_calculationAgent_calculationAgentPartyReference_href_partyB = new Property_WithoutControl_WithoutValue(this,
                "trade_calculationAgent_calculationAgentPartyReference_href_partyB",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, trade_calculationAgent, "calculationAgentPartyReference", new XmlAttributeDefinition_Unique("href", "partyB"), trade_calculationAgent_calculationAgentPartyReference_href_partyA, null))
            );

            // Goes after tradeHeader under the same trade element.
            equitySwapTransactionSupplement = new Property_WithoutControl_WithoutValue(this, "equitySwapTransactionSupplement",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.trade, "equitySwapTransactionSupplement", RuleSet._ProductTypeSelecting.tradeHeader))
            );

            // Lives under swbExtendedTradeDetails rather than trade, and follows the MessageText
            // property.
            swbEquitySwapDetails = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbEquitySwapDetails", RuleSet._ProductTypeSelecting.MessageText))
            );
        }
    }
}
