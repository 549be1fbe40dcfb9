/*
 * Combines the OP_SH, SH_AEJ and AEJ_OP extensions into one extension inheriting from all three,
 * and registers itself in each of them as _AEJ, _OP and _SH. It defines the Swbml-bound
 * percent-input node and the fxFeature flag, plus two flags with no XML adapter. It also
 * subscribes the percent input to the shared __EQ_OP_SH_EquityOptionPercentInput info.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AEJ : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_OP_SH __EQ_OP_SH;
        public __EQ_SH_AEJ __EQ_SH_AEJ;
        public __EQ_AEJ_OP __EQ_AEJ_OP;

        public Property_WithoutControl_WithoutValue swbEquityOptionPercentInput;
        public Property_WithoutControl_Boolean HasFxFeature;
        public Property_WithoutControl_Boolean IsCashSettlement;
        public Property_WithoutControl_Boolean DeltaCross;
        public __EQ_OP_SH_AEJ_FxFeature _FxFeature;
        public __EQ_OP_SH_AEJ_OptionSubType _OptionSubType;
        public __EQ_OP_SH_AEJ_DeltaCross _DeltaCross;
        public __EQ_OP_SH_AEJ_2005 _2005;
        public __EQ_OP_SH_AEJ_2008 _2008;

        #region Subscribings
        public SharedInfoExtensionSubscribing __subscribing__EQ_OP_SH_EquityOptionPercentInput;
        #endregion
        /// <summary>
        /// The three parent extensions must already be on the RuleSet; each is read both in the
        /// base call and for the back-links.
        /// </summary>
        public __EQ_OP_SH_AEJ(RuleSet ruleSet)
            : base(ruleSet,
                $"EQ_OP_SH_AEJ", new[]
                {
                    new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_OP_SH, $"AEJ"),
                    new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_AEJ, $"OP"),
                    new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_OP, $"SH")
                })
        {
            __EQ_OP_SH = ruleSet.__EQ_OP_SH;
            __EQ_OP_SH._AEJ = this;

            __EQ_SH_AEJ = ruleSet.__EQ_SH_AEJ;
            __EQ_SH_AEJ._OP = this;

            __EQ_AEJ_OP = ruleSet.__EQ_AEJ_OP;
            __EQ_AEJ_OP._SH = this;

            // Appended last under swbEquityOptionDetails of the _MasterAgreementSelectingEQ_OP
            // extension.
            swbEquityOptionPercentInput = new Property_WithoutControl_WithoutValue(this, $"swbEquityOptionPercentInput", new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.swbEquityOptionDetails, "swbEquityOptionPercentInput")));
            // Read through a XmlValueExtractor_ThereNotThere on the fxFeature node; it is the only
            // one of the three flags propagated to trade-set legs.
            HasFxFeature = new Property_WithoutControl_Boolean(this, "HasFxFeature", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "fxFeature", __EQ_OP_SH.__EQ_OP.equityExercise, new XmlValueExtractor_ThereNotThere())), IsValuePropagatedToTradeSetLegs.True);
            // IsCashSettlement and DeltaCross are created with a null adapter, so they have no
            // document node.
            IsCashSettlement = new Property_WithoutControl_Boolean(this, "IsCashSettlement", null, IsValuePropagatedToTradeSetLegs.False);
            DeltaCross = new Property_WithoutControl_Boolean(this, "DeltaCross", null, IsValuePropagatedToTradeSetLegs.False);

            // Subscribes under the "SH_AEJ" key, laying out the percent input relative to
            // LegalEntitySellingTheOptions of __EQ_OP.
            __subscribing__EQ_OP_SH_EquityOptionPercentInput = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_OP_SH_EquityOptionPercentInput, $"SH_AEJ", new SharedInfoExtensionSubscribingComplement(null, new PropertyControlLayout_RelativeToUp(__EQ_OP_SH.__EQ_OP.LegalEntitySellingTheOptions), null, swbEquityOptionPercentInput, null, null));
        }
    }
}
