/*
 * Cap multiplier of the enabled volatility cap, starting at 2.5. BeforeChanging rejects an
 * undefined, empty, non-numeric or non-positive entry with a message box, and an accepted GUI
 * change recomputes the cap value and the deal description.
 */
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapFactor : TypedPropertyInstance_Decimal {

		public __EQ_VO_SpecificVolatilityCaptrue_ __SpecificVolatilityCaptrue_;

		public __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapFactor (__EQ_VO_SpecificVolatilityCaptrue_ __eq_vo_specificVolatilityCaptrue_) : base (__eq_vo_specificVolatilityCaptrue_, __eq_vo_specificVolatilityCaptrue_.TypedExtension.VolatilityCapFactor) {
			__SpecificVolatilityCaptrue_ = __eq_vo_specificVolatilityCaptrue_;
		}

		public override void Delete () {
			__SpecificVolatilityCaptrue_ = null;
			base.Delete();
		}

		public override void InitializeValue () {
			ValueDecimal = (decimal?)2.5m;
		}

		/// <summary>
		/// Each rejection shows a message and returns true, while an accepted value returns false.
		/// For example, "0" and "-1" fail the positivity check, whereas "1.5" passes.
		/// </summary>
		public override bool BeforeChanging (object oldValue, object newValue) {
			if (newValue == null) {
				MessageBox.Show("The 'Volatility Strike Cap Multiplier' can not be undefined.", "Input error", MessageBoxButtons.OK);
				return true;
			}
			// The new value arrives as text, so the cast assumes a string.
			string newValueString = (string)newValue;
			if (newValueString == "") {
				MessageBox.Show("The 'Volatility Strike Cap Multiplier' can not be empty.", "Input error", MessageBoxButtons.OK);
				return true;
			}
			// Text that is not a number is rejected with a message.
			decimal parsedValue;
			if (!Decimal.TryParse(newValueString, out parsedValue)) {
				MessageBox.Show("The 'Volatility Strike Cap Multiplier' must be a number.", "Input error", MessageBoxButtons.OK);
				return true;
			}
			if (parsedValue <= 0.0m) {
				MessageBox.Show("The 'Volatility Strike Cap Multiplier' must be strictly positive.", "Input error", MessageBoxButtons.OK);
				return true;
			}
			return false;
		}

		/// <summary>
		/// With a factor of 2.5 and a volatility strike of 20, the recomputed cap value is 50.
		/// </summary>
		public override void ValueChanged_OccuringInTheGui () {
			__SpecificVolatilityCaptrue_.VolatilityCapValue.Compute();
			__SpecificVolatilityCaptrue_.__EQ_VO_SpecificVolatilityCap_.__EQ_VO_.DealDescription.Compute();
		}

	}
}
