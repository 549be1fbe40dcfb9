/*
 * Defines, once per rule set, the extension that joins the __EQ_AEJ and __EQ_VS document type
 * extensions, and declares the two boolean properties that only this pairing carries. The
 * constructor registers the type under both parents, each with the other's token, and writes
 * itself into their _VS and _AEJ slots so that either parent can reach it. Per-trade values live
 * in __EQ_AEJ_VS_, whose property instances are bound to the definitions built here.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:      _VS
    // MultiInheritedBy:   "__EQ_AEJ"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added: "__EQ_VS", "__EQ_IN_AEJ"
    // Child:              Exists: "__EQ_VS_IN_AEJ"
    //

    public class __EQ_AEJ_VS: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_AEJ                             __EQ_AEJ;        
        public __EQ_VS                              __EQ_VS;        

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_AEJ                       _SH;     // can be null
        public __EQ_VS_IN_AEJ                       _IN; // can be null

        public __EQ_AEJ_VS_FxFeature                _FxFeature;
        public __EQ_AEJ_VS_WithFxRateEntry          _WithFxRateEntry;

        public Property_WithoutControl_Boolean      FxFeature;
        public Property_CheckBox                    WithFxRateEntry;

        /// <summary>
        /// The base call reads dataStorage.__EQ_AEJ and dataStorage.__EQ_VS, so both must already
        /// be built in the rule set before this constructor runs.
        /// </summary>
        public __EQ_AEJ_VS( RuleSet dataStorage )
                            : base(dataStorage, "EQ_AEJ_VS", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AEJ, "VS"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS, "AEJ")})
        {
            __EQ_AEJ                        = dataStorage.__EQ_AEJ;
            __EQ_AEJ._VS                    = this;

            // __EQ_VS must be assigned before the properties are built, because the
            // WithFxRateEntry layout below is anchored to __EQ_VS.VarianceStrikePrice.
            __EQ_VS                         = dataStorage.__EQ_VS;
            __EQ_VS._AEJ                    = this;

            // FxFeature has no GUI control. In Swbml it is tied to the fxFeature element,
            // positioned relative to __EQ_VS.VegaNotionalAmount under __EQ_VS.variance and read
            // with XmlValueExtractor_ThereNotThere. Its value is not propagated to trade set legs.
            FxFeature                       = new Property_WithoutControl_Boolean( this, "FxFeature", new PropertyXmlAdapter(new XmlAdaptingInfo[] {new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_VS.variance, "fxFeature", RuleSet.__EQ_VS.VegaNotionalAmount, new XmlValueExtractor_ThereNotThere())}), IsValuePropagatedToTradeSetLegs.False);
            // Unlike FxFeature, this checkbox's value is propagated to trade set legs.
            WithFxRateEntry                 = new Property_CheckBox( this, "WithFxRateEntry", "With FX rate entry", new PropertyXmlAdapter(new XmlAdaptingInfo[] {new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_VS.swbVarianceSwapDetails, "swbSettlementCurrencyVegaNotionalAmount", RuleSet.__EQ_VS.NonStandardN, new XmlValueExtractor_ThereNotThere())}), new PropertyControlLayout_RelativeToUp(__EQ_VS.VarianceStrikePrice), IsValuePropagatedToTradeSetLegs.True);
        }
    }
}
