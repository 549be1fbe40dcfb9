/*
 * Defines the "Yes" choice under the InterestLegDriven option of the BEFR NoNo branch, as a
 * rule-set definition and a per-instance object. Unlike the "No" choice, the definition subscribes
 * only to RCInterestGui. It places its control relative to the interestLeg_Periodicity property of
 * the FixedRateNo definition. Build creates the parent InterestLegDriven_ instance and then this
 * one; the instance links into the parent's _Yes_ field and creates a single RCInterestGui_
 * contributor. Delete removes that contributor, unlinks the instance and then deletes the parent.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
 
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Parent definition, shared with the "No" choice; the two sit in its _Yes and _No fields.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven;
        /// <summary>
        /// Sole subscription of this choice; it contributes GUI to RCInterestGui instead of the
        /// return-GUI and interest-XML pair used by the "No" choice.
        /// </summary>
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui;
 
        /// <summary>
        /// The base call registers this definition under the same InterestLegDriven parent as the
        /// "No" choice, with mode "Yes".
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes( RuleSet ruleSet)
            : base( ruleSet, "EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes", ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven, "Yes" )
        {
            // The parent must already be in the RuleSet; otherwise the back-link on the next line
            // throws.
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven;
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven._Yes = this;
        	var __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes__is_included_in_view_region__namely = __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo.__EQ_SW_SchedulingMethodListDateEntry_BEFR.__EQ_SW_SchedulingMethodListDateEntry._BulletEquityNo;
			// The layout reads interestLeg_Periodicity from the FixedRateNo definition, so that
			// definition must already be in the RuleSet when this constructor runs.
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui,
								"NoNo_InterestLegDrivenYes",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, 
									propertyControlLayout : new PropertyControlLayout_RelativeToUp( RuleSet.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo.interestLeg_Periodicity ), 
									label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
		}
    }
    /// <summary>
    /// Per-instance side; it implements only the RCInterestGui contributor interface, matching the
    /// single subscription of its definition.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_
    {
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ { get; set; }
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_
        {
            // Resolves through the parent instance on every read, so it is usable only between the
            // parent field being set in the constructor and being cleared in Delete.
            get { return __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_.__EQ_SW_SchedulingMethodListDateEntry_BEFR_; }
        }
 
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes TypedExtension;
		/// <summary>
		/// The parent field is assigned first because the contributor created at the end reads
		/// BEFR_, which goes through that field.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes_(
										__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_
						)
			: base( __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_, __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes )
		{	
			__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_;
			__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_._Yes_ = this;
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes;
			// The contributor is owned by the BEFR_ ancestor, the same owner the "No" instance
			// passes to its own contributors.
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_( __EQ_SW_SchedulingMethodListDateEntry_BEFR_ );
		}
        /// <summary>
        /// Same build sequence as the "No" choice: the second object is attached to whatever the
        /// argument's _InterestLegDriven_ holds after the first construction, and both are kept
        /// alive only by the links set in their constructors.
        /// </summary>
        public static void Build( __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_ )
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_( __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_ );
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes__ = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes_( __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_._InterestLegDriven_ );
        }
        /// <summary>
        /// The parent is saved in a local before its field is nulled, so it can still be deleted at
        /// the end. The contributor field is used without a null check, so a second call throws.
        /// </summary>
        public override void Delete()
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_.Delete();
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ = null;
            TypedExtension = null;
            // The back-link is removed before the parent is deleted, so the parent no longer
            // points at this deleted child.
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_._Yes_ = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = null;
            base.Delete();
            // Removing the "Yes" choice also deletes the InterestLegDriven_ parent instance.
            __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_.Delete();
        }
    }
}
