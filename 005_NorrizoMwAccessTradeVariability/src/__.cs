/*
 * Holds the __ document-type extension and its per-document instance ___, both wired into the
 * master-agreement-selecting objects by cross references. The __ constructor links itself to the
 * rule set's _MasterAgreementSelectingTail. The ___ constructor links itself to the tail instance
 * it receives and to the product-type-selecting document type instance, and Delete unlinks those
 * in turn.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __ : BaseDocumentTypeExtension
    {
        public _MasterAgreementSelectingTail _MasterAgreementSelectingTail;
        public __EQ __EQ;

        public __(RuleSet dataStorage)
            : base(dataStorage)
        {
            this._MasterAgreementSelectingTail = this.RuleSet._MasterAgreementSelectingTail;
            this._MasterAgreementSelectingTail.__ = this;
        }
    }

    public class ___ : TypedExtensionInstance
    {
        public _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;
        public _MasterAgreementSelecting_ _MasterAgreementSelecting_
        {
            get
            {
                return (this._MasterAgreementSelectingTail_._MasterAgreementSelecting_);
            }
        }

        public __ TypedExtension;

        public __EQ_ _EQ_;

        public ___(TypedExtensionInstance _masterAgreementSelectingTail_)
            : base(_masterAgreementSelectingTail_, _masterAgreementSelectingTail_.RuleSet.__)
        {
            // The cast must come before the next lines, because _MasterAgreementSelecting_ reads
            // through this field. An argument of another type throws InvalidCastException.
            this._MasterAgreementSelectingTail_ = (_MasterAgreementSelectingTail_)_masterAgreementSelectingTail_;
            this._MasterAgreementSelectingTail_.___ = this;
            this._MasterAgreementSelecting_._ProductTypeSelecting_.DocumentTypeInstance.__ = this;
            this.TypedExtension = this.RuleSet.__;
        }

        public override void Delete()
        {
            this.TypedExtension = null;
            this._MasterAgreementSelectingTail_.___ = null;
            this.DocumentTypeInstance.__ = null;
            this._MasterAgreementSelectingTail_ = null;
            base.Delete();
        }
    }
}
