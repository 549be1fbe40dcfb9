/*
 * Per-document instance of the SW extension, chained to its EQ parent instance. It exposes
 * whichever of its SH or IN child instances exists as the contributor of the master-agreement
 * tail.
 */
using System;
namespace Norrizo.MwAccess.TradeVariability
{
    public class _MasterAgreementSelectingEQ_SW_ : TypedExtensionInstance
    {
        public _MasterAgreementSelectingEQ_ _MasterAgreementSelectingEQ_;

        public _MasterAgreementSelectingEQ_SW TypedExtension;

        public _MasterAgreementSelectingEQ_SW_SH_ _SH_;

        public _MasterAgreementSelectingEQ_SW_IN_ _IN_;

        public _MasterAgreementSelecting_ _MasterAgreementSelecting_
        {
            get
            {
                return _MasterAgreementSelectingEQ_._MasterAgreementSelecting_;
            }
        }

        public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_
        {
            get
            {
                // SH wins if both are set. With neither set, the getter throws a plain Exception,
                // so it may only be read once a child instance exists.
                if (_SH_ != null)
                    return _SH_;
                if (_IN_ != null)
                    return _IN_;

                throw new Exception();
            }
        }

        public _MasterAgreementSelectingEQ_SW_(_MasterAgreementSelectingEQ_ _masterAgreementSelectingEQ_)
            :
        base(_masterAgreementSelectingEQ_, _masterAgreementSelectingEQ_.TypedExtension._SW)
        {
            _MasterAgreementSelectingEQ_ = _masterAgreementSelectingEQ_;
            _MasterAgreementSelectingEQ_._SW_ = this;

            TypedExtension = RuleSet._MasterAgreementSelectingEQ_SW;
        }

        public override void Delete()
        {
            TypedExtension = null;

            // Deleting this instance also deletes the EQ parent instance before unlinking it, so
            // removing SW tears the chain down upward. TypedExtension is cleared first and
            // base.Delete runs last.
            _MasterAgreementSelectingEQ_.Delete();
            _MasterAgreementSelectingEQ_._SW_ = null;
            _MasterAgreementSelectingEQ_ = null;

            base.Delete();
        }
    }
}
