/*
 * Holds the per-trade instance of the BEFR scheduling variant, registered as its parent's _BEFR_
 * child, with four slots that the sub-variant instances fill. Three contributor properties return
 * whichever existing descendant currently serves as the return GUI, interest GUI or interest XML
 * contributor, or null when none fits. Delete clears only its own links and, unlike the NoNo
 * sub-variant, does not delete its parent.
 */
using Norrizo.MwAccess.DataSetFactory;



namespace Norrizo.MwAccess.TradeVariability {
    // SECTION 2 : Extension Instance declaration and initialization.


    public class __EQ_SW_SchedulingMethodParameterDriven_BEFR_ : TypedExtensionInstance {


        // Parent Instance.
        new public __EQ_SW_SchedulingMethodParameterDriven_ __EQ_SW_SchedulingMethodParameterDriven_;

        // Extension.
        new public __EQ_SW_SchedulingMethodParameterDriven_BEFR TypedExtension;



        // Child Instances.
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_ _NoNo_;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo_ _YesNo_;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes_ _NoYes_;
        public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes_ _YesYes_;



        // Contributors.

        public IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ _Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ {
            // Only the NoNo branch with its No child present supplies this contributor; for
            // example, NoNo with "No" selected returns that No child, and every other combination
            // gives null.
            get {
                if (_NoNo_ != null) {
                    if (_NoNo_._InterestLegDriven_ != null) {
                        if (_NoNo_._InterestLegDriven_._No_ != null) {
                            return _NoNo_._InterestLegDriven_._No_;
                        }
                    }
                }

                if (_NoYes_ != null) {
                    // No Match.
                }

                return null;
            }
        }
        public IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ _Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ {
            // NoNo is checked first. When it exists, its Yes child or null is returned without
            // looking further, and only when NoNo is absent is the YesNo instance itself returned.
            get {
                if (_NoNo_ != null) {
                    if (_NoNo_._InterestLegDriven_ != null) {
                        if (_NoNo_._InterestLegDriven_._Yes_ != null) {
                            return _NoNo_._InterestLegDriven_._Yes_;
                        }
                    }
                    return null;
                }

                if (_YesNo_ != null) {
                    return _YesNo_;
                }

                return null;
            }

        }
        public IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ _Contributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_ {

            // The order is YesYes, NoYes, then NoNo's No child, and the first one that exists
            // wins. With NoNo and "No" selected, this returns the same No child as the return GUI
            // contributor.
            get {
                if (_YesYes_ != null) {
                    return _YesYes_;
                }
                if (_NoYes_ != null) {
                    return _NoYes_;
                }
                if (_NoNo_ != null) {
                    if (_NoNo_._InterestLegDriven_ != null) {
                        if (_NoNo_._InterestLegDriven_._No_ != null) {
                            return _NoNo_._InterestLegDriven_._No_;
                        }
                    }
                }

                return null;
            }
        }



        // Constructor.
        public  __EQ_SW_SchedulingMethodParameterDriven_BEFR_(__EQ_SW_SchedulingMethodParameterDriven_ __eq_sw_schedulingMethodParameterDriven_) 
            : base(__eq_sw_schedulingMethodParameterDriven_, __eq_sw_schedulingMethodParameterDriven_.RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR) {
            __EQ_SW_SchedulingMethodParameterDriven_ = __eq_sw_schedulingMethodParameterDriven_;
            __EQ_SW_SchedulingMethodParameterDriven_._BEFR_ = this;

            // Extension.
            TypedExtension = RuleSet.__EQ_SW_SchedulingMethodParameterDriven_BEFR;
        }

        // Delete method.
        public override void Delete() {

            // Only this instance's own references are cleared here; the NoNo child clears its own
            // _NoNo_ slot in its Delete.
            TypedExtension = null;
            __EQ_SW_SchedulingMethodParameterDriven_._BEFR_ = null;
            __EQ_SW_SchedulingMethodParameterDriven_ = null;

            base.Delete();
        }
    }
}
