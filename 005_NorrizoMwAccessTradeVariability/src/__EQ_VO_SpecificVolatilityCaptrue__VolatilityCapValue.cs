/*
 * Derived cap value of the enabled volatility cap, equal to the cap factor times the volatility
 * strike. It recomputes when the strike raises its change event and when the factor's GUI handler
 * calls Compute.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapValue : TypedPropertyInstance_Decimal {

		public __EQ_VO_SpecificVolatilityCaptrue_ __SpecificVolatilityCaptrue_;
		private __EQ_VO__VolatilityStrike volatilityStrike;

		public __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapValue (__EQ_VO_SpecificVolatilityCaptrue_ __eq_vo_specificVolatilityCaptrue_) : base (__eq_vo_specificVolatilityCaptrue_, __eq_vo_specificVolatilityCaptrue_.TypedExtension.VolatilityCapValue) {
			__SpecificVolatilityCaptrue_ = __eq_vo_specificVolatilityCaptrue_;
			volatilityStrike = __SpecificVolatilityCaptrue_.__EQ_VO_SpecificVolatilityCap_.__EQ_VO_.VolatilityStrike;
			// This subscription is removed again in Delete, so the strike stops calling back into
			// a deleted instance.
			volatilityStrike.ValueChangedEvent += new EventDelegate (VolatilityStrike_ValueChangedEvent);
		}

		public override void Delete () {
			volatilityStrike.ValueChangedEvent -= new EventDelegate (VolatilityStrike_ValueChangedEvent);
			volatilityStrike = null;
			__SpecificVolatilityCaptrue_ = null;
			base.Delete();
		}

		private void VolatilityStrike_ValueChangedEvent () {
			Compute();
		}

		/// <summary>
		/// If either operand is missing, the value becomes null. Otherwise, for a factor of 2.5 and
		/// a strike of 18, the value is 45.
		/// </summary>
		public void Compute () {
			if(__SpecificVolatilityCaptrue_.VolatilityCapFactor.ValueDecimal == null) {
				ValueDecimal = null;
				return;
			}
			if(__SpecificVolatilityCaptrue_.__EQ_VO_SpecificVolatilityCap_.__EQ_VO_.VolatilityStrike.ValueDecimal == null) {
				ValueDecimal = null;
				return;
			}
			ValueDecimal = __SpecificVolatilityCaptrue_.VolatilityCapFactor.ValueDecimal * __SpecificVolatilityCaptrue_.__EQ_VO_SpecificVolatilityCap_.__EQ_VO_.VolatilityStrike.ValueDecimal;
		}

	}
}
