/*
 * Per-document instance of the SH extension, the share counterpart of the IN instance and likewise
 * a contributor of the master-agreement tail. Its constructor links into the SW instance's _SH_
 * slot, then builds the Select Share button instance and a new tail instance tied to the root
 * master-agreement instance. Build creates the root, EQ, SW and SH instances in that order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class _MasterAgreementSelectingEQ_SW_SH_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_
    {
        public _MasterAgreementSelectingEQ_SW_ _MasterAgreementSelectingEQ_SW_;

        public _MasterAgreementSelectingEQ_SW_SH TypedExtension;

        public _MasterAgreementSelectingEQ_SW_SH__SelectShare SelectShare;

        //cf. __subscribing__MasterAgreementSelectingTail in the class _MasterAgreementSelectingEQ_SW_SH

        public _MasterAgreementSelecting_ _MasterAgreementSelecting_
		{
			get
			{
				return _MasterAgreementSelectingEQ_SW_._MasterAgreementSelecting_;
            }
		}

        private _MasterAgreementSelectingTail_ _tail_;
        public _MasterAgreementSelectingTail_ _Tail_
        {
            get { return _tail_; }
            set { _tail_ = value; }
        }

        public _MasterAgreementSelectingEQ_SW_SH_(_MasterAgreementSelectingEQ_SW_ _masterAgreementSelectingEQ_SW_)
            :
        base(_masterAgreementSelectingEQ_SW_, _masterAgreementSelectingEQ_SW_.RuleSet._MasterAgreementSelectingEQ_SW_SH)
        {
            _MasterAgreementSelectingEQ_SW_ = _masterAgreementSelectingEQ_SW_;
            _MasterAgreementSelectingEQ_SW_._SH_ = this;

            TypedExtension = RuleSet._MasterAgreementSelectingEQ_SW_SH;

            // The button reads TypedExtension.SelectShare in its base call, so TypedExtension has
            // to be set before this line.
            SelectShare = new _MasterAgreementSelectingEQ_SW_SH__SelectShare(this);

            // _MasterAgreementSelecting_ walks through the SW parent, so this line depends on the
            // parent assignment above.
            _Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
        }

        public override void Delete()
        {
            // Children are removed before the parent chain is deleted and unlinked; base.Delete
            // runs last.
            _Tail_.Delete();
            _Tail_ = null;

            SelectShare.Delete();
            SelectShare = null;

            TypedExtension = null;

            _MasterAgreementSelectingEQ_SW_.Delete();
            _MasterAgreementSelectingEQ_SW_._SH_ = null;
            _MasterAgreementSelectingEQ_SW_ = null;

            base.Delete();
        }

        static new public void Build(_ProductTypeSelecting_ _productTypeSelecting_)
		{
            new _MasterAgreementSelecting_(_productTypeSelecting_);
            new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
            new _MasterAgreementSelectingEQ_SW_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
            new _MasterAgreementSelectingEQ_SW_SH_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._SW_);
        }
    }
}
