/*
 * Per-trade instance of the InitialLevel supplement, linked both ways to its level-type instance
 * and owning the decimal value instance. TypedExtension is set before the value instance is
 * created because that constructor reads TypedExtension.InitialLevel.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_LevelTypeInitialLevel_ : TypedExtensionInstance {

		public __EQ_VO_LevelType_ __EQ_VO_LevelType_;
		public __EQ_VO_LevelTypeInitialLevel TypedExtension;
		public __EQ_VO_LevelTypeInitialLevel__InitialLevel InitialLevel;

		public __EQ_VO_LevelTypeInitialLevel_ (__EQ_VO_LevelType_ __eq_vo_levelType_) : base (__eq_vo_levelType_, __eq_vo_levelType_.RuleSet.__EQ_VO_LevelTypeInitialLevel) {
			__EQ_VO_LevelType_ = __eq_vo_levelType_;
			__EQ_VO_LevelType_._InitialLevel_ = this;
			TypedExtension = RuleSet.__EQ_VO_LevelTypeInitialLevel;
			InitialLevel = new __EQ_VO_LevelTypeInitialLevel__InitialLevel (this);
		}

		public static void Build (__EQ_VO_ __eq_vo_) {
			new __EQ_VO_LevelType_ (__eq_vo_);
			new __EQ_VO_LevelTypeInitialLevel_ (__eq_vo_._LevelType_);
		}

		/// <summary>
		/// Teardown runs in reverse of construction: the owned value instance first, then the
		/// links, then the base.
		/// </summary>
		public override void Delete () {
			InitialLevel.Delete();
			InitialLevel = null;
			TypedExtension = null;
			__EQ_VO_LevelType_._InitialLevel_ = null;
			__EQ_VO_LevelType_ = null;
			base.Delete();
		}

	}
}
