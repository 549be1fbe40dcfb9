/*
 * Joins the AM extension and the VO extension into one combined extension that both parents know
 * about. The definition registers under EQ_AM with the key "VO" and under EQ_VO with the key "AM",
 * and it sets a back-pointer on each parent. The instance does the same for a document's two
 * parent instances. The constructor that takes a master-agreement object pulls both parents from
 * it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AM_VO : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_AM __EQ_AM;
        public __EQ_VO __EQ_VO;

        public __EQ_VO_SH_AM _SH;
        public __EQ_VO_IN_AM _IN;

        public __EQ_AM_VO(RuleSet dataStorage)
            : base(dataStorage, "EQ_AM_VO", new[] { new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM, "VO"),
                                                    new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO, "AM")})
        {
            __EQ_AM = dataStorage.__EQ_AM;
            __EQ_AM._VO = this;
            __EQ_VO = dataStorage.__EQ_VO;
            __EQ_VO._AM = this;
        }
    }
    public class __EQ_AM_VO_ : TypedExtensionInstance
    {
        public __EQ_AM_ __EQ_AM;
        public __EQ_VO_ __EQ_VO;

        public __EQ_AM_VO TypedExtension;

        public __EQ_VO_SH_AM_ _SH_;
        public __EQ_VO_IN_AM_ _IN_;

        public __EQ_AM_VO_(__EQ_AM_ __eq_AM, __EQ_VO_ __eq_op)
            : base(__eq_AM, __eq_AM.RuleSet.__EQ_AM_VO)
        {
            __EQ_AM = __eq_AM;
            __EQ_AM._VO_ = this;
            __EQ_VO = __eq_op;
            __EQ_VO._AM_ = this;
            TypedExtension = RuleSet.__EQ_AM_VO;
        }
        /// <summary>
        /// Both _AM_ and _VO_ must already exist on the master agreement; a null _AM_ throws when
        /// the base call reads its RuleSet.
        /// </summary>
        public __EQ_AM_VO_(_MasterAgreementSelecting_ _mas_)
            : this(_mas_.___._EQ_._AM_, _mas_.___._EQ_._VO_)
        { }

        /// <summary>
        /// Each parent's back-pointer is cleared before that parent reference is set to null, and
        /// base cleanup runs last.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_VO._AM_ = null;
            __EQ_VO = null;
            __EQ_AM._VO_ = null;
            __EQ_AM = null;

            base.Delete();
        }
    }
}
