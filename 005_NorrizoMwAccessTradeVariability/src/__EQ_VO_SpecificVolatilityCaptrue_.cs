/*
 * Per-trade instance of the enabled volatility-cap branch. It links both ways to its cap parent
 * and owns the cap factor and the cap value, which is derived from the factor and the volatility
 * strike.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_SpecificVolatilityCaptrue_ : TypedExtensionInstance {

		public __EQ_VO_SpecificVolatilityCap_ __EQ_VO_SpecificVolatilityCap_;
		public __EQ_VO_SpecificVolatilityCaptrue TypedExtension;
		public __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapFactor VolatilityCapFactor;
		public __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapValue VolatilityCapValue;

		public __EQ_VO_SpecificVolatilityCaptrue_ (__EQ_VO_SpecificVolatilityCap_ __eq_vo_specificVolatilityCap_) : base (__eq_vo_specificVolatilityCap_, __eq_vo_specificVolatilityCap_.RuleSet.__EQ_VO_SpecificVolatilityCaptrue) {
			__EQ_VO_SpecificVolatilityCap_ = __eq_vo_specificVolatilityCap_;
			__EQ_VO_SpecificVolatilityCap_._true_ = this;
			TypedExtension = RuleSet.__EQ_VO_SpecificVolatilityCaptrue;
			VolatilityCapFactor = new __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapFactor (this);
			VolatilityCapValue = new __EQ_VO_SpecificVolatilityCaptrue__VolatilityCapValue (this);
		}

		/// <summary>
		/// Creates the cap parent and then this branch, attached to whatever
		/// _SpecificVolatilityCap_ holds afterwards.
		/// </summary>
		public static void Build (__EQ_VO_ __eq_vo_) {
			new __EQ_VO_SpecificVolatilityCap_ (__eq_vo_);
			new __EQ_VO_SpecificVolatilityCaptrue_ (__eq_vo_._SpecificVolatilityCap_);
		}

		/// <summary>
		/// The value is deleted first, and its Delete removes its handler from the volatility
		/// strike's change event.
		/// </summary>
		public override void Delete () {
			VolatilityCapValue.Delete();
			VolatilityCapValue = null;
			VolatilityCapFactor.Delete();
			VolatilityCapFactor = null;
			TypedExtension = null;
			__EQ_VO_SpecificVolatilityCap_._true_ = null;
			__EQ_VO_SpecificVolatilityCap_ = null;
			base.Delete();
		}

	}
}
