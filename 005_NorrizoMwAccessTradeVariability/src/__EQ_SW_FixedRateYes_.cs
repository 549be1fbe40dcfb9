/*
 * Holds the per-trade instance of the fixed-rate "Yes" variant, which owns one decimal property
 * for the fixed rate. Build creates the FixedRate_ parent and then this instance; Delete removes
 * the child, clears the links and then deletes the parent too. The property converts between the
 * percentage shown in the GUI and the value divided by 100, and GUI edits recompute the deal
 * description.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Globalization;



namespace Norrizo.MwAccess.TradeVariability {
    // SECTION 2 : Extension Instance declaration and initialization.


    public class __EQ_SW_FixedRateYes_ : TypedExtensionInstance {

        // Parent Instance.
        new public __EQ_SW_FixedRate_ __EQ_SW_FixedRate_;

        // Extension.
        new public __EQ_SW_FixedRateYes TypedExtension;

        // Child Instances.
        public __EQ_SW_FixedRateYes__interestLeg_interestCalculation_FixedRate interestLeg_interestCalculation_FixedRate;

        // Constructor.
        public __EQ_SW_FixedRateYes_(__EQ_SW_FixedRate_ __eq_sw_modeReset_)
            : base(__eq_sw_modeReset_, __eq_sw_modeReset_.RuleSet.__EQ_SW_FixedRateYes) {

            __EQ_SW_FixedRate_ = __eq_sw_modeReset_;
            __EQ_SW_FixedRate_._Yes_ = this;

            // Assigned before the child is created, because the child's base constructor call
            // reads its property definition from this field.
            TypedExtension = RuleSet.__EQ_SW_FixedRateYes;

            interestLeg_interestCalculation_FixedRate = new __EQ_SW_FixedRateYes__interestLeg_interestCalculation_FixedRate(this);
        }

        public static void Build(__EQ_SW_ __eq_sw_) {
            // The second call reads _FixedRate_, so it depends on the first constructor having
            // stored itself there.
            new __EQ_SW_FixedRate_(__eq_sw_);
            new __EQ_SW_FixedRateYes_(__eq_sw_._FixedRate_);
        }

        //Delete method
        public override void Delete() {

            // Kept in a local because the field is cleared below, while the parent is deleted
            // last, after base.Delete.
            __EQ_SW_FixedRate_ __eq_sw_fixedRate_ = __EQ_SW_FixedRate_;

            interestLeg_interestCalculation_FixedRate.Delete();
            interestLeg_interestCalculation_FixedRate = null;
            TypedExtension = null;
            __EQ_SW_FixedRate_._Yes_ = null;
            __EQ_SW_FixedRate_ = null;

            base.Delete();
            __eq_sw_fixedRate_.Delete();
        }
    }



    // SECTION 3 : Customer Code.


    public class __EQ_SW_FixedRateYes__interestLeg_interestCalculation_FixedRate : TypedPropertyInstance_Decimal {

        // Parent Instance.
        public __EQ_SW_FixedRateYes_ __EQ_SW_FixedRateYes_;

        // Methods.
        public override void ProcessGuiValue(ref string valueReadFromTheGUI) {
            if (valueReadFromTheGUI != "") {
                // The GUI percentage is divided by 100, so "3.5" becomes 0.035 and is written back
                // as "0.035". Empty input passes through, and text that is not a number makes
                // decimal.Parse throw.
                decimal decimalValue = decimal.Parse(valueReadFromTheGUI, CultureInfo.InvariantCulture);
                decimalValue = decimalValue / 100;
                valueReadFromTheGUI = decimalValue.ToString(@"###,##0.00#####", CultureInfo.InvariantCulture);
            }
        }

        public override void ProcessXmlValue(ref string valueReadFromTheXML) {

            if (valueReadFromTheXML != "") {
                // The reverse step multiplies by 100 and keeps two to three decimals, so "0.035"
                // becomes "3.50", in the same pattern as the edit mask set on the property
                // definition.
                decimal decimalValue = decimal.Parse(valueReadFromTheXML, CultureInfo.InvariantCulture);
                decimalValue = decimalValue * 100;
                valueReadFromTheXML = decimalValue.ToString(@"###,##0.00#", CultureInfo.InvariantCulture);
            }
        }

        public override void ValueChanged_OccuringInTheGui() {
            __EQ_SW_FixedRateYes_.__EQ_SW_FixedRate_.__EQ_SW_.DealDescription.Compute();
        } //forces the recomputation of the content of the DealDescription extension.  This done because an update of DealDescription.Value isn't made until DealDescription.Compute is executed.

        // Constructor.
        public __EQ_SW_FixedRateYes__interestLeg_interestCalculation_FixedRate(__EQ_SW_FixedRateYes_ __eq_sw_fixedRateYes_)
            : base(__eq_sw_fixedRateYes_, __eq_sw_fixedRateYes_.TypedExtension.interestLeg_interestCalculation_FixedRate) {

            __EQ_SW_FixedRateYes_ = __eq_sw_fixedRateYes_;
        }

        //Delete method
        public override void Delete() {

            __EQ_SW_FixedRateYes_ = null;

            base.Delete();
        }
    }
}
