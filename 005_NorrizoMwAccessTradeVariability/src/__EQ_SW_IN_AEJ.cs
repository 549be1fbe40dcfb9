/*
 * Declares the extension that sits under three parents, __EQ_SW_IN, __EQ_IN_AEJ and __EQ_AEJ_SW,
 * together with its per-document instance. Both layers register themselves on a back-pointer of
 * each parent. Build creates the whole chain of instances from an _MasterAgreementSelectingTail_,
 * from the root down to this one, and the instance's Delete tears that same chain down again.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_SW_IN_AEJ : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_SW_IN __EQ_SW_IN;
        public __EQ_IN_AEJ __EQ_IN_AEJ;
        public __EQ_AEJ_SW __EQ_AEJ_SW;

        public __EQ_SW_IN_AEJ_2005 _2005;
        public __EQ_SW_IN_AEJ_2009 _2009;

        /// <summary>
        /// Each parent is paired with the one name part its own name lacks: "AEJ", "SW" and "IN".
        /// </summary>
        public __EQ_SW_IN_AEJ(RuleSet ruleSet) :
            base(ruleSet, "EQ_SW_IN_AEJ", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SW_IN, "AEJ"),
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_AEJ, "SW"),
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_SW, "IN")
            })
        {
            __EQ_SW_IN = ruleSet.__EQ_SW_IN;
            __EQ_SW_IN._AEJ = this;
            __EQ_IN_AEJ = ruleSet.__EQ_IN_AEJ;
            __EQ_IN_AEJ._SW = this;
            __EQ_AEJ_SW = ruleSet.__EQ_AEJ_SW;
            __EQ_AEJ_SW._IN = this;
        }
    }

    // ===== Typed extension declaration ===== 
    public class __EQ_SW_IN_AEJ_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_ __EQ_SW_IN_;
        public __EQ_IN_AEJ_ __EQ_IN_AEJ_;
        public __EQ_AEJ_SW_ __EQ_AEJ_SW_;

        public __EQ_SW_IN_AEJ TypedExtension;

        public __EQ_SW_IN_AEJ_2005_ _2005_;
        public __EQ_SW_IN_AEJ_2009_ _2009_;

        public __EQ_SW_IN_AEJ_(__EQ_SW_IN_ __eq_sw_sh, __EQ_IN_AEJ_ __eq_sh_AEJ,
            __EQ_AEJ_SW_ __eq_AEJ_op) :
            base(__eq_sw_sh, __eq_sw_sh.RuleSet.__EQ_SW_IN_AEJ)
        {
            __EQ_SW_IN_ = __eq_sw_sh;
            __EQ_SW_IN_._AEJ_ = this;
            __EQ_IN_AEJ_ = __eq_sh_AEJ;
            __EQ_IN_AEJ_._SW_ = this;
            __EQ_AEJ_SW_ = __eq_AEJ_op;
            __EQ_AEJ_SW_._IN_ = this;
            TypedExtension = RuleSet.__EQ_SW_IN_AEJ;
        }

        /// <summary>
        /// Order matters here: each constructor reads instances made by earlier lines through
        /// _mast_.___._EQ_. So the root and the single extensions come first, then the three pairs,
        /// then this triple.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            new ___(_mast_);
            new __EQ_(_mast_.___);
            new __EQ_SW_(_mast_.___._EQ_);
            new __EQ_IN_(_mast_.___._EQ_);
            new __EQ_AEJ_(_mast_.___._EQ_);

            new __EQ_SW_IN_(_mast_.___._EQ_._SW_, _mast_.___._EQ_._IN_);
            new __EQ_IN_AEJ_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._AEJ_);
            new __EQ_AEJ_SW_(_mast_.___._EQ_._AEJ_, _mast_.___._EQ_._SW_);

            new __EQ_SW_IN_AEJ_(_mast_.___._EQ_._SW_._IN_, _mast_.___._EQ_._IN_._AEJ_, _mast_.___._EQ_._AEJ_._SW_);
        }

        public override void Delete()
        {
            // Captured before the links are nulled, because once __EQ_AEJ_SW_ is cleared this path
            // is the only way back to the tail.
            _MasterAgreementSelectingTail_ _mast = __EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_AEJ_SW_._IN_ = null;
            __EQ_SW_IN_._AEJ_ = null;
            __EQ_IN_AEJ_._SW_ = null;
            __EQ_SW_IN_ = null;
            __EQ_IN_AEJ_ = null;
            __EQ_AEJ_SW_ = null;
            TypedExtension = null;

            base.Delete();

            // After its own base cleanup, the instance deletes the pairs, then the singles, then
            // the root ones, in the reverse of Build's order.
            _mast.___._EQ_._AEJ_._SW_.Delete();
            _mast.___._EQ_._IN_._AEJ_.Delete();
            _mast.___._EQ_._SW_._IN_.Delete();
            _mast.___._EQ_._AEJ_.Delete();
            _mast.___._EQ_._IN_.Delete();
            _mast.___._EQ_._SW_.Delete();
            _mast.___._EQ_.Delete();
            _mast.___.Delete();
        }
    }
}
