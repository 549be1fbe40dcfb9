/*
 * Joins the EMEA extension and the VO extension into one combined extension. The definition is
 * registered under EQ_EMEA with the key "VO" and under EQ_VO with the key "EMEA", and it sets
 * back-pointers on both parents. The per-document instance links its two parent instances in the
 * same two-way manner, and Delete undoes those links.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_EMEA_VO : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_EMEA __EQ_EMEA;
        public __EQ_VO __EQ_VO;

        public __EQ_VO_SH_EMEA _SH;
        public __EQ_VO_IN_EMEA _IN;

        public __EQ_EMEA_VO(RuleSet dataStorage)
            : base(dataStorage, "EQ_EMEA_VO", new[] { new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EMEA, "VO"),
                                                    new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO, "EMEA")})
        {
            __EQ_EMEA = dataStorage.__EQ_EMEA;
            __EQ_EMEA._VO = this;
            __EQ_VO = dataStorage.__EQ_VO;
            __EQ_VO._EMEA = this;
        }
    }
    public class __EQ_EMEA_VO_ : TypedExtensionInstance
    {
        public __EQ_EMEA_ __EQ_EMEA;
        public __EQ_VO_ __EQ_VO;

        public __EQ_EMEA_VO TypedExtension;

        public __EQ_VO_SH_EMEA_ _SH_;
        public __EQ_VO_IN_EMEA_ _IN_;

        public __EQ_EMEA_VO_(__EQ_EMEA_ __eq_emea, __EQ_VO_ __eq_op)
            : base(__eq_emea, __eq_emea.RuleSet.__EQ_EMEA_VO)
        {
            __EQ_EMEA = __eq_emea;
            __EQ_EMEA._VO_ = this;
            __EQ_VO = __eq_op;
            __EQ_VO._EMEA_ = this;
            TypedExtension = RuleSet.__EQ_EMEA_VO;
        }
        /// <summary>
        /// This constructor takes the _EMEA_ and _VO_ instances from the master agreement, so both
        /// must be built before it is called; a null _EMEA_ fails when the base call reads its
        /// RuleSet.
        /// </summary>
        public __EQ_EMEA_VO_(_MasterAgreementSelecting_ _mas_)
            : this(_mas_.___._EQ_._EMEA_, _mas_.___._EQ_._VO_)
        { }

        /// <summary>
        /// Each back-pointer is cleared while its parent reference is still valid, and only then is
        /// that reference nulled.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_VO._EMEA_ = null;
            __EQ_VO = null;
            __EQ_EMEA._VO_ = null;
            __EQ_EMEA = null;

            base.Delete();
        }
    }
}
