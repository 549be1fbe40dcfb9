/*
 * Defines the EQ_EU extension beneath EQ and its per-document instance beneath the EQ instance. On
 * construction, each writes itself into its parent's _EU or _EU_ field. The base receives the
 * joined code "EQ_EU", the parent __EQ and the segment "EU".
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_EU : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ __EQ;
        public __EQ_EU_OP _OP;
        public __EQ_EU_VS _VS;
        public __EQ_EU_DS _DS;
        public __EQ_EU_SW _SW;
        public __EQ_EU_VO _VO;
        public __EQ_SH_EU _SH;
        public __EQ_IN_EU _IN;

        public __EQ_EU(RuleSet dataStorage)
            : base(dataStorage, "EQ_EU", dataStorage.__EQ, "EU")
        {
            this.__EQ = dataStorage.__EQ;
            this.__EQ._EU = this;
        }
    }

    public class __EQ_EU_ : TypedExtensionInstance
    {
        public __EQ_ __EQ;

        public __EQ_EU TypedExtension;

        public __EQ_SH_EU_ _SH;
        public __EQ_IN_EU_ _IN;

        public __EQ_EU_OP_ _OP_;

        public __EQ_EU_VS_ _VS_;

        public __EQ_EU_DS_ _DS_;

        public __EQ_EU_SW_ _SW_;

        public __EQ_EU_VO_ _VO_;

        private bool isAlreadyDeleted = false;
        public __EQ_EU_(__EQ_ __eq)
            : base(__eq, __eq.RuleSet.__EQ_EU)
        {
            this.__EQ = __eq;
            this.__EQ._EU_ = this;
            this.TypedExtension = this.RuleSet.__EQ_EU;
        }

        public __EQ_EU_(_MasterAgreementSelecting_ _masterAgreementSelecting_)
            : this(_masterAgreementSelecting_.___._EQ_)
        { }

        public override void Delete()
        {
            // Repeated Delete calls return here. The flag is set only after base.Delete completes,
            // so later calls skip the unlinking that would otherwise dereference the now-null
            // __EQ.
            if (this.isAlreadyDeleted) return;

            this.TypedExtension = null;
            this.__EQ._EU_ = null;
            this.__EQ = null;
            base.Delete();
            this.isAlreadyDeleted = true;
        }
    }
}
