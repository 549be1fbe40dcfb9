/*
 * Defines the YesNo choice directly under BEFR, as a rule-set definition and a per-instance
 * object. The definition's Property_WithoutControl_WithoutValue gives its XML adapter the literal
 * "true" for swbInterestLegDriven, where NoYes and YesYes give "false". Like the
 * NoNo_InterestLegDrivenYes choice, it subscribes only to RCInterestGui, with its control laid out
 * relative to the FixedRateNo interest-leg periodicity. Build creates a BEFR_ instance and then
 * this one, which creates one RCInterestGui_ contributor. Its Delete also deletes that BEFR_.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
 
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Parent definition; this object is stored in its _YesNo field.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		public Property_WithoutControl_WithoutValue swbEquitySwapDetails_interestLegDriven;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui;
 
        /// <summary>
        /// The base call registers this definition under BEFR with mode "YesNo".
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo( RuleSet ruleSet)
            : base( ruleSet, "EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo", ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR, "YesNo" )
        {
            __EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR._YesNo = this;
			// Same adapter arguments as NoYes except the literal, which is "true" here.
			swbEquitySwapDetails_interestLegDriven = 
				new Property_WithoutControl_WithoutValue(
								this, "swbEquitySwapDetails_interestLegDriven", 
								new PropertyXmlAdapter(
										new XmlAdaptingInfo_AfterSibling(
											TypeOfXmlDocument.Swbml,
											RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,
											"swbInterestLegDriven",
											@"true",
											new XmlAttributeDefinition_None(),
											RuleSet.__EQ_SW.BulletEquity_in_Swbml,
											null )
								) )
							;
			// The layout reads interestLeg_Periodicity from the FixedRateNo definition, so that
			// definition must already be in the RuleSet.
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui,
								"YesNo",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, 
									propertyControlLayout : new PropertyControlLayout_RelativeToUp( RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo.interestLeg_Periodicity), 
									label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
		}
    }
    /// <summary>
    /// Per-instance side under BEFR_; it implements only the RCInterestGui contributor interface.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_
    {
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_ { get; set; }
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ { get; set; }
 
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo TypedExtension;
		/// <summary>
		/// The parent is stored first because the contributor created at the end is built from it.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo_(
										__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_
						)
			: base( __eq_sw_schedulingMethodListDateEntry_BEFR_, __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo )
		{	
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_._YesNo_ = this;
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo;
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_( __EQ_SW_SchedulingMethodListDateEntry_BEFR_ );
		}
        /// <summary>
        /// Creates a fresh BEFR_ for the entry and then attaches this instance to whatever the
        /// entry's _BEFR_ field holds afterwards; nothing is returned.
        /// </summary>
        public static void Build( __EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_ )
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFR_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_( __eq_sw_schedulingMethodListDateEntry_ );
            var __eq_sw_schedulingMethodListDateEntry_BEFRYesNo_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo_( __eq_sw_schedulingMethodListDateEntry_._BEFR_ );
        }
        /// <summary>
        /// Teardown order: contributor, definition link, back-link in BEFR_'s _YesNo_ field, base
        /// teardown, then the BEFR_ parent through the saved local. The contributor field has no
        /// null check, so a second call throws.
        /// </summary>
        public override void Delete()
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFR_ = __EQ_SW_SchedulingMethodListDateEntry_BEFR_;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_.Delete();
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ = null;
            TypedExtension = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_._YesNo_ = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;
            base.Delete();
            // Removing this choice also deletes its BEFR_ parent instance.
            __eq_sw_schedulingMethodListDateEntry_BEFR_.Delete();
        }
    }
}
