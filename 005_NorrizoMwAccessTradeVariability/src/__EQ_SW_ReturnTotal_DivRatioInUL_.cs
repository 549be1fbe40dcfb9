/*
 * Holds the dividend date reference, a payment date offset flag and the dividend payout ratio for
 * one EQ swap document. Choosing "SharePayment" as the date reference sets the offset flag; the
 * flag's Set and Reset methods create or delete the PaymentDateOffset instance. The payout ratio
 * is stored as a fraction in the XML and shown as a percentage in the GUI, and its two Process
 * methods convert between them.
 */
namespace Norrizo.MwAccess.TradeVariability {
    
    
    public class __EQ_SW_ReturnTotal_DivRatioInUL_ : TypedExtensionInstance {
        
        public __EQ_SW_ __EQ_SW_;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL TypedExtension;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset HasPaymentDateOffset;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_ _PaymentDateOffset_;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL_(__EQ_SW_ __eq_sw_) : 
                base(__eq_sw_, __eq_sw_.RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL) {
            this.__EQ_SW_ = __eq_sw_;
            this.TypedExtension = this.RuleSet.__EQ_SW_ReturnTotal_DivRatioInUL;
            this.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(this);
            this.HasPaymentDateOffset = new __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset(this);
            this.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio = new __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio(this);
        }
        
        /// <summary>
        /// Deletes the three property instances in the reverse of their creation order, then drops
        /// the references and the link to the swap instance.
        /// </summary>
        public override void Delete() {
            this.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.Delete();
            this.HasPaymentDateOffset.Delete();
            this.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference.Delete();
            this.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio = null;
            this.HasPaymentDateOffset = null;
            this.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = null;
            this.TypedExtension = null;
            this.__EQ_SW_ = null;
            base.Delete();
        }
    }
    
    public class __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference : TypedPropertyInstance_ItemList_Constant {
        
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference(__EQ_SW_ReturnTotal_DivRatioInUL_ thisTypedExtension) : 
                base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference) {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_ = thisTypedExtension;
        }
        
        public override void Delete() {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Only "SharePayment" turns the offset flag on; any other value, including an empty one,
        /// sets it false. A GUI change follows the same path.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml() {
            if ((this.Value == "SharePayment")) {
                this.__EQ_SW_ReturnTotal_DivRatioInUL_.HasPaymentDateOffset.ValueBoolean = true;
                return;
            }
            this.__EQ_SW_ReturnTotal_DivRatioInUL_.HasPaymentDateOffset.ValueBoolean = false;
        }
        
        public override void ValueChanged_OccuringInTheGui() {
            this.ValueChanged_WhileLoadingFromXml();
        }
    }
    
    public class __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset : TypedPropertyInstance_Boolean {
        
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL__HasPaymentDateOffset(__EQ_SW_ReturnTotal_DivRatioInUL_ thisTypedExtention) : 
                base(thisTypedExtention, thisTypedExtention.TypedExtension.HasPaymentDateOffset) {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_ = thisTypedExtention;
        }
        
        public override void Delete() {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Starts false; the date reference handler sets it true when "SharePayment" is chosen.
        /// </summary>
        public override void InitializeValue() {
            this.ValueBoolean = false;
        }
        
        /// <summary>
        /// Creates the PaymentDateOffset instance for this extension; ResetTypedVariables below
        /// deletes it and assumes one exists.
        /// </summary>
        public override void SetTypedVariables() {
            new __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset_(this.__EQ_SW_ReturnTotal_DivRatioInUL_);
        }
        
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode) {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_._PaymentDateOffset_.Delete();
        }
    }
    
    public class __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio : TypedPropertyInstance_Decimal {
        
        public __EQ_SW_ReturnTotal_DivRatioInUL_ __EQ_SW_ReturnTotal_DivRatioInUL_;
        
        public __EQ_SW_ReturnTotal_DivRatioInUL__returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio(__EQ_SW_ReturnTotal_DivRatioInUL_ thisTypedExtension) : 
                base(thisTypedExtension, thisTypedExtension.TypedExtension.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio) {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_ = thisTypedExtension;
        }
        
        public override void Delete() {
            this.__EQ_SW_ReturnTotal_DivRatioInUL_ = null;
            base.Delete();
        }
        
        /// <summary>
        /// Converts the XML fraction to a GUI percentage using invariant culture: "0.85" becomes
        /// "85.00", and "1.234567891" becomes 123.4567891, which is formatted as "123.456789"
        /// because the format keeps at most six decimals. An empty string is left as it is, and
        /// text that is not numeric makes decimal.Parse throw.
        /// </summary>
        public override void ProcessXmlValue(ref string valueReadFromTheXML) {
            if ((valueReadFromTheXML != "")) {
                decimal value = decimal.Parse(valueReadFromTheXML, System.Globalization.CultureInfo.InvariantCulture);
                value = (value * ((decimal)(100)));
                valueReadFromTheXML = value.ToString("##0.00####", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        
        /// <summary>
        /// Converts the GUI percentage back to a fraction: "85" becomes "0.85", "12.5" becomes
        /// "0.125" and "100" becomes "1.00". An empty string is passed through unchanged.
        /// </summary>
        public override void ProcessGuiValue(ref string valueReadFromTheGUI) {
            if ((valueReadFromTheGUI != "")) {
                decimal value = decimal.Parse(valueReadFromTheGUI, System.Globalization.CultureInfo.InvariantCulture);
                value = (value / ((decimal)(100)));
                valueReadFromTheGUI = value.ToString("0.00####", System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        
        /// <summary>
        /// The deal description includes the payout ratio, so it is recomputed on every GUI edit.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui() {
            this.DocumentTypeInstance.__._EQ_._SW_.DealDescription.Compute();
        }
        
        /// <summary>
        /// The default of 100 is in GUI percentage units, which is a ratio of 1 on the XML side.
        /// </summary>
        public override void InitializeValue() {
            this.ValueDecimal = ((decimal)(100));
        }
    }
}
