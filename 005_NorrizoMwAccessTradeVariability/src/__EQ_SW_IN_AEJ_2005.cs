/*
 * Declares the "2005" child of __EQ_SW_IN_AEJ: a single-parent extension with two boolean
 * properties that have no control, plus its per-document instance. IsReturnTotal follows the
 * return type on the __EQ_SW_ instance reached through the parent chain. It is true when that
 * value is "Total", and it is refreshed on each change, at initialization and while loading. Its
 * SetTypedVariables and ResetTypedVariables create and delete the _ReturnTotal_ child. Build
 * builds the parent chain before adding this instance, and Delete removes the parent after itself.
 */
using System.Windows.Forms;
using DevExpress.Utils;


namespace Norrizo.MwAccess.TradeVariability
{
    // ===== Document extensions declaration ===== 

    public class __EQ_SW_IN_AEJ_2005 : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ_SW_IN_AEJ __EQ_SW_IN_AEJ;

        public Property_WithoutControl_Boolean IsReturnTotal;
        public Property_WithoutControl_Boolean initialized;

        public __EQ_SW_IN_AEJ_2005_ReturnTotal _ReturnTotal;

        /// <summary>
        /// Takes a single parent with the code "2005", unlike the multi-parent extensions above it.
        /// </summary>
        public __EQ_SW_IN_AEJ_2005(RuleSet ruleSet) :
            base(ruleSet, "EQ_SW_IN_AEJ_2005", ruleSet.__EQ_SW_IN_AEJ, "2005")
        {
            __EQ_SW_IN_AEJ = ruleSet.__EQ_SW_IN_AEJ;
            __EQ_SW_IN_AEJ._2005 = this;

            // Both pass null where captioned properties pass a label.
            IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
            initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }

    // ===== Typed extension declaration ===== 

    public class __EQ_SW_IN_AEJ_2005_ : TypedExtensionInstance
    {
        public __EQ_SW_IN_AEJ_ __EQ_SW_IN_AEJ_;

        public __EQ_SW_IN_AEJ_2005 TypedExtension;

        public __EQ_SW_IN_AEJ_2005__initialized initialized;
        public __EQ_SW_IN_AEJ_2005__IsReturnTotal IsReturnTotal;

        public __EQ_SW_IN_AEJ_2005_ReturnTotal_ _ReturnTotal_;

        public __EQ_SW_IN_AEJ_2005_(__EQ_SW_IN_AEJ_ __eq_op_sh_eu_) :
            base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_SW_IN_AEJ_2005)
        {
            __EQ_SW_IN_AEJ_ = __eq_op_sh_eu_;
            __EQ_SW_IN_AEJ_._2005_ = this;
            TypedExtension = RuleSet.__EQ_SW_IN_AEJ_2005;

            // Created after TypedExtension is set, since each wrapper reads its declaration from
            // it.
            initialized = new __EQ_SW_IN_AEJ_2005__initialized(this);
            IsReturnTotal = new __EQ_SW_IN_AEJ_2005__IsReturnTotal(this);
        }

        /// <summary>
        /// Builds the parent chain first. The new instance then attaches to the __EQ_SW_IN_AEJ_
        /// found at _mast_.___._EQ_._SW_._IN_._AEJ_.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_SW_IN_AEJ_.Build(_mast_);

            new __EQ_SW_IN_AEJ_2005_(_mast_.___._EQ_._SW_._IN_._AEJ_);
        }

        public override void Delete()
        {
            // IsReturnTotal is deleted first, so it unsubscribes from the return type event before
            // anything else is cleared.
            IsReturnTotal.Delete();
            IsReturnTotal = null;

            initialized.Delete();
            initialized = null;

            TypedExtension = null;

            // Captured while the parent link still exists, because that link is nulled just below.
            _MasterAgreementSelectingTail_ _mast = __EQ_SW_IN_AEJ_.__EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_SW_IN_AEJ_._2005_ = null;
            __EQ_SW_IN_AEJ_ = null;

            base.Delete();

            // This path ends at the parent __EQ_SW_IN_AEJ_ instance, whose constructor set
            // __EQ_AEJ_SW_._IN_ to itself. That instance's Delete then removes the rest of the
            // chain.
            _mast.___._EQ_._AEJ_._SW_._IN_.Delete();
        }
    }
    #region(Class __EQ_SW_IN_AEJ_2005__initialized)
    public class __EQ_SW_IN_AEJ_2005__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_AEJ_2005_ __EQ_SW_IN_AEJ_2005_;
        #region(Constructor)

        public __EQ_SW_IN_AEJ_2005__initialized(__EQ_SW_IN_AEJ_2005_ __eq_op_sh_eu_2005_) : base(
            __eq_op_sh_eu_2005_, __eq_op_sh_eu_2005_.TypedExtension.initialized)
        {
            __EQ_SW_IN_AEJ_2005_ = __eq_op_sh_eu_2005_;
        }
        #endregion

        public override void Delete()
        {
            __EQ_SW_IN_AEJ_2005_ = null;
            base.Delete();
        }


        /// <summary>
        /// Empty override: this class gives initialized no initial value and skips the base
        /// behaviour.
        /// </summary>
        public override void InitializeValue()
        {
        }
    }
    #endregion(Class __EQ_SW_IN_AEJ_2005__initialized)

    #region(Class __EQ_SW_IN_AEJ_2005__IsReturnTotal)
    public class __EQ_SW_IN_AEJ_2005__IsReturnTotal : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_IN_AEJ_2005_ __EQ_SW_IN_AEJ_2005_;
        #region(Constructor)
        /// <summary>
        /// Kept so that Delete unsubscribes from the same object the constructor subscribed to.
        /// </summary>
        private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

        public __EQ_SW_IN_AEJ_2005__IsReturnTotal(__EQ_SW_IN_AEJ_2005_ __eq_sw_in_aej_2005_) : base(
            __eq_sw_in_aej_2005_, __eq_sw_in_aej_2005_.TypedExtension.IsReturnTotal)
        {
            __EQ_SW_IN_AEJ_2005_ = __eq_sw_in_aej_2005_;
            // Requires the full chain down to __EQ_SW_, which is why Build constructs the parent
            // chain first.
            returnLeg_return_ReturnType = __EQ_SW_IN_AEJ_2005_.__EQ_SW_IN_AEJ_.__EQ_SW_IN_.__EQ_SW_.returnLeg_return_ReturnType;
            returnLeg_return_ReturnType.ValueChangedEvent += ReturnLeg_return_ReturnType_ValueChangedEvent;
        }
        #endregion

        public override void Delete()
        {
            returnLeg_return_ReturnType.ValueChangedEvent -= ReturnLeg_return_ReturnType_ValueChangedEvent;
            returnLeg_return_ReturnType = null;
            __EQ_SW_IN_AEJ_2005_ = null;
            base.Delete();
        }

        private bool getValue()
        {
            // For example, a Value of "Total" yields true, and any other value, such as "Price",
            // yields false.
            return returnLeg_return_ReturnType.Value == "Total";
        }

        private void ReturnLeg_return_ReturnType_ValueChangedEvent()
        {
            ValueBoolean = getValue();
        }

        public override void InitializeValue()
        {
            ValueBoolean = getValue();
        }

        public override void InitializeValueWhileLoading()
        {
            // Loading uses the same derivation as initialization and value changes, so
            // IsReturnTotal matches the return type after any of them.
            ValueBoolean = getValue();
        }

        public override void SetTypedVariables()
        {
            // Creates the _ReturnTotal_ child for this 2005 instance. The object is not stored
            // here.
            new __EQ_SW_IN_AEJ_2005_ReturnTotal_(__EQ_SW_IN_AEJ_2005_);
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            // The extension code is ignored, and _ReturnTotal_ must be set when this runs.
            __EQ_SW_IN_AEJ_2005_._ReturnTotal_.Delete();
        }
    }
    #endregion(Class __EQ_SW_IN_AEJ_2005__IsReturnTotal)
}
