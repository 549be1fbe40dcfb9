/*
 * Per-trade instance of the 2004 definition under EQ_VS_IN_AM. Build creates the parent instance
 * first, then this one, and the constructor registers itself in the parent's _2004_ slot. Delete
 * removes the initialized property and unlinks from the parent. After the base teardown it also
 * deletes the _AM_._VS_._IN_ node of the master-agreement tail.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_VS_IN_AM_2004_
        : TypedExtensionInstance
    {
        public __EQ_VS_IN_AM_ __EQ_VS_IN_AM_;
        public __EQ_VS_IN_AM_2004 TypedExtension;

        public __EQ_VS_IN_AM_2004__initialized initialized;

        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_VS_IN_AM_.Build(_mast_);
            // The parent must exist before this call, because the constructor argument is read
            // from the tail path that Build has just filled.
            new __EQ_VS_IN_AM_2004_(_mast_.___._EQ_._VS_._IN_._AM_);
        }

        public __EQ_VS_IN_AM_2004_(__EQ_VS_IN_AM_ __eq_op_sh_eu_)
        : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_IN_AM_2004)
        {
            this.__EQ_VS_IN_AM_ = __eq_op_sh_eu_;
            this.__EQ_VS_IN_AM_._2004_ = this;

            TypedExtension = this.RuleSet.__EQ_VS_IN_AM_2004;

            initialized = new __EQ_VS_IN_AM_2004__initialized(this);
        }

        public override void Delete()
        {
            initialized.Delete(); initialized = null;

            this.TypedExtension = null;

            // Captured before the parent link is cleared, since the path starts from
            // __EQ_VS_IN_AM_, which becomes null two lines later.
            var _mast_ = __EQ_VS_IN_AM_.__EQ_AM_VS_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            this.__EQ_VS_IN_AM_._2004_ = null;
            this.__EQ_VS_IN_AM_ = null;

            base.Delete();

            _mast_.___._EQ_._AM_._VS_._IN_.Delete();
        }
    }
}
