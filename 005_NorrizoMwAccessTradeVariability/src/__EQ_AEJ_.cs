/*
 * Per-document instance of the AEJ extension, linked both ways to its __EQ_ parent and to the
 * RuleSet's __EQ_AEJ; Delete breaks those links.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ_ : TypedExtensionInstance
    {
        public __EQ_ __EQ;
        public __EQ_AEJ TypedExtension;
        public __EQ_SH_AEJ_ _SH;
        public __EQ_IN_AEJ_ _IN;
        public __EQ_AEJ_OP_ _OP_;
        public __EQ_AEJ_VS_ _VS_;
        public __EQ_AEJ_SW_ _SW_;
        public __EQ_AEJ_VO_ _VO_;
        public __EQ_AEJ_(__EQ_ __eq)
            : base(__eq, __eq.RuleSet.__EQ_AEJ)
        {
            this.__EQ = __eq; this.__EQ._AEJ_ = this;
            TypedExtension = RuleSet.__EQ_AEJ;
        }
        /// <summary>
        /// Shortcut that builds the instance under the _EQ_ reached from a
        /// _MasterAgreementSelecting_.
        /// </summary>
        public __EQ_AEJ_(_MasterAgreementSelecting_ _masterAgreementSelecting_) : this(_masterAgreementSelecting_.___._EQ_) { }
        bool isAlreadyDeleted;
        public override void Delete()
        {
            // A repeated Delete returns at once, so deleting the instance more than once has no
            // further effect.
            if (isAlreadyDeleted)
            {
                return;
            }
            TypedExtension = null;
            __EQ._AEJ_ = null;
            __EQ = null;
            base.Delete();
            isAlreadyDeleted = true;
        }
    }
}
