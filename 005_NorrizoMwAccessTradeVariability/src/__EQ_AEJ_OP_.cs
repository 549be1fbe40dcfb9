/*
 * Per-document instance of the combined AEJ/OP extension: the constructor links it into both
 * parent instances and creates its OTC_or_XCH property instance, and Delete undoes this in
 * reverse.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_OP_ : TypedExtensionInstance
    {
        public __EQ_AEJ_ __EQ_AEJ;
        public __EQ_OP_ __EQ_OP;
        public __EQ_AEJ_OP TypedExtension;
        public __EQ_AEJ_OP__OTC_or_XCH OTC_or_XCH;
        public __EQ_OP_SH_AEJ_ _SH_;
        public __EQ_OP_IN_AEJ_ _IN_;
        public __EQ_AEJ_OP_(__EQ_AEJ_ __eq_AEJ, __EQ_OP_ __eq_op)
            : base(__eq_AEJ, __eq_AEJ.RuleSet.__EQ_AEJ_OP)
        {
            this.__EQ_AEJ = __eq_AEJ; this.__EQ_AEJ._OP_ = this;
            this.__EQ_OP = __eq_op; this.__EQ_OP._AEJ_ = this;
            TypedExtension = RuleSet.__EQ_AEJ_OP;
            OTC_or_XCH = new __EQ_AEJ_OP__OTC_or_XCH(this);
        }
        /// <summary>
        /// Builds from the _AEJ_ and _OP_ instances under the _EQ_ of the given
        /// _MasterAgreementSelecting_, so both must exist first.
        /// </summary>
        public __EQ_AEJ_OP_(_MasterAgreementSelecting_ _mas_) :
            this(_mas_.___._EQ_._AEJ_,
                      _mas_.___._EQ_._OP_)
        {

        }
        public override void Delete()
        {
            // Deletes the child property before clearing the links it was created through.
            OTC_or_XCH.Delete();
            OTC_or_XCH = null;

            TypedExtension = null;
            __EQ_OP._AEJ_ = null;
            __EQ_OP = null;
            __EQ_AEJ._OP_ = null;
            __EQ_AEJ = null;
            base.Delete();
        }
    }
}
