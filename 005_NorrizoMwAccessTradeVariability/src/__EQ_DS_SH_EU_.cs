namespace Norrizo.MwAccess.TradeVariability
{

    /// <summary>
    /// Typed instance tying together the dividend swap, single share and EU instances of one deal.
    /// </summary>
    public class __EQ_DS_SH_EU_ : TypedExtensionInstance
    {
        public __EQ_DS_SH_ __EQ_DS_SH_;
        public __EQ_SH_EU_ __EQ_SH_EU_;
        public __EQ_EU_DS_ __EQ_EU_DS_;
        public __EQ_DS_SH_EU TypedExtension;
        public __EQ_DS_SH_EU__RelatedExchangeId RelatedExchangeId;
        public __EQ_DS_SH_EU_2006_ _2006_;

        public __EQ_DS_SH_EU_(__EQ_DS_SH_ __eq_op_sh, __EQ_SH_EU_ __eq_sh_eu, __EQ_EU_DS_ __eq_eu_op) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_DS_SH_EU)
        {
            __EQ_DS_SH_ = __eq_op_sh;
            __EQ_DS_SH_._EU_ = this;
            __EQ_SH_EU_ = __eq_sh_eu;
            __EQ_SH_EU_._DS_ = this;
            __EQ_EU_DS_ = __eq_eu_op;
            __EQ_EU_DS_._SH_ = this;
            TypedExtension = RuleSet.__EQ_DS_SH_EU;
            RelatedExchangeId = new __EQ_DS_SH_EU__RelatedExchangeId(this);
        }

        /// <summary>
        /// Parents are created before the children that link to them. Each pairwise node must exist
        /// before the triple node is built.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            // "__EQ" is a nested subset of "__DS" (the document type extension defining the plain-text whose role consists in describing a hierarchical FpML messagge through several related data tables). Therefore, "__EQ" must be instantiated BEFORE "__EQ_DS" !!!
            new ___(_mast_);
            new __EQ_(_mast_.___);
            new __EQ_DS_(_mast_.___._EQ_);
            new __EQ_SH_(_mast_.___._EQ_);
            new __EQ_EU_(_mast_.___._EQ_);
            new __EQ_DS_SH_(_mast_.___._EQ_._DS_, _mast_.___._EQ_._SH_);
            new __EQ_SH_EU_(_mast_.___._EQ_._SH_, _mast_.___._EQ_._EU_);
            new __EQ_EU_DS_(_mast_.___._EQ_._EU_, _mast_.___._EQ_._DS_);
            new __EQ_DS_SH_EU_(_mast_.___._EQ_._DS_._SH_, _mast_.___._EQ_._SH_._EU_, _mast_.___._EQ_._EU_._DS_);
        }

        public override void Delete()
        {
            // save "TypedInstance" to a local variable, since it must not be deleted until the last statement of the current method
            _MasterAgreementSelectingTail_ _mast_=__EQ_EU_DS_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;

            RelatedExchangeId.Delete();
            RelatedExchangeId=null;
            TypedExtension=null;
            __EQ_EU_DS_._SH_=null;
            __EQ_EU_DS_=null;
            __EQ_SH_EU_._DS_=null;
            __EQ_SH_EU_=null;
            __EQ_DS_SH_._EU_=null;
            __EQ_DS_SH_=null;

            // call the "Delete" method of the immediately super class
            // this can be crucial since the "TypedInstance" may be deleted inside this method,
            // depending on the amount of links still existing with higher-level classes (like "TradeDataStorageExtension"] or "TradeVariability");
            // by the way, this must be executed before calling the "Delete" method of "TypedInstance",
            // otherwise this method crashes, since "TypedInstance" is not possible to access anymore
            base.Delete();

            // delete the yellow lining while eventually deleting "TypedInstance"
            _mast_.___._EQ_._EU_._DS_.Delete();
            _mast_.___._EQ_._SH_._EU_.Delete();
            _mast_.___._EQ_._DS_._SH_.Delete();
            _mast_.___._EQ_._EU_.Delete();
            _mast_.___._EQ_._SH_.Delete();
            _mast_.___._EQ_._DS_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
    }
}
