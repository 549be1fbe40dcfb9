/*
 * Defines an optional BulletEquity supplement for the equity swap rule set, with two modes, No and
 * Yes, plus the per-trade instances of each. The rule-set classes register themselves on the rule
 * set and declare SWBML properties placed relative to existing returnLeg nodes. The No mode adds a
 * notional reset checkbox and interim valuation and payment date nodes. The Yes mode adds a
 * notionalReset node whose arguments give the text "false". The trade-level classes (trailing
 * underscore) link to their rule-set definition and their parent. Each mode's Build creates the
 * shared BulletEquity instance before the mode instance, and each mode's Delete removes itself
 * before deleting that shared instance.
 */
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Rule-set definition of the supplement, hung under the swap's BulletEquity property and
    /// registered in __EQ_SW._BulletEquity.
    /// </summary>
    public class __EQ_SW_BulletEquity : BaseSupplementExtensionOptional
    {
        public __EQ_SW __EQ_SW;

        #region Supplemental Items

        /// <summary>
        /// These are filled in by the No and Yes mode constructors when they run.
        /// </summary>
        public __EQ_SW_BulletEquityNo _No;
        public __EQ_SW_BulletEquityYes _Yes;

        #endregion

        public __EQ_SW_BulletEquity(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_BulletEquity", ruleSet.__EQ_SW, "BulletEquity", ruleSet.__EQ_SW.BulletEquity)
        {
            __EQ_SW = ruleSet.__EQ_SW;
            __EQ_SW._BulletEquity = this;
        }
    }

    /// <summary>
    /// Per-trade instance shared by both modes; a mode instance's Delete is what deletes it.
    /// </summary>
    public class __EQ_SW_BulletEquity_ : TypedExtensionInstance
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW_BulletEquity TypedExtension;

        #region Supplemental Items

        public __EQ_SW_BulletEquityNo_ _No_;
        public __EQ_SW_BulletEquityYes_ _Yes_;

        #endregion

        public __EQ_SW_BulletEquity_(__EQ_SW_ __eq_sw_)
            : base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_BulletEquity)
        {
            __EQ_SW_ = __eq_sw_;
            __EQ_SW_._BulletEquity_ = this;
            TypedExtension = RuleSet.__EQ_SW_BulletEquity;
        }

        public override void Delete()
        {
            TypedExtension = null;
            __EQ_SW_._BulletEquity_ = null;
            __EQ_SW_ = null;
            base.Delete();
        }
    }

    public class __EQ_SW_BulletEquityNo : MonoInheritingModeSupplementExtensionOptional
    {
        public __EQ_SW_BulletEquity __EQ_SW_BulletEquity;

        #region Properties

        public Property_CheckBox returnLeg_rateOfReturn_NotionalReset;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_determinationMethod;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationTimeType;
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_paymentDates_paymentDatesInterim;

        #endregion

        public __EQ_SW_BulletEquityNo(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_BulletEquityNo", ruleSet.__EQ_SW_BulletEquity, "No")
        {
            __EQ_SW_BulletEquity = ruleSet.__EQ_SW_BulletEquity;
            __EQ_SW_BulletEquity._No = this;
            // temp is only a short name for the swap rule set, whose returnLeg nodes serve as
            // anchors below.
            __EQ_SW temp = __EQ_SW_BulletEquity.__EQ_SW;

            // The checkbox is written as notionalReset directly after initialPrice under
            // rateOfReturn, and its value is not propagated to trade set legs.
            returnLeg_rateOfReturn_NotionalReset = new Property_CheckBox(this,
                "returnLeg_rateOfReturn_NotionalReset",
                "Equity Notional Reset",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        temp.returnLeg_rateOfReturn,
                        "notionalReset",
                        temp.returnLeg_rateOfReturn_initialPrice,
                        new XmlValueExtractor_NodeValue())),
                new PropertyControlLayout_RelativeToSeveralUps(),
                IsValuePropagatedToTradeSetLegs.False);

            // Each property below uses an earlier one as its parent or sibling anchor, so the
            // order of creation matters; moving one up would pass a field that is still null. The
            // resulting order is initialPrice, notionalReset, then valuationPriceInterim holding
            // determinationMethod and valuationRules, with valuationRules holding valuationDates
            // then valuationTimeType.
            returnLeg_rateOfReturn_valuationPriceInterim = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_valuationPriceInterim",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        temp.returnLeg_rateOfReturn,
                        "valuationPriceInterim",
                        returnLeg_rateOfReturn_NotionalReset
                    )));

            // determinationMethod is inserted as the first child, with the fixed text
            // "PriceAtValuationTime" and no attributes.
            returnLeg_rateOfReturn_valuationPriceInterim_determinationMethod = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_valuationPriceInterim_determinationMethod",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_valuationPriceInterim,
                        "determinationMethod",
                        "PriceAtValuationTime",
                        new XmlAttributeDefinition_None(),
                        null)));

            returnLeg_rateOfReturn_valuationPriceInterim_valuationRules = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_valuationPriceInterim,
                        "valuationRules",
                        returnLeg_rateOfReturn_valuationPriceInterim_determinationMethod
                    )));

            // valuationDates is the first child of valuationRules and carries the attribute
            // id="interimValuationDate".
            returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_valuationPriceInterim_valuationRules,
                        "valuationDates",
                        new XmlAttributeDefinition_Unique("id", "interimValuationDate"),
                        null)));

            // valuationTimeType follows valuationDates, with the fixed text
            // "AsSpecifiedInMasterConfirmation".
            returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationTimeType = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationTimeType",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        returnLeg_rateOfReturn_valuationPriceInterim_valuationRules,
                        "valuationTimeType",
                        "AsSpecifiedInMasterConfirmation",
                        new XmlAttributeDefinition_None(),
                        returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates,
                        null
                    )));

            // paymentDatesInterim is inserted as the first child of the existing paymentDates
            // node.
            returnLeg_rateOfReturn_paymentDates_paymentDatesInterim = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_paymentDates_paymentDatesInterim",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_InsertAsFirst(
                        TypeOfXmlDocument.Swbml,
                        temp.returnLeg_rateOfReturn_paymentDates,
                        "paymentDatesInterim")));
        }
    }

    public class __EQ_SW_BulletEquityNo_ : TypedExtensionInstance
    {
        public __EQ_SW_BulletEquity_ __EQ_SW_BulletEquity_;

        public __EQ_SW_BulletEquityNo TypedExtension;

        #region Properties

        public __EQ_SW_BulletEquityNo__returnLeg_rateOfReturn_NotionalReset returnLeg_rateOfReturn_NotionalReset;

        #endregion

        /// <summary>
        /// TypedExtension is set before the checkbox instance is built, because that constructor
        /// reads TypedExtension.returnLeg_rateOfReturn_NotionalReset.
        /// </summary>
        public __EQ_SW_BulletEquityNo_(__EQ_SW_BulletEquity_ __eq_sw_modeReset_)
            : base(__eq_sw_modeReset_, __eq_sw_modeReset_.RuleSet.__EQ_SW_BulletEquityNo)
        {
            __EQ_SW_BulletEquity_ = __eq_sw_modeReset_;
            __EQ_SW_BulletEquity_._No_ = this;
            TypedExtension = RuleSet.__EQ_SW_BulletEquityNo;

            returnLeg_rateOfReturn_NotionalReset = new __EQ_SW_BulletEquityNo__returnLeg_rateOfReturn_NotionalReset(this);
        }

        /// <summary>
        /// The order is required: the first constructor sets __eq_sw_._BulletEquity_, which the
        /// second constructor then receives as its parent.
        /// </summary>
        public static void Build(__EQ_SW_ __eq_sw_)
        {
            new __EQ_SW_BulletEquity_(__eq_sw_);
            new __EQ_SW_BulletEquityNo_(__eq_sw_._BulletEquity_);
        }

        /// <summary>
        /// The parent is kept in a local because the field is cleared before base.Delete; the
        /// shared parent is deleted only after this instance has fully unlinked from it.
        /// </summary>
        public override void Delete()
        {
            __EQ_SW_BulletEquity_ default__EQ_SW_BulletEquity_ = __EQ_SW_BulletEquity_;

            returnLeg_rateOfReturn_NotionalReset.Delete();
            returnLeg_rateOfReturn_NotionalReset = null;

            TypedExtension = null;
            __EQ_SW_BulletEquity_._No_ = null;
            __EQ_SW_BulletEquity_ = null;
            base.Delete();

            default__EQ_SW_BulletEquity_.Delete();
        }
    }

    #region Properties

    public class __EQ_SW_BulletEquityNo__returnLeg_rateOfReturn_NotionalReset : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_BulletEquityNo_ __EQ_SW_BulletEquityNo_;

        public __EQ_SW_BulletEquityNo__returnLeg_rateOfReturn_NotionalReset(__EQ_SW_BulletEquityNo_ __eq_sw_bulletEquityNo_)
            : base(__eq_sw_bulletEquityNo_, __eq_sw_bulletEquityNo_.TypedExtension.returnLeg_rateOfReturn_NotionalReset)
        {
            __EQ_SW_BulletEquityNo_ = __eq_sw_bulletEquityNo_;
        }

        public override void Delete()
        {
            __EQ_SW_BulletEquityNo_ = null;
            base.Delete();
        }

        /// <summary>
        /// A new trade in the No mode starts with the notional reset box checked.
        /// </summary>
        public override void InitializeValue()
        {
            ValueBoolean = true;
        }
    }

    #endregion

    public class __EQ_SW_BulletEquityYes : MonoInheritingModeSupplementExtensionOptional
    {
        public __EQ_SW_BulletEquity __EQ_SW_BulletEquity;

        #region Properties

        /// <summary>
        /// The Yes mode declares only this one node and has no user control.
        /// </summary>
        public Property_WithoutControl_WithoutValue returnLeg_rateOfReturn_NotionalReset;

        #endregion

        public __EQ_SW_BulletEquityYes(RuleSet ruleSet)
            : base(ruleSet, "EQ_SW_BulletEquityYes", ruleSet.__EQ_SW_BulletEquity, "Yes")
        {
            __EQ_SW_BulletEquity = ruleSet.__EQ_SW_BulletEquity;
            __EQ_SW_BulletEquity._Yes = this;

            // The node is written after initialPrice, as in the No mode, but its value is fixed by
            // these arguments.
            returnLeg_rateOfReturn_NotionalReset = new Property_WithoutControl_WithoutValue(this,
                "returnLeg_rateOfReturn_NotionalReset",
                new PropertyXmlAdapter(
                    new XmlAdaptingInfo_AfterSibling(
                        TypeOfXmlDocument.Swbml,
                        __EQ_SW_BulletEquity.__EQ_SW.returnLeg_rateOfReturn,
                        "notionalReset",
                        "false",
                        new XmlAttributeDefinition_None(),
                        __EQ_SW_BulletEquity.__EQ_SW.returnLeg_rateOfReturn_initialPrice,
                        null
                    )));
        }
    }

    public class __EQ_SW_BulletEquityYes_ : TypedExtensionInstance
    {
        public __EQ_SW_BulletEquity_ __EQ_SW_BulletEquity_;

        public __EQ_SW_BulletEquityYes TypedExtension;

        public __EQ_SW_BulletEquityYes_(__EQ_SW_BulletEquity_ __eq_sw_modeReset_)
            : base(__eq_sw_modeReset_, __eq_sw_modeReset_.RuleSet.__EQ_SW_BulletEquityYes)
        {
            __EQ_SW_BulletEquity_ = __eq_sw_modeReset_;
            __EQ_SW_BulletEquity_._Yes_ = this;
            TypedExtension = RuleSet.__EQ_SW_BulletEquityYes;
        }

        /// <summary>
        /// As in the No mode, the shared instance must exist before the mode instance can be
        /// attached to __eq_sw_._BulletEquity_.
        /// </summary>
        public static void Build(__EQ_SW_ __eq_sw_)
        {
            new __EQ_SW_BulletEquity_(__eq_sw_);
            new __EQ_SW_BulletEquityYes_(__eq_sw_._BulletEquity_);
        }

        /// <summary>
        /// Uses the same teardown order as the No mode: unlink itself, run base.Delete, then delete
        /// the shared parent.
        /// </summary>
        public override void Delete()
        {
            __EQ_SW_BulletEquity_ default__EQ_SW_BulletEquity_ = __EQ_SW_BulletEquity_;

            TypedExtension = null;
            __EQ_SW_BulletEquity_._Yes_ = null;
            __EQ_SW_BulletEquity_ = null;
            base.Delete();

            default__EQ_SW_BulletEquity_.Delete();
        }
    }
}
