/*
 * Holds one document's values for an optional total-return add-on with three properties: a flag, a
 * dividend payout ratio and a dividend reinvestment flag. The instance wires itself onto its
 * parent, takes its definitions from the rule set and then creates one value holder per property.
 * Turning the flag on creates a further nested instance, and turning it off deletes it again. The
 * payout ratio is kept in the XML as a fraction and shown in the GUI as a percentage, with
 * conversion in both directions, and a GUI edit of it recomputes the deal description.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW_SH_AEJ_2005_ReturnTotal_ : TypedExtensionInstance
    {
        public __EQ_SW_SH_AEJ_2005_ __EQ_SW_SH_AEJ_2005_;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal TypedExtension;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation IsNOTAsSpecifiedInMasterConfirmation;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_return_dividendConditions_DividendReinvestment returnLeg_return_dividendConditions_DividendReinvestment;
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_ _NOTAsSpecifiedInMasterConfirmation_;

        public __EQ_SW_SH_AEJ_2005_ReturnTotal_(__EQ_SW_SH_AEJ_2005_ __eq_AM_SW_) : base(__eq_AM_SW_, __eq_AM_SW_.RuleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal)
        {
            __EQ_SW_SH_AEJ_2005_ = __eq_AM_SW_;
            __EQ_SW_SH_AEJ_2005_._ReturnTotal_ = this;
            // Assigned before the property holders are created because each holder's base
            // constructor reads its definition from TypedExtension.
            TypedExtension = RuleSet.__EQ_SW_SH_AEJ_2005_ReturnTotal;
            IsNOTAsSpecifiedInMasterConfirmation = new __EQ_SW_SH_AEJ_2005_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation(this);
            returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio = new __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio(this);
            returnLeg_return_dividendConditions_DividendReinvestment = new __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_return_dividendConditions_DividendReinvestment(this);
        }

        /// <summary>
        /// Children are deleted in the reverse of their creation order and nulled, then the
        /// parent's _ReturnTotal_ link is cleared before the base teardown.
        /// </summary>
        public override void Delete()
        {
            returnLeg_return_dividendConditions_DividendReinvestment.Delete();
            returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.Delete();
            IsNOTAsSpecifiedInMasterConfirmation.Delete();
            returnLeg_return_dividendConditions_DividendReinvestment = null;
            returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio = null;
            IsNOTAsSpecifiedInMasterConfirmation = null;
            this.TypedExtension = null;
            __EQ_SW_SH_AEJ_2005_._ReturnTotal_ = null;
            __EQ_SW_SH_AEJ_2005_ = null;
            base.Delete();
        }
    }

    public class __EQ_SW_SH_AEJ_2005_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_ __EQ_SW_SH_AEJ_2005_ReturnTotal_;

        public __EQ_SW_SH_AEJ_2005_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation(__EQ_SW_SH_AEJ_2005_ReturnTotal_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.IsNOTAsSpecifiedInMasterConfirmation)
        {
            __EQ_SW_SH_AEJ_2005_ReturnTotal_ = thisTypedExtention;
        }

        public override void Delete()
        {
            __EQ_SW_SH_AEJ_2005_ReturnTotal_ = null;
            base.Delete();
        }

        public override void InitializeValue()
        {
            ValueBoolean = false;
        }

        public override void SetTypedVariables()
        {
            // Builds the nested instance from the parent instance; the object is not kept here,
            // and ResetTypedVariables reaches it through the parent's
            // _NOTAsSpecifiedInMasterConfirmation_ field instead.
            new __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(__EQ_SW_SH_AEJ_2005_ReturnTotal_);
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            // Tears down the nested instance through the parent's field, the counterpart of
            // SetTypedVariables.
            __EQ_SW_SH_AEJ_2005_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_.Delete();
        }
    }

    public class __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio : TypedPropertyInstance_Decimal
    {
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_ __EQ_SW_SH_AEJ_2005_ReturnTotal_;

        public __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio(__EQ_SW_SH_AEJ_2005_ReturnTotal_ thisTypedExtension) : base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio)
        {
            __EQ_SW_SH_AEJ_2005_ReturnTotal_ = thisTypedExtension;
        }

        public override void Delete()
        {
            __EQ_SW_SH_AEJ_2005_ReturnTotal_ = null;
            base.Delete();
        }

        /// <summary>
        /// Turns the stored fraction into a percentage for display: "0.8525" parses to 0.8525,
        /// becomes 85.25 and is written back as "85.25", while "0.85" gives "85.00" because the
        /// format keeps two to six decimals. An empty string is passed through unchanged, and
        /// parsing uses the invariant culture, so a point is the separator whatever the machine's
        /// locale.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            if (valueReadFromTheXML !="")
            {
                decimal dividendPayoutRatio = Decimal.Parse(valueReadFromTheXML, System.Globalization.CultureInfo.InvariantCulture);
                dividendPayoutRatio *= 100;
                valueReadFromTheXML = dividendPayoutRatio.ToString("##0.00####", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The inverse of ProcessXmlValue: a typed "85.25" becomes 0.8525 and "85" becomes "0.85",
        /// again with two to six decimals. Text that is not a number in invariant form makes
        /// Decimal.Parse throw.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            if (valueReadFromTheGUI != "")
            {
                decimal dividendPayoutRatio = Decimal.Parse(valueReadFromTheGUI, System.Globalization.CultureInfo.InvariantCulture);
                dividendPayoutRatio /= 100;
                valueReadFromTheGUI = dividendPayoutRatio.ToString("0.00####", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Any change of the ratio made in the GUI re-runs DealDescription.Compute on the
            // document.
            DocumentTypeInstance.__._EQ_._SW_.DealDescription.Compute();
        }
    }

    public class __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_return_dividendConditions_DividendReinvestment : TypedPropertyInstance_Boolean
    {
        public __EQ_SW_SH_AEJ_2005_ReturnTotal_ __EQ_SW_SH_AEJ_2005_ReturnTotal_;

        public __EQ_SW_SH_AEJ_2005_ReturnTotal__returnLeg_return_dividendConditions_DividendReinvestment(__EQ_SW_SH_AEJ_2005_ReturnTotal_ thisTypedExtention) : base(thisTypedExtention, thisTypedExtention.TypedExtension.returnLeg_return_dividendConditions_DividendReinvestment)
        {
            __EQ_SW_SH_AEJ_2005_ReturnTotal_ = thisTypedExtention;
        }

        public override void Delete()
        {
            __EQ_SW_SH_AEJ_2005_ReturnTotal_ = null;
            base.Delete();
        }
    }
}
