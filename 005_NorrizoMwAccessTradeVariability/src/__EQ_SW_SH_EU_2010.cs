/*
 * Declares the 2010 variant under its parent extension, together with an instance class that the
 * static Build attaches once the parent chain exists. The declaration carries two booleans,
 * IsReturnTotal and initialized, which have no control and no XML mapping. IsReturnTotal is handed
 * to the ReturnTotal supplement declaration as a base argument.
 */
using log4net;
using System.Data.SqlClient;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_EU_2010 : MonoInheritingModeDocumentTypeExtension
    {
        public Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_EU __EQ_SW_SH_EU;

        public Property_WithoutControl_Boolean IsReturnTotal;
        public Property_WithoutControl_Boolean initialized;
        public __EQ_SW_SH_EU_2010_ReturnTotal _ReturnTotal;
        /// <summary>
        /// Registers itself on the parent declaration as _2010 before adding the two booleans.
        /// </summary>
        public __EQ_SW_SH_EU_2010(RuleSet dataStorage)
        : base(dataStorage, "EQ_SW_SH_EU_2010",
        dataStorage.__EQ_SW_SH_EU,
        "2010")
        {
            __EQ_SW_SH_EU = dataStorage.__EQ_SW_SH_EU;
            dataStorage.__EQ_SW_SH_EU._2010 = this;

            IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
            initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }

    /// <summary>
    /// This is the class we need to manipulate in the script
    /// </summary>
    public class __EQ_SW_SH_EU_2010_ : TypedExtensionInstance
    {
        public Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_EU_ __EQ_SW_SH_EU_;
        public __EQ_SW_SH_EU_2010 TypedExtension;
        public __EQ_SW_SH_EU_2010__IsReturnTotal IsReturnTotal;
        public __EQ_SW_SH_EU_2010__initialized initialized;
        public __EQ_SW_SH_EU_2010_ReturnTotal_ _ReturnTotal_;
        public __EQ_SW_SH_EU_2010_(__EQ_SW_SH_EU_ __eq_op_sh_eu_)
            : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_SH_EU_2010)
        { //Créé les types typées pour mon extension.
          //Définis ma propriété typée.
            __EQ_SW_SH_EU_ = __eq_op_sh_eu_;
            __EQ_SW_SH_EU_._2010_ = this;
            TypedExtension = RuleSet.__EQ_SW_SH_EU_2010;

            IsReturnTotal = new __EQ_SW_SH_EU_2010__IsReturnTotal(this);
            initialized = new __EQ_SW_SH_EU_2010__initialized(this);
        }
        /// <summary>
        /// Builds the parent chain first, because the constructor reads the parent's RuleSet and
        /// writes its _2010_ field.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            Norrizo.MwAccess.TradeVariability.__EQ_SW_SH_EU_.Build(_mast_);
            new __EQ_SW_SH_EU_2010_(_mast_.___._EQ_._SW_._SH_._EU_);
        }
        /// <summary>
        /// Deletes the two typed booleans, then unlinks from the parent.
        /// </summary>
        public override void Delete()
        {
            initialized.Delete();
            initialized = null;
            IsReturnTotal.Delete();
            IsReturnTotal = null;
            TypedExtension = null;

            // Captured before the parent link is cleared, since this path starts from
            // __EQ_SW_SH_EU_.
            _MasterAgreementSelectingTail_ m = this.__EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_EU_.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_SW_SH_EU_._2010_ = null;
            __EQ_SW_SH_EU_ = null;
            base.Delete();
            // After this instance is gone, deletes the _SH_ instance reached through
            // _EQ_._EU_._SW_ on the captured tail.
            m.___._EQ_._EU_._SW_._SH_.Delete();
        }
    }
}
