/*
 * Declares the extension that joins __EQ_AM and __EQ_SW, with one declaration per RuleSet and one
 * instance per document. Both layers keep references to the two parents and register themselves in
 * each parent's _SW or _AM slot. Delete empties those slots again before the base cleanup runs.
 */
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_AM_SW : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_AM __EQ_AM;
        public __EQ_SW __EQ_SW;

        public __EQ_SW_SH_AM _SH;
        public __EQ_SW_IN_AM _IN;

        /// <summary>
        /// __EQ_AM is paired with "SW" and __EQ_SW with "AM". Both must be built on the RuleSet
        /// before this constructor runs.
        /// </summary>
        public __EQ_AM_SW(RuleSet dataStorage) :
            base(dataStorage, "EQ_AM_SW", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM, "SW"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW, "AM")
            })
        {
            __EQ_AM = dataStorage.__EQ_AM;
            __EQ_AM._SW = this;
            __EQ_SW = dataStorage.__EQ_SW;
            __EQ_SW._AM = this;
        }
    }

    // ===== Typed extension declaration ===== 

    public class __EQ_AM_SW_ : TypedExtensionInstance
    {
        public __EQ_AM_ __EQ_AM_;
        public __EQ_SW_ __EQ_SW_;

        public __EQ_AM_SW TypedExtension;

        public __EQ_SW_SH_AM_ _SH_;
        public __EQ_SW_IN_AM_ _IN_;

        /// <summary>
        /// The base receives only the __EQ_AM_ parent and the matching declaration from its
        /// RuleSet. The second parent, __eq_op, is linked in the body.
        /// </summary>
        public __EQ_AM_SW_(__EQ_AM_ __eq_AM, __EQ_SW_ __eq_op) :
            base(__eq_AM, __eq_AM.RuleSet.__EQ_AM_SW)
        {
            __EQ_AM_ = __eq_AM;
            __EQ_AM_._SW_ = this;
            __EQ_SW_ = __eq_op;
            __EQ_SW_._AM_ = this;
            TypedExtension = RuleSet.__EQ_AM_SW;
        }

        public __EQ_AM_SW_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._AM_, _mas_.___._EQ_._SW_)
        {
        }

        public override void Delete()
        {
            TypedExtension = null;
            // The parents' back-pointers are cleared first, while the fields that reach them are
            // still set.
            __EQ_SW_._AM_ = null;
            __EQ_SW_ = null;
            __EQ_AM_._SW_ = null;
            __EQ_AM_ = null;

            base.Delete();
        }
    }
}
