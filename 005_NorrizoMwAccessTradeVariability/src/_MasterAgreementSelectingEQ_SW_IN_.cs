/*
 * Per-document instance of the IN extension and one of the two contributors of the
 * master-agreement tail. Its constructor hooks into the SW instance, then creates the Select Index
 * button instance and a new tail instance bound to the root master-agreement instance. Delete
 * undoes this in reverse and then deletes the parent chain. Build constructs the whole chain from
 * the product type downward.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class _MasterAgreementSelectingEQ_SW_IN_ : TypedExtensionInstance, I_ContributorOfMasterAgreementSelectingTail_
    {
        public _MasterAgreementSelectingEQ_SW_ _MasterAgreementSelectingEQ_SW_;

        public _MasterAgreementSelectingEQ_SW_IN TypedExtension;

        public _MasterAgreementSelectingEQ_SW_IN__SelectIndex SelectIndex;

        //cf. __subscribing__MasterAgreementSelectingTail in the class _MasterAgreementSelectingEQ_SW_IN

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

        public _MasterAgreementSelectingEQ_SW_IN_(_MasterAgreementSelectingEQ_SW_ _masterAgreementSelectingEQ_SW_)
            :
        base(_masterAgreementSelectingEQ_SW_, _masterAgreementSelectingEQ_SW_.RuleSet._MasterAgreementSelectingEQ_SW_IN)
        {
            _MasterAgreementSelectingEQ_SW_ = _masterAgreementSelectingEQ_SW_;
            _MasterAgreementSelectingEQ_SW_._IN_ = this;

            TypedExtension = RuleSet._MasterAgreementSelectingEQ_SW_IN;

            SelectIndex = new _MasterAgreementSelectingEQ_SW_IN__SelectIndex(this);

            // This must follow the parent assignment, because _MasterAgreementSelecting_ is read
            // through _MasterAgreementSelectingEQ_SW_.
            _Tail_ = new _MasterAgreementSelectingTail_(_MasterAgreementSelecting_);
        }

        public override void Delete()
        {
            // The tail and the button go first, while the parent links still exist. Deleting the
            // SW parent then cascades to EQ through its own Delete.
            _Tail_.Delete();
            _Tail_ = null;

            SelectIndex.Delete();
            SelectIndex = null;

            TypedExtension = null;

            _MasterAgreementSelectingEQ_SW_.Delete();
            _MasterAgreementSelectingEQ_SW_._IN_ = null;
            _MasterAgreementSelectingEQ_SW_ = null;

            base.Delete();
        }

        static new public void Build(_ProductTypeSelecting_ _productTypeSelecting_)
        {
            // Each constructor stores itself in its parent (_MasterAgreementSelecting_, then _EQ_,
            // then _SW_). That is what lets the next line reach the object just created, so the
            // order cannot change.
            new _MasterAgreementSelecting_(_productTypeSelecting_);
            new _MasterAgreementSelectingEQ_(_productTypeSelecting_._MasterAgreementSelecting_);
            new _MasterAgreementSelectingEQ_SW_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_);
            new _MasterAgreementSelectingEQ_SW_IN_(_productTypeSelecting_._MasterAgreementSelecting_._EQ_._SW_);
        }
    }
}
