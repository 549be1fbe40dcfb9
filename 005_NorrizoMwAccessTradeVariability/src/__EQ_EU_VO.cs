/*
 * Joins the EU extension and the VO extension into one combined extension. The definition is
 * registered under EQ_EU with the key "VO" and under EQ_VO with the key "EU", and each parent gets
 * a back-pointer to it. The per-document instance links both parent instances in the same way, and
 * Delete removes those links.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_EU_VO : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_EU __EQ_EU;
        public __EQ_VO __EQ_VO;

        public __EQ_VO_SH_EU _SH;
        public __EQ_VO_IN_EU _IN;

        public __EQ_EU_VO(RuleSet dataStorage)
            : base(dataStorage, "EQ_EU_VO", new[] { new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "VO"),
                                                    new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO, "EU")})
        {
            __EQ_EU = dataStorage.__EQ_EU;
            __EQ_EU._VO = this;
            __EQ_VO = dataStorage.__EQ_VO;
            __EQ_VO._EU = this;
        }
    }
    public class __EQ_EU_VO_ : TypedExtensionInstance
    {
        public __EQ_EU_ __EQ_EU;
        public __EQ_VO_ __EQ_VO;

        public __EQ_EU_VO TypedExtension;

        public __EQ_VO_SH_EU_ _SH_;
        public __EQ_VO_IN_EU_ _IN_;

        public __EQ_EU_VO_(__EQ_EU_ __eq_eu, __EQ_VO_ __eq_op)
            : base(__eq_eu, __eq_eu.RuleSet.__EQ_EU_VO)
        {
            __EQ_EU = __eq_eu;
            __EQ_EU._VO_ = this;
            __EQ_VO = __eq_op;
            __EQ_VO._EU_ = this;
            TypedExtension = RuleSet.__EQ_EU_VO;

        }
        /// <summary>
        /// This constructor takes _EU_ and _VO_ from the master agreement; if either is null,
        /// construction fails with a null dereference.
        /// </summary>
        public __EQ_EU_VO_(_MasterAgreementSelecting_ _mas_)
            : this(_mas_.___._EQ_._EU_, _mas_.___._EQ_._VO_)
        { }

        /// <summary>
        /// Back-pointers are cleared on both parents before their references are dropped, then base
        /// cleanup runs.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_VO._EU_ = null;
            __EQ_VO = null;
            __EQ_EU._VO_ = null;
            __EQ_EU = null;

            base.Delete();
        }
    }
}
