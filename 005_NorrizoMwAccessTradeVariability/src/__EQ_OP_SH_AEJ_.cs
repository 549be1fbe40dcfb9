/*
 * Per-document instance of the OP/SH/AEJ combination and the last link of the chain that Build
 * creates. Build constructs ___, __EQ_, the three single instances, the three pair instances and
 * finally this one, each from instances made on earlier lines. Delete tears down this instance and
 * then every instance Build made, in reverse order. The constructor links into its three parents,
 * creates the three flags and the percent-input contributor, mirrors NumberOfOptions into
 * EconomicalQuantity and creates typed sub-instances for flags that start true.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AEJ_ : TypedExtensionInstance, IContributorOf__EQ_OP_SH_EquityOptionPercentInput_, IContributorOf__EQ_OP_EquityOptionPercentInput_
    {
        public __EQ_OP_SH_ __EQ_OP_SH_;
        public __EQ_SH_AEJ_ __EQ_SH_AEJ_;
        public __EQ_AEJ_OP_ __EQ_AEJ_OP_;
        public __EQ_OP_SH_AEJ TypedExtension;

        public __EQ_OP_SH_AEJ__HasFxFeature HasFxFeature;
        public __EQ_OP_SH_AEJ__IsCashSettlement IsCashSettlement;
        public __EQ_OP_SH_AEJ__DeltaCross DeltaCross;

        public __EQ_OP_SH_AEJ_FxFeature_ _FxFeature_;
        public __EQ_OP_SH_AEJ_OptionSubType_ _OptionSubType_;
        public __EQ_OP_SH_AEJ_DeltaCross_ _DeltaCross_;
        __EQ_OP_SH_EquityOptionPercentInput_ _equityOptionPercentInput_;
        public __EQ_OP_SH_AEJ_2005_ _2005_;
        public __EQ_OP_SH_AEJ_2008_ _2008_;

        public __EQ_OP__NumberOfOptions NumberOfOptions;

        /// <summary>
        /// Comes from the typed extension, so it is only valid while TypedExtension is set.
        /// </summary>
        public SharedInfoExtensionSubscribing SharedInfoExtensionSubscribing
        {
            get
            {
                return TypedExtension.__subscribing__EQ_OP_SH_EquityOptionPercentInput;
            }
        }

        __EQ_OP_SH_ IContributorOf__EQ_OP_SH_EquityOptionPercentInput_.__EQ_OP_SH_
        {
            get
            {
                return __EQ_OP_SH_;
            }
        }
        public __EQ_OP_SH_EquityOptionPercentInput_ _EquityOptionPercentInput_
        {
            get
            {
                return _equityOptionPercentInput_;
            }
        }
        public __EQ_OP_SH_AEJ_(__EQ_OP_SH_ __eq_op_sh, __EQ_SH_AEJ_ __eq_sh_AEJ, __EQ_AEJ_OP_ __eq_AEJ_op)
                : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_SH_AEJ)
        {
            this.__EQ_OP_SH_ = __eq_op_sh; this.__EQ_OP_SH_._AEJ_ = this;
            this.__EQ_SH_AEJ_ = __eq_sh_AEJ; this.__EQ_SH_AEJ_._OP_ = this;
            this.__EQ_AEJ_OP_ = __eq_AEJ_op; this.__EQ_AEJ_OP_._SH_ = this;

            TypedExtension = RuleSet.__EQ_OP_SH_AEJ;
            HasFxFeature = new __EQ_OP_SH_AEJ__HasFxFeature(this);
            IsCashSettlement = new __EQ_OP_SH_AEJ__IsCashSettlement(this);
            DeltaCross = new __EQ_OP_SH_AEJ__DeltaCross(this);
            // Created from __EQ_OP_SH_, so that back-link must be assigned first.
            _equityOptionPercentInput_ = new __EQ_OP_SH_EquityOptionPercentInput_(__EQ_OP_SH_);
            NumberOfOptions = __EQ_OP_SH_.__EQ_OP_.NumberOfOptions;
            // Keeps EconomicalQuantity in step with later NumberOfOptions changes; the constructor
            // does not copy the current value.
            NumberOfOptions.ValueChangedEvent += NumberOfOptions_ValueChangedEvent;
            // Flags already true need their typed sub-instances; the null check keeps an existing
            // one from being created again.
            if (HasFxFeature.ValueBoolean && _FxFeature_ == null)
            {
                HasFxFeature.SetTypedVariables();
            }
            if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
            {
                DeltaCross.SetTypedVariables();
            }
            if (IsCashSettlement.ValueBoolean && _OptionSubType_ == null)
            {
                IsCashSettlement.SetTypedVariables();
            }
        }
        void NumberOfOptions_ValueChangedEvent()
        {
            // For example, NumberOfOptions changing to 500 sets EconomicalQuantity.Value to 500.
            __EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
        }
        /// <summary>
        /// Order matters: each constructor receives instances created by earlier lines, e.g. the
        /// OP_SH pair needs _EQ_._OP_ and _EQ_._SH_.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            new ___(_mast_);
            new __EQ_(_mast_.___);
            new __EQ_OP_(_mast_.___._EQ_);
            new __EQ_SH_(_mast_.___._EQ_);
            new __EQ_AEJ_(_mast_.___._EQ_);
            new __EQ_OP_SH_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._SH_);
            new __EQ_SH_AEJ_(_mast_.___._EQ_._SH_, _mast_.___._EQ_._AEJ_);
            new __EQ_AEJ_OP_(_mast_.___._EQ_._AEJ_, _mast_.___._EQ_._OP_);
            new __EQ_OP_SH_AEJ_(_mast_.___._EQ_._OP_._SH_, _mast_.___._EQ_._SH_._AEJ_, _mast_.___._EQ_._AEJ_._OP_);
        }
        public override void Delete()
        {
            // Captured first because the links used to reach it are cleared below.
            _MasterAgreementSelectingTail_ _submast_ = __EQ_AEJ_OP_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;

            // Sub-instances are reset in the reverse of the constructor's order: cash settlement,
            // delta cross, then fx feature.
            if (IsCashSettlement.ValueBoolean && _OptionSubType_ != null)
            {
                IsCashSettlement.ResetTypedVariables(null);
            }
            if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
            {
                DeltaCross.ResetTypedVariables(null);
            }
            if (HasFxFeature.ValueBoolean && _FxFeature_ != null)
            {
                HasFxFeature.ResetTypedVariables(null);
            }
            _equityOptionPercentInput_.Delete();
            _equityOptionPercentInput_ = null;
            DeltaCross.Delete();
            DeltaCross = null;
            IsCashSettlement.Delete();
            IsCashSettlement = null;
            HasFxFeature.Delete();
            HasFxFeature = null;

            __EQ_AEJ_OP_._SH_ = null;
            __EQ_AEJ_OP_ = null;
            __EQ_SH_AEJ_._OP_ = null;
            __EQ_SH_AEJ_ = null;
            __EQ_OP_SH_._AEJ_ = null;
            __EQ_OP_SH_ = null;
            TypedExtension = null;
            base.Delete();
            // With this instance gone, the rest of Build's products are deleted in reverse of
            // creation: pairs before singles, then _EQ_, then ___ last.
            _submast_.___._EQ_._AEJ_._OP_.Delete();
            _submast_.___._EQ_._SH_._AEJ_.Delete();
            _submast_.___._EQ_._OP_._SH_.Delete();
            _submast_.___._EQ_._AEJ_.Delete();
            _submast_.___._EQ_._SH_.Delete();
            _submast_.___._EQ_._OP_.Delete();
            _submast_.___._EQ_.Delete();
            _submast_.___.Delete();
        }
    }
}
