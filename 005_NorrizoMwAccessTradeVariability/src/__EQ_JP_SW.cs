/*
 * Links __EQ_JP and __EQ_SW through a shared child extension, declared once per RuleSet and
 * instantiated once per document. Construction sets each parent's _SW or _JP slot to the new
 * object. Delete reverses this and then lets the base finish.
 */
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_JP_SW : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_JP __EQ_JP;
        public __EQ_SW __EQ_SW;

        public __EQ_SW_SH_JP _SH;
        public __EQ_SW_IN_JP _IN;

        /// <summary>
        /// __EQ_JP is paired with "SW" and __EQ_SW with "JP". Both parents are read from the
        /// RuleSet, so they must be built first.
        /// </summary>
        public __EQ_JP_SW(RuleSet dataStorage) :
            base(dataStorage, "EQ_JP_SW", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_JP, "SW"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW, "JP")
            })
        {
            __EQ_JP = dataStorage.__EQ_JP;
            __EQ_JP._SW = this;
            __EQ_SW = dataStorage.__EQ_SW;
            __EQ_SW._JP = this;
        }
    }

    // ===== Typed extension declaration ===== 

    public class __EQ_JP_SW_ : TypedExtensionInstance
    {
        public __EQ_JP_ __EQ_JP_;
        public __EQ_SW_ __EQ_SW_;

        public __EQ_JP_SW TypedExtension;

        public __EQ_SW_SH_JP_ _SH_;
        public __EQ_SW_IN_JP_ _IN_;

        public __EQ_JP_SW_(__EQ_JP_ __eq_JP, __EQ_SW_ __eq_op) :
            base(__eq_JP, __eq_JP.RuleSet.__EQ_JP_SW)
        {
            __EQ_JP_ = __eq_JP;
            __EQ_JP_._SW_ = this;
            __EQ_SW_ = __eq_op;
            __EQ_SW_._JP_ = this;
            // TypedExtension is set from the same RuleSet entry that the base call receives, read
            // through the inherited RuleSet member.
            TypedExtension = RuleSet.__EQ_JP_SW;
        }

        public __EQ_JP_SW_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._JP_, _mas_.___._EQ_._SW_)
        {
        }

        public override void Delete()
        {
            TypedExtension = null;
            // Both parents' _JP_ and _SW_ slots are nulled before the local fields, so neither
            // parent keeps pointing at a removed instance.
            __EQ_SW_._JP_ = null;
            __EQ_SW_ = null;
            __EQ_JP_._SW_ = null;
            __EQ_JP_ = null;

            base.Delete();
        }
    }
}
