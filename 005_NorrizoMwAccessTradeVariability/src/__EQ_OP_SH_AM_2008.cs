/*
 * Adds the "2008" variant under the OP_SH_AM extension, with two value-less XML properties for
 * Swbml documents. The first emits exchangeLookAlike with true after equityPremium. The second
 * emits methodOfAdjustment with OptionsExchange and is anchored after the first, so the two
 * elements come out in that order. The instance carries no properties of its own. Build creates
 * the OP_SH_AM chain before attaching, and Delete detaches and then deletes the OP_SH_AM instance
 * along with the chain.
 */
using DevExpress.Utils.VisualEffects;
using System.Windows.Forms;
using log4net;
using System.Data.SqlClient;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AM_2008 : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ_OP_SH_AM __EQ_OP_SH_AM;
        public Property_WithoutControl_WithoutValue exchangeLookAlikeIsTrue;
        public Property_WithoutControl_WithoutValue methodOfAdjustment;

        public __EQ_OP_SH_AM_2008(RuleSet dataStorage) : base(dataStorage, "EQ_OP_SH_AM_2008", dataStorage.__EQ_OP_SH_AM, "2008")
        {
            __EQ_OP_SH_AM = dataStorage.__EQ_OP_SH_AM;
            __EQ_OP_SH_AM._2008 = this;
            // The emitted element is exchangeLookAlike even though the field is named
            // exchangeLookAlikeIsTrue.
            exchangeLookAlikeIsTrue = new Property_WithoutControl_WithoutValue(this, "exchangeLookAlike", new PropertyXmlAdapter(
            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "exchangeLookAlike", "true", new XmlAttributeDefinition_None(), RuleSet.__EQ_OP.equityPremium)
            ));
            methodOfAdjustment = new Property_WithoutControl_WithoutValue(this, "methodOfAdjustment", new PropertyXmlAdapter(
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "methodOfAdjustment", "OptionsExchange", new XmlAttributeDefinition_None(), exchangeLookAlikeIsTrue)
            ));
        }
    }

    public class __EQ_OP_SH_AM_2008_ : TypedExtensionInstance
    {
        public __EQ_OP_SH_AM_ __EQ_OP_SH_AM_;
        public __EQ_OP_SH_AM_2008 TypedExtension;

        public __EQ_OP_SH_AM_2008_(__EQ_OP_SH_AM_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_AM_2008)
        {
            __EQ_OP_SH_AM_ = __eq_op_sh_eu_;
            __EQ_OP_SH_AM_._2008_ = this;
            TypedExtension = RuleSet.__EQ_OP_SH_AM_2008;
        }

        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_OP_SH_AM_.Build(_mast_);
            new __EQ_OP_SH_AM_2008_(_mast_.___._EQ_._OP_._SH_._AM_);
        }

        public override void Delete()
        {
            TypedExtension = null;

            // Taken before __EQ_OP_SH_AM_ is cleared, because the chain is reachable only through
            // that link.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_OP_SH_AM_.__EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_OP_SH_AM_._2008_ = null;
            __EQ_OP_SH_AM_ = null;

            base.Delete();

            // Deleting the OP_SH_AM instance reached here removes every object Build created.
            _mast_.___._EQ_._AM_._OP_._SH_.Delete();
        }
    }
}
