/*
 * Defines the EQ extension under __ and its per-document instance under ___. The __EQ constructor
 * takes its parent from the rule set's __ and writes itself into that parent's __EQ field, so __
 * must be built first. The instance class does the same with a ___ instance and its _EQ_ field.
 * The child fields are assigned from outside; _EU, for one, is set by the __EQ_EU constructor.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ: MonoInheritingModeDocumentTypeExtension
    {
        public __ __;
        public __EQ_OP _OP;
        public __EQ_VS _VS;
        public __EQ_DS _DS;
        public __EQ_SW _SW;
        public __EQ_VO _VO;
        public __EQ_SH _SH;
        public __EQ_IN _IN;
        public __EQ_AEJ _AEJ;
        public __EQ_AM _AM;
        public __EQ_EU _EU;
        public __EQ_JP _JP;
        public __EQ_EMEA _EMEA;

        public __EQ(RuleSet dataStorage)
            : base(dataStorage, "EQ", dataStorage.__, "EQ")
        {
            this.__ = this.RuleSet.__;
            this.__.__EQ = this;
        }
    }

    public class __EQ_ : TypedExtensionInstance
    {
        public ___ __;

        public __EQ TypedExtension;

        public __EQ_OP_ _OP_;

        public __EQ_VS_ _VS_;

        public __EQ_DS_ _DS_;

        public __EQ_SW_ _SW_;

        public __EQ_VO_ _VO_;

        public __EQ_SH_ _SH_;

        public __EQ_IN_ _IN_;

        public __EQ_AEJ_ _AEJ_;

        public __EQ_AM_ _AM_;

        public __EQ_EU_ _EU_;

        public __EQ_JP_ _JP_;

        public __EQ_EMEA_ _EMEA_;

        public __EQ_(___ __)
            : base(__, __.RuleSet.__EQ)
        {
            this.__ = __;
            this.__._EQ_ = this;
            this.TypedExtension = this.RuleSet.__EQ;
        }

        /// <summary>
        /// Reaches the ___ instance through the master-agreement-selecting instance, so that ___
        /// must already exist. If it is null, the delegated constructor throws
        /// NullReferenceException when it reads RuleSet.
        /// </summary>
        public __EQ_(_MasterAgreementSelecting_ _masterAgreementSelecting_)
            : this(_masterAgreementSelecting_.___)
        { }

        public override void Delete()
        {
            this.TypedExtension = null;
            this.__._EQ_ = null;
            this.__ = null;
            base.Delete();
        }
    }
}
