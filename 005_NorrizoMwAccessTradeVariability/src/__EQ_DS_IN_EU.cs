/*
 * Defines the three-way join of __EQ_DS_IN, __EQ_IN_EU and __EQ_EU_DS, with its per-document
 * instance. The rule-set constructor cross-links with those three extensions and declares
 * RelatedExchangeId, a constant combo box whose XML adapter finds its value through the underlyer
 * subscription owned by __EQ_DS_IN. The instance class links to the three matching instances. Its
 * static Build creates the whole chain of instances in dependency order and ends with this one.
 * Its Delete frees this instance first, then the rest of the chain, with joins deleted before
 * their parents.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;



namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// RuleSet.__EQ_DS_IN, __EQ_IN_EU and __EQ_EU_DS must be built first, because the constructor
    /// dereferences all three and stores itself in their _EU, _DS and _IN fields.
    /// </summary>
    public class __EQ_DS_IN_EU : MultiInheritingModeDocumentTypeExtension
    {

        //*******************************************************************************************
        //
        // $$Embedding$$
        //
        //*******************************************************************************************

        #region $$Embedding$$
        public __EQ_DS_IN __EQ_DS_IN;
        public __EQ_IN_EU __EQ_IN_EU;
        public Norrizo.MwAccess.TradeVariability.__EQ_EU_DS __EQ_EU_DS;
        public Property_ComboBox_WithoutDisplayedItems_Constant RelatedExchangeId;


        public __EQ_DS_IN_EU_2006 _2006;


        public __EQ_DS_IN_EU(RuleSet ruleSet)
            : base(ruleSet, "EQ_DS_IN_EU",
                   new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_DS_IN, "EU"),
                   new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_EU, "DS"),
                   new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_EU_DS, "IN"))
        {
            __EQ_DS_IN = ruleSet.__EQ_DS_IN;
            __EQ_DS_IN._EU = this;
            __EQ_IN_EU = ruleSet.__EQ_IN_EU;
            __EQ_IN_EU._DS = this;
            __EQ_EU_DS = ruleSet.__EQ_EU_DS;
            __EQ_EU_DS._IN = this;

            // Builds an after-sibling XML adapter for the Swbml document type. Both property
            // identifications resolve through __EQ_DS_IN.__subscribing__Underlyer, one naming
            // _Underlyer.underlyerType and the other _Underlyer.InstrumentId. The value is read
            // from the relatedExchangeId node, which carries a unique exchangeIdScheme attribute.
            // The control sits below LEReceivingFixedNegociatedDividends, offers the fixed list of
            // codes, and its value is propagated to trade-set legs.
            RelatedExchangeId = new Property_ComboBox_WithoutDisplayedItems_Constant(this, "RelatedExchangeId", "Related Exchange",
                new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                            new PropertyIdentification(
                                new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { this.RuleSet.__EQ_DS_IN.__subscribing__Underlyer }),
                                ruleSet._Underlyer.underlyerType),
                            "relatedExchangeId",
                            new XmlAttributeDefinition_Unique("exchangeIdScheme","http://www.fpml.org/spec/2002/exchange-id-REC-1-0"),
                            new PropertyIdentification(
                                new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { this.RuleSet.__EQ_DS_IN.__subscribing__Underlyer }),
                                ruleSet._Underlyer.InstrumentId),
                            new XmlValueExtractor_NodeValue()
                    )),
                new PropertyControlLayout_RelativeToUp(this.__EQ_DS_IN.__EQ_DS.LEReceivingFixedNegociatedDividends), 
                new string[] { "AEX","BFX","CPH","EUX","IFX","LIF","MIL","MNP","MRV","OSL","OTB","STO","TDE","WSE" },
                null,
                IsValuePropagatedToTradeSetLegs.True);
        }
        #endregion
    }



    /// <summary>
    /// Per-document instance of the three-way join, holding one reference to each parent instance
    /// and its own RelatedExchangeId property instance.
    /// </summary>
    public class __EQ_DS_IN_EU_ : TypedExtensionInstance
    {

        //*******************************************************************************************
        //
        // $$Embedding$$
        //
        //*******************************************************************************************

        #region $$Embedding$$
        public __EQ_DS_IN_ __EQ_DS_IN_;
        public __EQ_IN_EU_ __EQ_IN_EU_;
        public __EQ_EU_DS_ __EQ_EU_DS_;
        public __EQ_DS_IN_EU TypedExtension;

        public __EQ_DS_IN_EU__RelatedExchangeId RelatedExchangeId;


        public __EQ_DS_IN_EU_2006_ _2006_;


        /// <summary>
        /// All three parent instances must exist; each receives this object in its _EU_, _DS_ or
        /// _IN_ slot, and Delete clears those slots.
        /// </summary>
        public __EQ_DS_IN_EU_(__EQ_DS_IN_ __eq_op_sh, __EQ_IN_EU_ __eq_sh_eu, __EQ_EU_DS_ __eq_eu_op)
            : base( (TypedExtensionInstance)__eq_op_sh, __eq_op_sh.RuleSet.__EQ_DS_IN_EU)
        {
            __EQ_DS_IN_ = __eq_op_sh;
            __EQ_DS_IN_._EU_ = this;

            __EQ_IN_EU_ = __eq_sh_eu;
            __EQ_IN_EU_._DS_ = this;

            __EQ_EU_DS_ = __eq_eu_op;
            __EQ_EU_DS_._IN_ = this;

            TypedExtension = this.RuleSet.__EQ_DS_IN_EU;

            // Created after TypedExtension is set, because the property instance's constructor
            // reads its definition from TypedExtension.
            RelatedExchangeId = new __EQ_DS_IN_EU__RelatedExchangeId(this);
        }
        #endregion

        #region Multi Inheriting Mode - non generic extension
        /// <summary>
        /// Creates every instance the join needs on the given tail: ___, then __EQ_, then the three
        /// single branches under _EQ_, then the three pairwise joins, and this triple join last.
        /// Each constructor reads slots filled by the earlier ones, so the order cannot be
        /// rearranged.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            new ___(_mast_); 
            new __EQ_(_mast_.___);
            new __EQ_DS_(_mast_.___._EQ_);
            new __EQ_IN_(_mast_.___._EQ_);
            new __EQ_EU_(_mast_.___._EQ_);

            // The pairwise joins take their two parents from the _EQ_ slots filled by the branch
            // constructors just above.
            new __EQ_DS_IN_(_mast_.___._EQ_._DS_, _mast_.___._EQ_._IN_);
            new __EQ_IN_EU_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._EU_);
            new __EQ_EU_DS_(_mast_.___._EQ_._EU_, _mast_.___._EQ_._DS_);

            // The three arguments are the slots that the pairwise join constructors have just
            // filled.
            new __EQ_DS_IN_EU_(_mast_.___._EQ_._DS_._IN_, _mast_.___._EQ_._IN_._EU_, _mast_.___._EQ_._EU_._DS_);
        }

        public override void Delete()
        {
            // The tail is captured first because this path runs through __EQ_EU_DS_, which is set
            // to null below.
            _MasterAgreementSelectingTail_ mast_ = __EQ_EU_DS_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;

            #region Freeing myself
            RelatedExchangeId.Delete();
            RelatedExchangeId = null;
            TypedExtension = null;
            __EQ_EU_DS_._IN_ = null;
            __EQ_EU_DS_ = null;
            __EQ_IN_EU_._DS_ = null;
            __EQ_IN_EU_ = null;
            __EQ_DS_IN_._EU_ = null;
            __EQ_DS_IN_ = null;

            base.Delete();
            #endregion

            #region Now free the main objects
            // After this instance is gone, the pairwise joins are deleted, then the branches, then
            // __EQ_ and ___, so each object is deleted before the parent it references.
            mast_.___._EQ_._EU_._DS_.Delete();
            mast_.___._EQ_._IN_._EU_.Delete();
            mast_.___._EQ_._DS_._IN_.Delete();
            mast_.___._EQ_._EU_.Delete();
            mast_.___._EQ_._IN_.Delete();
            mast_.___._EQ_._DS_.Delete();
            mast_.___._EQ_.Delete();
            mast_.___.Delete();
            #endregion
        }
        #endregion
    }

}
