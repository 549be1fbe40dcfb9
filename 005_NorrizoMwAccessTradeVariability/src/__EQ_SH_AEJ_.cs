/*
 * Per-document instance of the SH/AEJ combination, linked both ways to its __EQ_SH_ and __EQ_AEJ_
 * instances; Delete clears both links before the base deletion.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SH_AEJ_ : TypedExtensionInstance
    {
        public __EQ_SH_ __EQ_SH;
        public __EQ_AEJ_ __EQ_AEJ;
        public __EQ_SH_AEJ TypedExtension;
        public __EQ_OP_SH_AEJ_ _OP_;
        public __EQ_VS_SH_AEJ_ _VS_;
        public __EQ_SW_SH_AEJ_ _SW_;
        public __EQ_VO_SH_AEJ_ _VO_;

        public __EQ_SH_AEJ_(__EQ_SH_ __eq_sh, __EQ_AEJ_ __eq_AEJ)
            : base(__eq_sh, __eq_sh.RuleSet.__EQ_SH_AEJ)
        {
            this.__EQ_SH = __eq_sh; __EQ_SH._AEJ_ = this;
            this.__EQ_AEJ = __eq_AEJ; __EQ_AEJ._SH = this;
            TypedExtension = RuleSet.__EQ_SH_AEJ;
        }
        /// <summary>
        /// Builds from the _SH_ and _AEJ_ instances under the _EQ_ of a _MasterAgreementSelecting_,
        /// so both must be created first.
        /// </summary>
        public __EQ_SH_AEJ_(_MasterAgreementSelecting_ _mas_) :
            this(_mas_.___._EQ_._SH_,
                      _mas_.___._EQ_._AEJ_)
        {

        }
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_AEJ._SH = null;
            __EQ_AEJ = null;
            __EQ_SH._AEJ_ = null;
            __EQ_SH = null;
            base.Delete();
        }
    }
}
