/*
 * Defines the "No" choice under the InterestLegDriven option of the BEFR NoNo branch, in two
 * halves: a rule-set definition and a per-instance object. The definition is built from a RuleSet
 * and writes itself into its parent definition's _No field. It also subscribes to the RCReturnGui
 * and RCInterestXml shared infos, both with the schedule-frequencies data as publishingApp. Build
 * creates the parent InterestLegDriven_ instance and then this one, which links into the parent's
 * _No_ field and creates one RCReturnGui_ and one RCInterestXml_ contributor. Delete undoes those
 * links and finally deletes the parent instance too.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
 
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo : MonoInheritingModeSupplementExtensionOptional
    {
        /// <summary>
        /// Parent definition, read from the RuleSet; the constructor also stores this object in the
        /// parent's _No field, so each refers to the other.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven;
        /// <summary>
        /// Subscription to RCReturnGui with no layout or label, unlike the RCInterestGui
        /// subscription of the InterestLegDrivenYes definition, which places a control.
        /// </summary>
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui;
        /// <summary>
        /// Subscription to RCInterestXml, built with the same complement as the RCReturnGui
        /// subscription above.
        /// </summary>
        public SharedInfoExtensionSubscribing __subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml;
 
        /// <summary>
        /// The base call registers this definition under the InterestLegDriven definition with mode
        /// "No"; the name string is the class name without its leading underscores.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo( RuleSet ruleSet)
            : base( ruleSet, "EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo", ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven, "No" )
        {
            // The parent comes from the RuleSet, so the InterestLegDriven definition must be
            // stored there before this runs; if it is null, the back-link on the next line throws.
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven = ruleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven;
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven._No = this;
			var __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo__is_included_in_view_region__namely = __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo.__EQ_SW_SchedulingMethodListDateEntry_BEFR.__EQ_SW_SchedulingMethodListDateEntry._BulletEquityNo;
			var __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo__moreView_ = __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo.__EQ_SW_SchedulingMethodListDateEntry_BEFR.__EQ_SW_SchedulingMethodListDateEntry;
			// The third argument "NoNo_InterestLegDrivenNo" repeats this choice's path below BEFR;
			// usings, layout, label and both sibling publishers are left null.
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui,
								"NoNo_InterestLegDrivenNo",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, propertyControlLayout : null, label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
			__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml = 
				new SharedInfoExtensionSubscribing( this,
								RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml,
								"NoNo_InterestLegDrivenNo",
								new SharedInfoExtensionSubscribingComplement(
									usings : null, propertyControlLayout : null, label : null,
									publishingApp : RuleSet.__EQ_SW_SchedulingMethodListDateEntry.info_data_swbScheduleFrequencies,
									publishingSibling : null, publishingGraveSibling : null
								)
							);
		}
    }
    /// <summary>
    /// Per-instance side; it implements one contributor interface for each subscription of its
    /// definition and creates one contributor object for each.
    /// </summary>
    public class __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo_ : TypedExtensionInstance, IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_,IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_
    {
        /// <summary>
        /// Parent instance; the constructor sets it before anything else because the BEFR_ getter
        /// reads through it.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_;
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ { get; set; }
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ { get; set; }
        /// <summary>
        /// Walks up two levels on every read: parent, then its BEFRNoNo_, then that object's BEFR_.
        /// It throws once Delete has nulled the parent field.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFR_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_
        {
            get { return __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_.__EQ_SW_SchedulingMethodListDateEntry_BEFR_; }
        }
 
        /// <summary>
        /// Definition for this instance, taken from the RuleSet; Delete clears it.
        /// </summary>
        public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo TypedExtension;
		/// <summary>
		/// Order in the body: parent field, back-link into parent._No_, TypedExtension, then both
		/// contributors. The contributors are built with BEFR_, which by then resolves through the
		/// parent field just set.
		/// </summary>
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo_(
										__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_
						)
			: base( __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_, __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_.RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo )
		{	
			__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_;
			__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_._No_ = this;
			TypedExtension = RuleSet.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo;
			// Both contributors are owned by the BEFR_ ancestor, not by the immediate parent; the
			// NoYes_ instance does the same with its BEFR_.
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_( __EQ_SW_SchedulingMethodListDateEntry_BEFR_ );
			__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_( __EQ_SW_SchedulingMethodListDateEntry_BEFR_ );
		}
        /// <summary>
        /// Builds the chain below a BEFRNoNo_. The second constructor is passed the argument's
        /// _InterestLegDriven_ field, not the local created on the line before. Neither object is
        /// returned, so both stay reachable only through links such as the parent's _No_ field.
        /// </summary>
        public static void Build( __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_ __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_ )
        {
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_( __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_ );
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo__ = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo_( __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_._InterestLegDriven_ );
        }
        /// <summary>
        /// Tears down from the bottom up: contributors, then the definition and parent links, then
        /// the base, and last the parent. The RC fields are dereferenced without a check, so this
        /// runs once per instance.
        /// </summary>
        public override void Delete()
        {
            // The parent is kept in a local because its field is nulled before the final Delete
            // call.
            var __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_.Delete();
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_.Delete();
            __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_ = null;
            TypedExtension = null;
            // The parent's back-link is cleared before the parent is deleted, so the parent holds
            // no reference to a deleted child.
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_._No_ = null;
            __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_ = null;
            base.Delete();
            // Deleting this choice also deletes its InterestLegDriven_ parent instance.
            __eq_sw_schedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven_.Delete();
        }
    }
}
