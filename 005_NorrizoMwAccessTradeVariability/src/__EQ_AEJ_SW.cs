/*
 * Declares the extension that joins __EQ_AEJ and __EQ_SW, once as a rule-set declaration and once
 * as a per-document instance. Each constructor stores its two parents and writes itself into a
 * back-pointer on each of them. The instance's Delete clears those back-pointers and then calls
 * the base.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_AEJ_SW : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_AEJ __EQ_AEJ;
        public __EQ_SW __EQ_SW;

        public __EQ_SW_SH_AEJ _SH;
        public __EQ_SW_IN_AEJ _IN;

        /// <summary>
        /// Each parent is paired with the other parent's suffix. Both parents must already exist on
        /// the RuleSet, because the body dereferences them.
        /// </summary>
        public __EQ_AEJ_SW(RuleSet dataStorage) :
            base(dataStorage, "EQ_AEJ_SW", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AEJ, "SW"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW, "AEJ")
            })
        {
            __EQ_AEJ = dataStorage.__EQ_AEJ;
            __EQ_AEJ._SW = this;
            __EQ_SW = dataStorage.__EQ_SW;
            __EQ_SW._AEJ = this;
        }
    }

    // ===== Typed extension declaration ===== 

    public class __EQ_AEJ_SW_ : TypedExtensionInstance
    {
        public __EQ_AEJ_ __EQ_AEJ;
        public __EQ_SW_ __EQ_SW;

        public __EQ_AEJ_SW TypedExtension;

        public __EQ_SW_SH_AEJ_ _SH_;
        public __EQ_SW_IN_AEJ_ _IN_;

        public __EQ_AEJ_SW_(__EQ_AEJ_ __eq_AEJ, __EQ_SW_ __eq_op) :
            base(__eq_AEJ, __eq_AEJ.RuleSet.__EQ_AEJ_SW)
        {
            __EQ_AEJ = __eq_AEJ;
            __EQ_AEJ._SW_ = this;
            __EQ_SW = __eq_op;
            __EQ_SW._AEJ_ = this;
            TypedExtension = RuleSet.__EQ_AEJ_SW;
        }

        /// <summary>
        /// Looks up the already-built __EQ_AEJ_ and __EQ_SW_ instances through _mas_ and passes
        /// them to the main constructor.
        /// </summary>
        public __EQ_AEJ_SW_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._AEJ_, _mas_.___._EQ_._SW_)
        {
        }

        public override void Delete()
        {
            TypedExtension = null;
            // Each back-pointer is cleared before the field that reaches its parent, because that
            // field is needed to get to it.
            __EQ_SW._AEJ_ = null;
            __EQ_SW = null;
            __EQ_AEJ._SW_ = null;
            __EQ_AEJ = null;

            base.Delete();
        }
    }
}
