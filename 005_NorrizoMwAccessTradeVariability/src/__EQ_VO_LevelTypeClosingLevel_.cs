/*
 * Per-trade instance of the ClosingLevel supplement. It is linked both ways to its level-type
 * instance and points at the rule-set definition, but holds no properties of its own.
 */
namespace Norrizo.MwAccess.TradeVariability {
	public class __EQ_VO_LevelTypeClosingLevel_ : TypedExtensionInstance {

		public __EQ_VO_LevelType_ __EQ_VO_LevelType_;
		public __EQ_VO_LevelTypeClosingLevel TypedExtension;

		public __EQ_VO_LevelTypeClosingLevel_ (__EQ_VO_LevelType_ __eq_vo_levelType_) : base (__eq_vo_levelType_, __eq_vo_levelType_.RuleSet.__EQ_VO_LevelTypeClosingLevel) {
			__EQ_VO_LevelType_ = __eq_vo_levelType_;
			__EQ_VO_LevelType_._ClosingLevel_ = this;
			TypedExtension = RuleSet.__EQ_VO_LevelTypeClosingLevel;
		}

		/// <summary>
		/// Creates the parent level-type instance first, then attaches the new supplement to
		/// whatever __eq_vo_._LevelType_ holds afterwards.
		/// </summary>
		public static void Build (__EQ_VO_ __eq_vo_) {
			new __EQ_VO_LevelType_ (__eq_vo_);
			new __EQ_VO_LevelTypeClosingLevel_ (__eq_vo_._LevelType_);
		}

		public override void Delete () {
			TypedExtension = null;
			__EQ_VO_LevelType_._ClosingLevel_ = null;
			__EQ_VO_LevelType_ = null;
			base.Delete();
		}

	}
}
