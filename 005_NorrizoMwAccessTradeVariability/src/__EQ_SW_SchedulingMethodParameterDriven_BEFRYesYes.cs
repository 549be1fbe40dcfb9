/*
 * Declares the YesYes option of the BEFR scheduling choice in two layers: a rule-level extension
 * and a per-trade instance. The rule-level constructor registers itself on the rule set's BEFR
 * extension. It declares one value-less property that writes a constant Swbml element, and
 * subscribes to the RCInterestXml shared info. The instance class builds its BEFR_ parent, links
 * to it in both directions and creates an RCInterestXml_ contributor on that parent. Delete tears
 * these down child-first and then deletes the parent as well.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes : MonoInheritingModeSupplementExtensionOptional
    {
        #region Dependent Inherited Instances
        /// <summary>
        /// Rule-level BEFR parent, taken from the rule set. The constructor also stores this object
        /// in the parent's _YesYes slot, so the parent can reach its YesYes option without a
        /// lookup.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;
        #endregion

        /// <summary>
        /// Holds no value of its own; it exists only so its XML adapter can emit a fixed element
        /// when this option is present.
        /// </summary>
        public Property_WithoutControl_WithoutValue swbEquitySwapDetails_interestLegDriven;

        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml;

        #region Constructors
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes(RuleSet ruleSet)
            :
            base(ruleSet, "EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes", ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR, "YesYes")
        {

            #region Parent Inheriter Extension
            __EQ_SW_SchedulingMethodParameterDriven_BEFR = ruleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR._YesYes = this;
            #endregion

            // The adapter writes the element swbInterestLegDriven with the fixed text "true" and
            // no attribute. It goes under the swbEquitySwapDetails node, placed after the node of
            // the BulletEquity_in_Swbml property.
            swbEquitySwapDetails_interestLegDriven = new Property_WithoutControl_WithoutValue(this, "swbEquitySwapDetails_interestLegDriven",

            #region xml adapter
            new PropertyXmlAdapter(
                               #region (1) Occuring in the swbml document

                       new XmlAdaptingInfo_AfterSibling(

                           TypeOfXmlDocument.Swbml,

                           #region Contextual Parameters
                           RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,
                           "swbInterestLegDriven",
                           "true",
                           new XmlAttributeDefinition_None(),

                           RuleSet.__EQ_SW.BulletEquity_in_Swbml, null
                           #endregion
                                                      )
                               #endregion
                   )
            #endregion
            );

            // Subscribes this option to the RCInterestXml shared info under the key "YesYes". Of
            // the complement's six arguments only the fourth is filled, with the ParameterDriven
            // payment calculation-period frequency property; the rest are null.
            __subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml = new SharedInfoExtensionSubscribing(
                       this,
                       RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml,
                       "YesYes",
                       new SharedInfoExtensionSubscribingComplement(
                                   null,
                                   null,
                                   null,
                #region contextual parameters
                                   RuleSet.__EQ_SW_SchedulingMethodParameterDriven.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency,
                                   null,
                                   null
                #endregion
                               )
                   );
        }
        #endregion
    }

    #region TypedExtensionInstance
    public class __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes_ : TypedExtensionInstance,
                   IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
    {
        /// <summary>
        /// Rule-level YesYes extension that this per-trade instance belongs to. It is read from the
        /// rule set in the constructor and cleared in Delete.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes TypedExtension;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_
        {
            get;
            set;
        }
        public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
        {
            get;
            set;
        }

        /// <summary>
        /// Links both ways with the BEFR_ instance and picks up the rule-level YesYes extension. It
        /// then creates the RCInterestXml_ contributor on the same BEFR_ parent, which the
        /// IContributor interface exposes.
        /// </summary>
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_ __eq_sw_schedulingMethodParameterDriven_BEFR_)
            :
            base(__eq_sw_schedulingMethodParameterDriven_BEFR_, __eq_sw_schedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes)
        {
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ = __eq_sw_schedulingMethodParameterDriven_BEFR_;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_._YesYes_ = this;
            TypedExtension = __EQ_SW_SchedulingMethodParameterDriven_BEFR_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_(__EQ_SW_SchedulingMethodParameterDriven_BEFR_);
        }

        /// <summary>
        /// The second constructor reads _BEFR_ from the argument, so the BEFR_ instance is
        /// constructed first. Swapping the two lines would hand the YesYes_ constructor whatever
        /// _BEFR_ held before.
        /// </summary>
        public static void Build(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_)
        {
            new __EQ_SW_SchedulingMethodParameterDriven_BEFR_(__eq_sw_schedulingMethodParameterDriven_);
            new __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes_(__eq_sw_schedulingMethodParameterDriven_._BEFR_);
        }

        #region Physical Deletion
        public override void Delete()
        {
            // The parent is kept in a local because its field is cleared below. It must still be
            // deleted at the very end, after this instance has removed its contributor, unlinked
            // itself and run the base deletion.
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ _swp = __EQ_SW_SchedulingMethodParameterDriven_BEFR_;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_.Delete();
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ = null;
            TypedExtension = null;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_._YesYes_ = null;
            __EQ_SW_SchedulingMethodParameterDriven_BEFR_ = null;
            base.Delete();
            _swp.Delete();
        }
        #endregion

    }
    #endregion
}
