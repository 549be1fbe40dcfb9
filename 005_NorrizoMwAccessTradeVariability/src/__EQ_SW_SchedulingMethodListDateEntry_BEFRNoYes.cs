/*
 * Defines the NoYes choice directly under BEFR, as a rule-set definition and a per-instance
 * object. The definition holds a Property_WithoutControl_WithoutValue whose XML adapter is given
 * the literal "false" for the swbInterestLegDriven element of the Swbml document. Like the
 * NoNo_InterestLegDrivenNo choice, it subscribes to RCReturnGui and RCInterestXml. Build creates a
 * BEFR_ instance from a SchedulingMethodListDateEntry_ and then this one. The instance links into
 * BEFR_'s _NoYes_ field and creates one contributor per subscription. Its Delete ends by deleting
 * that BEFR_.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
 
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Parent definition; the constructor stores this object in its _NoYes field, next to the
        /// _YesNo and _YesYes choices.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		/// <summary>
		/// Property with no GUI part that exists to carry the swbInterestLegDriven XML setting for
		/// this choice.
		/// </summary>
		public Property_WithoutControl_WithoutValue swbEquitySwapDetails_interestLegDriven;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui;
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml;
 
        /// <summary>
        /// The base call registers this definition under the BEFR definition with mode "NoYes".
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes( RuleSet ruleSet)
            : base( ruleSet, "EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes", ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR, "NoYes" )
        {
            // The BEFR definition must already be in the RuleSet, or the back-link on the next
            // line throws.
            __EQ_SW_SchedulingMethodListDateEntry_BEFR = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR._NoYes = this;
			// The adapter is given the Swbml document type, swbEquitySwapDetails as the enclosing
			// element, the element name, the literal "false", no attribute definition, and
			// BulletEquity_in_Swbml as the sibling argument. YesNo passes "true" here; YesYes also
			// passes "false".
			swbEquitySwapDetails_interestLegDriven = 
				new Property_WithoutControl_WithoutValue(
								this, "swbEquitySwapDetails_interestLegDriven", 
								new PropertyXmlAdapter(
										new XmlAdaptingInfo_AfterSibling(
											TypeOfXmlDocument.Swbml,
											RuleSet._MasterAgreementSelectingEQ_SW.swbEquitySwapDetails,
											"swbInterestLegDriven",
											@"false",
											new XmlAttributeDefinition_None(),
											RuleSet.__EQ_SW.BulletEquity_in_Swbml,
											null )
								) )
							;
			// Both subscriptions use "NoYes" as the third argument and the schedule-frequencies
			// data as publishingApp.
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui,
								"NoYes",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, propertyControlLayout : null, label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml,
								"NoYes",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, propertyControlLayout : null, label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
		}
    }
    /// <summary>
    /// Per-instance side; it hangs directly under BEFR_ and implements the contributor interfaces
    /// for its two subscriptions.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_,IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_
    {
        /// <summary>
        /// Unlike the NoNo choices, BEFR_ here is the immediate parent and is stored, not derived
        /// by walking up.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_ { get; set; }
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ { get; set; }
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ { get; set; }
 
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes TypedExtension;
		/// <summary>
		/// The base call receives the BEFR_ parent and this choice's definition from the parent's
		/// RuleSet.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes_(
										__EQ_SW_SchedulingMethodListDateEntry_BEFR_ __eq_sw_schedulingMethodListDateEntry_BEFR_
						)
			: base( __eq_sw_schedulingMethodListDateEntry_BEFR_, __eq_sw_schedulingMethodListDateEntry_BEFR_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes )
		{	
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_ = __eq_sw_schedulingMethodListDateEntry_BEFR_;
			// Back-link into BEFR_'s _NoYes_ field; Delete clears it.
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_._NoYes_ = this;
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes;
			// Both contributors are owned by the BEFR_ parent, which was assigned two lines
			// earlier.
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_( __EQ_SW_SchedulingMethodListDateEntry_BEFR_ );
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_( __EQ_SW_SchedulingMethodListDateEntry_BEFR_ );
		}
        /// <summary>
        /// Creates a new BEFR_ for the given entry and then this instance under the entry's _BEFR_
        /// field. Neither object is returned; they remain reachable through links set in their
        /// constructors.
        /// </summary>
        public static void Build( __EQ_SW_SchedulingMethodListDateEntry_ __eq_sw_schedulingMethodListDateEntry_ )
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFR_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_( __eq_sw_schedulingMethodListDateEntry_ );
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoYes_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes_( __eq_sw_schedulingMethodListDateEntry_._BEFR_ );
        }
        /// <summary>
        /// Removes both contributors, clears the definition and the parent back-link, runs the base
        /// teardown, and finally deletes the saved BEFR_ parent. The RC fields are not checked for
        /// null, so this runs once per instance.
        /// </summary>
        public override void Delete()
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFR_ = __EQ_SW_SchedulingMethodListDateEntry_BEFR_;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_.Delete();
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_.Delete();
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ = null;
            TypedExtension = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_._NoYes_ = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_ = null;
            base.Delete();
            // Deleting this choice deletes its BEFR_ parent as well.
            __eq_sw_schedulingMethodListDateEntry_BEFR_.Delete();
        }
    }
}
