/*
 * Per-trade decimal value of the Initial Level field, bound to the InitialLevel definition taken
 * from its owner's TypedExtension, so the owner must set TypedExtension before constructing it.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_LevelTypeInitialLevel__InitialLevel : TypedPropertyInstance_Decimal {

		public __EQ_VO_LevelTypeInitialLevel_ __EQ_VO_LevelTypeInitialLevel_;

		public __EQ_VO_LevelTypeInitialLevel__InitialLevel (__EQ_VO_LevelTypeInitialLevel_ __eq_vo_levelTypeInitialLevel_) : base (__eq_vo_levelTypeInitialLevel_, __eq_vo_levelTypeInitialLevel_.TypedExtension.InitialLevel) {
			__EQ_VO_LevelTypeInitialLevel_ = __eq_vo_levelTypeInitialLevel_;
		}

		public override void Delete () {
			base.Delete();
			__EQ_VO_LevelTypeInitialLevel_ = null;
		}

	}
}
