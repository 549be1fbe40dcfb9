/*
 * Joins the JP extension and the VO extension into one combined extension. The definition is
 * registered under EQ_JP with the key "VO" and under EQ_VO with the key "JP", and it sets a
 * back-pointer on each parent. The per-document instance links both parent instances two ways, and
 * Delete unlinks them.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_JP_VO : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_JP __EQ_JP;
        public __EQ_VO __EQ_VO;

        public __EQ_VO_SH_JP _SH;
        public __EQ_VO_IN_JP _IN;

        public __EQ_JP_VO(RuleSet dataStorage)
            : base(dataStorage, "EQ_JP_VO", new[] { new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_JP, "VO"),
                                                    new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO, "JP")})
        {
            __EQ_JP = dataStorage.__EQ_JP;
            __EQ_JP._VO = this;
            __EQ_VO = dataStorage.__EQ_VO;
            __EQ_VO._JP = this;
        }
    }
    public class __EQ_JP_VO_ : TypedExtensionInstance
    {
        public __EQ_JP_ __EQ_JP;
        public __EQ_VO_ __EQ_VO;

        public __EQ_JP_VO TypedExtension;

        public __EQ_VO_SH_JP_ _SH_;
        public __EQ_VO_IN_JP_ _IN_;

        public __EQ_JP_VO_(__EQ_JP_ __eq_JP, __EQ_VO_ __eq_op)
            : base(__eq_JP, __eq_JP.RuleSet.__EQ_JP_VO)
        {
            __EQ_JP = __eq_JP;
            __EQ_JP._VO_ = this;
            __EQ_VO = __eq_op;
            __EQ_VO._JP_ = this;
            TypedExtension = RuleSet.__EQ_JP_VO;

        }
        /// <summary>
        /// This constructor takes _JP_ and _VO_ from the master agreement; both must already exist,
        /// otherwise construction fails with a null dereference.
        /// </summary>
        public __EQ_JP_VO_(_MasterAgreementSelecting_ _mas_)
            : this(_mas_.___._EQ_._JP_, _mas_.___._EQ_._VO_)
        { }

        /// <summary>
        /// The order matters: each parent's back-pointer is cleared before that parent reference is
        /// nulled, then base cleanup runs.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_VO._JP_ = null;
            __EQ_VO = null;
            __EQ_JP._VO_ = null;
            __EQ_JP = null;

            base.Delete();
        }
    }
}
