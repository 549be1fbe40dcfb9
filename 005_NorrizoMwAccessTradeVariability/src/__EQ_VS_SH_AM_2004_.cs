/*
 * Per-trade instance of the 2004 definition under EQ_VS_SH_AM. Build creates the parent instance
 * first, then this one, and the constructor registers itself in the parent's _2004_ slot. Delete
 * removes the initialized property and unlinks from the parent. After the base teardown it also
 * deletes the _AM_._VS_._SH_ node of the master-agreement tail.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_SH_AM_2004_
        : TypedExtensionInstance
    {
        public __EQ_VS_SH_AM_ __EQ_VS_SH_AM_;
        public __EQ_VS_SH_AM_2004 TypedExtension;

        public __EQ_VS_SH_AM_2004__initialized initialized;

        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_VS_SH_AM_.Build(_mast_);
            new __EQ_VS_SH_AM_2004_(_mast_.___._EQ_._VS_._SH_._AM_);
        }

        /// <summary>
        /// Read through the parent, so it throws a NullReferenceException after Delete has cleared
        /// __EQ_VS_SH_AM_.
        /// </summary>
        public __EQ_VS_SH_ __EQ_VS_SH_ { get { return __EQ_VS_SH_AM_.__EQ_VS_SH_; } }

        public __EQ_VS_SH_AM_2004_(__EQ_VS_SH_AM_ __eq_op_sh_eu_)
        : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_SH_AM_2004)
        {
            this.__EQ_VS_SH_AM_ = __eq_op_sh_eu_;
            this.__EQ_VS_SH_AM_._2004_ = this;

            TypedExtension = this.RuleSet.__EQ_VS_SH_AM_2004;

            initialized = new __EQ_VS_SH_AM_2004__initialized(this);
        }

        public override void Delete()
        {
            initialized.Delete(); initialized = null;

            this.TypedExtension = null;

            // Captured while the parent link still exists, because the path starts from
            // __EQ_VS_SH_AM_, which is cleared just after.
            var _mast_ = __EQ_VS_SH_AM_.__EQ_AM_VS_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            this.__EQ_VS_SH_AM_._2004_ = null;
            this.__EQ_VS_SH_AM_ = null;

            base.Delete();

            _mast_.___._EQ_._AM_._VS_._SH_.Delete();
        }
    }
}
