/*
 * Pairs __EQ_EU with __EQ_SW: the declaration class is created once from a RuleSet, and the
 * instance class once per document. Each constructor records both parents and sets the parent's
 * _SW or _EU reference to itself. Delete nulls those references and the local fields before
 * calling base.Delete.
 */
using System.Windows.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_EU_SW : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_EU __EQ_EU;
        public __EQ_SW __EQ_SW;

        public __EQ_SW_SH_EU _SH;
        public __EQ_SW_IN_EU _IN;

        /// <summary>
        /// The identification array lists __EQ_EU under "SW" and __EQ_SW under "EU". A RuleSet that
        /// lacks either one fails when the body dereferences it.
        /// </summary>
        public __EQ_EU_SW(RuleSet dataStorage) :
            base(dataStorage, "EQ_EU_SW", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "SW"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SW, "EU")
            })
        {
            __EQ_EU = dataStorage.__EQ_EU;
            __EQ_EU._SW = this;
            __EQ_SW = dataStorage.__EQ_SW;
            __EQ_SW._EU = this;
        }
    }

    // ===== Typed extension declaration ===== 

    public class __EQ_EU_SW_ : TypedExtensionInstance
    {
        public __EQ_EU_ __EQ_EU_;
        public __EQ_SW_ __EQ_SW_;

        public __EQ_EU_SW TypedExtension;

        public __EQ_SW_SH_EU_ _SH_;
        public __EQ_SW_IN_EU_ _IN_;

        public __EQ_EU_SW_(__EQ_EU_ __eq_eu, __EQ_SW_ __eq_op) :
            base(__eq_eu, __eq_eu.RuleSet.__EQ_EU_SW)
        {
            __EQ_EU_ = __eq_eu;
            __EQ_EU_._SW_ = this;
            __EQ_SW_ = __eq_op;
            __EQ_SW_._EU_ = this;
            TypedExtension = RuleSet.__EQ_EU_SW;
        }

        /// <summary>
        /// Requires _mas_.___._EQ_ to already hold both the _EU_ and _SW_ instances, which it
        /// forwards to the main constructor.
        /// </summary>
        public __EQ_EU_SW_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._EU_, _mas_.___._EQ_._SW_)
        {
        }

        public override void Delete()
        {
            TypedExtension = null;
            // Unlinks the __EQ_SW_ side and then the __EQ_EU_ side, each before dropping the field
            // used to reach it.
            __EQ_SW_._EU_ = null;
            __EQ_SW_ = null;
            __EQ_EU_._SW_ = null;
            __EQ_EU_ = null;

            base.Delete();
        }
    }
}
