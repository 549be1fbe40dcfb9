/*
 * Per-trade instance of the PanAsia_2009 extension under a __EQ_SW_SH_ instance, holding boolean
 * property instances for its two check boxes. Each property instance creates its sub-extension
 * instance in SetTypedVariables and deletes it in ResetTypedVariables. It reaches that
 * sub-extension through _NOTAsSpecifiedInMasterConfirmation_ or _DividendPayoutRatio_ on this
 * parent. The NOTAsSpecifiedInMasterConfirmation property also forces its starting value to false,
 * while HasDividendPayoutRatio keeps its base initialisation.
 */
namespace Norrizo.MwAccess.TradeVariability

{
    #region Instance
    /********************************************************************************/
    //                     INSTANCE
    /********************************************************************************/

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009_ : TypedExtensionInstance
    {
        public __EQ_SW_SH_ __EQ_SW_SH_;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009 TypedExtension;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009__IsNOTAsSpecifiedInMasterConfirmation IsNOTAsSpecifiedInMasterConfirmation;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009__HasDividendPayoutRatio HasDividendPayoutRatio;

        /// <summary>
        /// Not assigned in this class. The matching check box's reset deletes whatever instance it
        /// holds.
        /// </summary>
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_ _NOTAsSpecifiedInMasterConfirmation_;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_ _DividendPayoutRatio_;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_(__EQ_SW_SH_ __eq_sw_sh_)

            : base(__eq_sw_sh_, __eq_sw_sh_.RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009)

        {
            __EQ_SW_SH_ = __eq_sw_sh_;

            // Must precede the two property constructions below, whose base calls read
            // TypedExtension's matching check box definitions.
            TypedExtension = RuleSet.__EQ_SW_SH_ReturnTotal_PanAsia_2009;

            IsNOTAsSpecifiedInMasterConfirmation = new __EQ_SW_SH_ReturnTotal_PanAsia_2009__IsNOTAsSpecifiedInMasterConfirmation(this);
            HasDividendPayoutRatio = new __EQ_SW_SH_ReturnTotal_PanAsia_2009__HasDividendPayoutRatio(this);
        }
        /// <summary>
        /// Deletes the property instances in reverse construction order, then drops references.
        /// base.Delete runs last.
        /// </summary>
        public override void Delete()
        {
            HasDividendPayoutRatio.Delete();
            IsNOTAsSpecifiedInMasterConfirmation.Delete();

            HasDividendPayoutRatio = null;
            IsNOTAsSpecifiedInMasterConfirmation = null;

            TypedExtension = null;
            __EQ_SW_SH_ = null;

            base.Delete();
        }
    }

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009__IsNOTAsSpecifiedInMasterConfirmation : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009__IsNOTAsSpecifiedInMasterConfirmation(__EQ_SW_SH_ReturnTotal_PanAsia_2009_ thisTypedExtention)
            : base(thisTypedExtention, thisTypedExtention.TypedExtension.IsNOTAsSpecifiedInMasterConfirmation)

        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_ = thisTypedExtention;
        }

        public override void Delete()
        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_ = null;
            base.Delete();
        }

        /// <summary>
        /// Each new instance starts unchecked. The payout-ratio property has no such override.
        /// </summary>
        public override void InitializeValue()
        {
            ValueBoolean = false;
        }

        /// <summary>
        /// The new instance is not kept in a local. The reset below reaches it only through the
        /// parent's _NOTAsSpecifiedInMasterConfirmation_ field.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_SH_ReturnTotal_PanAsia_2009_);
        }
        /// <summary>
        /// Precondition: _NOTAsSpecifiedInMasterConfirmation_ must be non-null, as Delete is called
        /// on it with no check. The code argument is not used.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_._NOTAsSpecifiedInMasterConfirmation_.Delete();
        }
    }

    public class __EQ_SW_SH_ReturnTotal_PanAsia_2009__HasDividendPayoutRatio : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_ReturnTotal_PanAsia_2009_ __EQ_SW_SH_ReturnTotal_PanAsia_2009_;

        public __EQ_SW_SH_ReturnTotal_PanAsia_2009__HasDividendPayoutRatio(__EQ_SW_SH_ReturnTotal_PanAsia_2009_ thisTypedExtention)
            : base(thisTypedExtention, thisTypedExtention.TypedExtension.HasDividendPayoutRatio)

        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_ = thisTypedExtention;
        }

        public override void Delete()
        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_ = null;
            base.Delete();
        }

        /// <summary>
        /// Same pattern as the other check box, but for the payout-ratio sub-extension instance.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio_(__EQ_SW_SH_ReturnTotal_PanAsia_2009_);
        }
        /// <summary>
        /// Requires _DividendPayoutRatio_ to be set. If it is null, this call throws
        /// NullReferenceException.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_SW_SH_ReturnTotal_PanAsia_2009_._DividendPayoutRatio_.Delete();
        }
    }

    #endregion
}
