/*
 * Defines the option-specific extension of the IN branch: a definition with two parents, __EQ_OP
 * and __EQ_IN, that registers itself on both. It then builds its properties, a Delta-Cross tab and
 * a subscription to the Underlyer shared info. The mapped properties find their Swbml nodes
 * through properties of other RuleSet definitions, so all of those must already be constructed.
 * Five properties pass null as their adapter. Every property here passes
 * IsValuePropagatedToTradeSetLegs.False.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Norrizo.MwAccess.TradeVariability
{
    // EQ%OP%IN  :   %OP%IN
    public class __EQ_OP_IN : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_OP __EQ_OP;
        public __EQ_IN __EQ_IN;

        public TabPageControlManager 	_tab__DeltaCross;
		public Property_CheckBox 	FuturesPriceValuation;
		public Property_WithoutControl_Boolean 	HasExchangeTradedContractNearest;
		public Property_WithoutControl_Boolean 	HasMultipleExchangeIndexAnnexFallback;
		public Property_WithoutControl_Boolean 	HasComponentSecurityIndexAnnexFallback;
		public Property_WithoutControl_String 	StrikeCurrency;
		public Property_TextEdit_Integer 	Multiplier;
		public Property_CheckBox 	DeltaCross;
		public Property_WithoutControl_String 	SettlementTypeEcho;
		public SharedInfoExtensionSubscribing 	__subscribing__ListedExpiryDateSelector;
		public SharedInfoExtensionSubscribing 	__subscribing__Underlyer;

        public __EQ_OP_IN_ExchangeTradedContractNearest _ExchangeTradedContractNearest;
		public __EQ_OP_IN_MultipleExchangeIndexAnnexFallback _MultipleExchangeIndexAnnexFallback;
		public __EQ_OP_IN_ComponentSecurityIndexAnnexFallback _ComponentSecurityIndexAnnexFallback;
		public __EQ_OP_IN_DeltaCross _DeltaCross;
		public __EQ_OP_IN_AEJ 		_AEJ;
		public __EQ_OP_IN_AM 		_AM;
		public __EQ_OP_IN_EU 		_EU;
		public __EQ_OP_IN_JP 		_JP;
		public __EQ_OP_IN_EMEA 		_EMEA;

        /// <summary>
        /// Each identification pairs a parent with the other parent's code, so this node is the IN
        /// child of __EQ_OP and the OP child of __EQ_IN.
        /// </summary>
        public __EQ_OP_IN(RuleSet ruleSet) : 
            base(ruleSet, "EQ_OP_IN", 
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP, "IN"), 
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN, "OP"))
        {
            __EQ_OP = ruleSet.__EQ_OP ; 
            __EQ_OP._IN = this ;
            __EQ_IN = ruleSet.__EQ_IN ; 
            __EQ_IN._OP = this ;
            // The tab must exist before DeltaCross below, whose layout places it top-left on this
            // tab.
            _tab__DeltaCross = new TabPageControlManager(this, "EQ_OP_IN_DeltaCross", "Delta-Cross", 6);
            // Inserted as the first child of the node held by __EQ_OP.EquityValuation, and laid
            // out relative to two controls from other definitions.
            FuturesPriceValuation = new Property_CheckBox(this, "FuturesPriceValuation", "Futures Price Valuation", 
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_OP.EquityValuation, "futuresPriceValuation", new XmlValueExtractor_NodeValue())
                ),
                new PropertyControlLayout_RelativeToSeveralUps(ruleSet.__EQ_OP.HasListedExpiryDateEntry, ruleSet.__EQ_OP_ExerciceType.ExpiryDate_GuiOnly)
            , IsValuePropagatedToTradeSetLegs.False);
            // These three Boolean values, like StrikeCurrency and SettlementTypeEcho, have a null
            // adapter, so no XML placement of their own.
            HasExchangeTradedContractNearest = new Property_WithoutControl_Boolean(this, "HasExchangeTradedContractNearest", null, IsValuePropagatedToTradeSetLegs.False);
            HasMultipleExchangeIndexAnnexFallback = new Property_WithoutControl_Boolean(this, "HasMultipleExchangeIndexAnnexFallback", null, IsValuePropagatedToTradeSetLegs.False);
            HasComponentSecurityIndexAnnexFallback = new Property_WithoutControl_Boolean(this, "HasComponentSecurityIndexAnnexFallback", null, IsValuePropagatedToTradeSetLegs.False);
            StrikeCurrency = new Property_WithoutControl_String(this, "StrikeCurrency", null, IsValuePropagatedToTradeSetLegs.False);
            // Uses the after-siblings rule inside the equityOptionTransactionSupplement node. The
            // control is laid out relative to __EQ_OP.NumberOfOptions.
            Multiplier = new Property_TextEdit_Integer(this, "Multiplier", "Multiplier", 
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSiblings(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "multiplier", null, new XmlValueExtractor_NodeValue())
                ),
                new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_OP.NumberOfOptions), IsValuePropagatedToTradeSetLegs.False);
            // Maps to swbDeltaCross, placed after MessageText under swbExtendedTradeDetails.
            // Unlike the other mapped properties, it uses the there/not-there extractor rather
            // than the node-value extractor.
            DeltaCross = new Property_CheckBox(this, "DeltaCross", "Delta-Cross", 
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._ProductTypeSelecting.swbExtendedTradeDetails, "swbDeltaCross", RuleSet._ProductTypeSelecting.MessageText, new XmlValueExtractor_ThereNotThere())
                ),
                new PropertyControlLayout_TopLeft(_tab__DeltaCross)
            , IsValuePropagatedToTradeSetLegs.False);
            SettlementTypeEcho = new Property_WithoutControl_String(this, "SettlementTypeEcho", null, IsValuePropagatedToTradeSetLegs.False);
            // Subscribes this extension, by its Code, to the Underlyer shared info. The complement
            // receives the single string index, the option supplement node and the OP OptionType
            // property.
            __subscribing__Underlyer = new SharedInfoExtensionSubscribing(this, RuleSet._Underlyer, Code,
                new SharedInfoExtensionSubscribingComplement(new string[]{"index"}, null, null,
                    RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, RuleSet.__.__EQ._OP.OptionType
                , null)
            );
        }
    } // end of "public class __EQ_OP_IN : MultiInheritingModeDocumentTypeExtension": EQ%OP%IN  :   %OP%IN
}
