/*
 * Defines the extension joined from three parents, __EQ_DS_SH, __EQ_SH_EU and __EQ_EU_DS, each
 * under the code of the part it lacks, and registers itself in each parent. Its property
 * RelatedExchangeId is a fixed list of exchange codes that is propagated to trade set legs and
 * mapped into Swbml documents alongside the underlyer data.
 */
namespace Norrizo.MwAccess.TradeVariability
{

    public class __EQ_DS_SH_EU : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_DS_SH __EQ_DS_SH;
        public __EQ_SH_EU __EQ_SH_EU;
        public __EQ_EU_DS __EQ_EU_DS;
        public Property_ComboBox_WithoutDisplayedItems_Constant RelatedExchangeId;
        public __EQ_DS_SH_EU_2006 _2006;

        /// <summary>
        /// All three parents must already exist on the rule set. __EQ_DS_SH is also read for its
        /// underlyer subscription when the XML adapter is built, so it has to be complete by then.
        /// </summary>
        public __EQ_DS_SH_EU(RuleSet ruleSet) : base
        (
            ruleSet,
            "EQ_DS_SH_EU",
            new MultiInheritedDocumentTypeExtensionIdentification[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_DS_SH, "EU"),
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_EU, "DS"),
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_EU_DS, "SH")
            }
        )
        {
            __EQ_DS_SH = ruleSet.__EQ_DS_SH;
            __EQ_DS_SH._EU = this;
            __EQ_SH_EU = ruleSet.__EQ_SH_EU;
            __EQ_SH_EU._DS = this;
            __EQ_EU_DS = ruleSet.__EQ_EU_DS;
            __EQ_EU_DS._SH = this;
            // In Swbml the value goes to a relatedExchangeId node carrying a unique
            // exchangeIdScheme attribute. The node is located through the underlyer type and
            // instrument ID properties reached via the underlyer subscription, and is read back as
            // its node value. The control is laid out relative to the fixed negotiated dividends
            // receiver.
            RelatedExchangeId = new Property_ComboBox_WithoutDisplayedItems_Constant
            (
                this,
                "RelatedExchangeId",
                "Related Exchange",
                new PropertyXmlAdapter
                (
                    new XmlAdaptingInfo[]
                    {
                        new XmlAdaptingInfo_AfterSibling
                        (
                            TypeOfXmlDocument.Swbml,
                            new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[]{__EQ_DS_SH.__subscribing__Underlyer}), ruleSet._Underlyer.underlyerType),
                            "relatedExchangeId",
                            new XmlAttributeDefinition_Unique("exchangeIdScheme", "http://www.fpml.org/spec/2002/exchange-id-REC-1-0"),
                            new PropertyIdentification(new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[]{__EQ_DS_SH.__subscribing__Underlyer}), ruleSet._Underlyer.InstrumentId),
                            new XmlValueExtractor_NodeValue()
                        )
                    }
                ),
                new PropertyControlLayout_RelativeToUp(__EQ_DS_SH.__EQ_DS.LEReceivingFixedNegociatedDividends),
                new string[]
                {
                    "AEX",
                    "BFX",
                    "CPH",
                    "EUX",
                    "IFX",
                    "LIF",
                    "MIL",
                    "MNP",
                    "MRV",
                    "OSL",
                    "OTB",
                    "STO",
                    "TDE",
                    "WSE"
                },
                null,
                IsValuePropagatedToTradeSetLegs.True
            );
        }
    }
}
