/*
 * Adds the "2004" variant under the OP_SH_AM extension. At type level it holds an initialized flag
 * and a value-less methodOfAdjustment property. Its XML adapter targets Swbml documents, placing
 * methodOfAdjustment with CalculationAgent after equityPremium in
 * equityOptionTransactionSupplement. The instance attaches to an existing __EQ_OP_SH_AM_, and its
 * Build creates that whole chain first. Its Delete removes the flag, detaches, and then deletes
 * the OP_SH_AM instance, which tears down the rest of the chain.
 */
using DevExpress.Utils.VisualEffects;
using System.Windows.Forms;
using log4net;
using System.Data.SqlClient;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AM_2004 : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ_OP_SH_AM __EQ_OP_SH_AM;
        public Property_WithoutControl_Boolean initialized;
        public Property_WithoutControl_WithoutValue methodOfAdjustment;

        public __EQ_OP_SH_AM_2004(RuleSet dataStorage) : base(dataStorage, "EQ_OP_SH_AM_2004", dataStorage.__EQ_OP_SH_AM, "2004")
        {
            __EQ_OP_SH_AM = dataStorage.__EQ_OP_SH_AM;
            __EQ_OP_SH_AM._2004 = this;
            initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
            methodOfAdjustment = new Property_WithoutControl_WithoutValue(this, "methodOfAdjustment", new PropertyXmlAdapter(
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.equityOptionTransactionSupplement, "methodOfAdjustment", "CalculationAgent", new XmlAttributeDefinition_None(), RuleSet.__EQ_OP.equityPremium)
            ));
        }
    }

    public class __EQ_OP_SH_AM_2004_ : TypedExtensionInstance
    {
        public __EQ_OP_SH_AM_ __EQ_OP_SH_AM_;
        public __EQ_OP_SH_AM_2004 TypedExtension;
        public __EQ_OP_SH_AM_2004__initialized initialized;

        public __EQ_OP_SH_AM_2004_(__EQ_OP_SH_AM_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_AM_2004)
        {
            __EQ_OP_SH_AM_ = __eq_op_sh_eu_;
            __EQ_OP_SH_AM_._2004_ = this;
            TypedExtension = RuleSet.__EQ_OP_SH_AM_2004;

            initialized = new __EQ_OP_SH_AM_2004__initialized(this);
        }

        /// <summary>
        /// Builds the base chain first, because the constructor below reaches it through
        /// _mast_.___._EQ_._OP_._SH_._AM_.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_OP_SH_AM_.Build(_mast_);
            new __EQ_OP_SH_AM_2004_(_mast_.___._EQ_._OP_._SH_._AM_);
        }

        public override void Delete()
        {
            initialized.Delete();
            initialized = null;
            TypedExtension = null;

            // Captured before __EQ_OP_SH_AM_ is cleared, since that link is the only route back to
            // the chain.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_OP_SH_AM_.__EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_OP_SH_AM_._2004_ = null;
            __EQ_OP_SH_AM_ = null;

            base.Delete();

            // This path leads through the AM_OP pair to the OP_SH_AM instance, and deleting that
            // instance removes the whole chain Build created.
            _mast_.___._EQ_._AM_._OP_._SH_.Delete();
        }
    }

    public class __EQ_OP_SH_AM_2004__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_SH_AM_2004_ __EQ_OP_SH_AM_2004_;

        public __EQ_OP_SH_AM_2004__initialized(__EQ_OP_SH_AM_2004_ __eq_op_sh_eu_2004_) : base(__eq_op_sh_eu_2004_, __eq_op_sh_eu_2004_.TypedExtension.initialized)
        {
            __EQ_OP_SH_AM_2004_ = __eq_op_sh_eu_2004_;
        }

        /// <summary>
        /// Left empty, so this instance assigns no starting value to the flag.
        /// </summary>
        public override void InitializeValue()
        {
        }

        public override void Delete()
        {
            __EQ_OP_SH_AM_2004_ = null;
            base.Delete();
        }
    }
}
