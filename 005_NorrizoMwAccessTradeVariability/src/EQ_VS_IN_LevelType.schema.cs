/*
 * Defines the IN LevelType schema extension and its per-trade object. The schema class attaches
 * under the rule set's IN extension with the name "LevelType", gated by LevelType_GuiOnly, and
 * registers in that extension's _LevelType slot. The per-trade LevelType_ links into its IN
 * object's _LevelType_ slot. Its three option slots are filled by the option constructors.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_IN_LevelType: BaseSupplementExtensionOptional
	{
		public __EQ_VS_IN __EQ_VS_IN;
	
		/// <summary>
		/// These slots start null and are set by the option schema constructors. Each stays null
		/// until its option class is constructed.
		/// </summary>
		public __EQ_VS_IN_LevelTypeClosingLevel _ClosingLevel = null;
		public __EQ_VS_IN_LevelTypeExpiringLevel _ExpiringLevel = null;
		public __EQ_VS_IN_LevelTypeInitialLevel _InitialLevel = null;
		public __EQ_VS_IN_LevelType(RuleSet ruleSet): base (ruleSet, "EQ_VS_IN_LevelType", ruleSet.__EQ_VS_IN, "LevelType", ruleSet.__EQ_VS_IN.LevelType_GuiOnly)
		{
			__EQ_VS_IN = ruleSet.__EQ_VS_IN;
			__EQ_VS_IN._LevelType = this;
		}
	}
	
	public class __EQ_VS_IN_LevelType_ : TypedExtensionInstance
	{
		public __EQ_VS_IN_ __EQ_VS_IN_;
	
		public new __EQ_VS_IN_LevelType TypedExtension;
		public __EQ_VS_IN_LevelTypeClosingLevel_ _ClosingLevel_;
		public __EQ_VS_IN_LevelTypeExpiringLevel_ _ExpiringLevel_;
		public __EQ_VS_IN_LevelTypeInitialLevel_ _InitialLevel_;
	
		/// <summary>
		/// Replaces whatever object was previously in __eq_vs_in_._LevelType_. Option Build methods
		/// rely on that field pointing at this new object.
		/// </summary>
		public __EQ_VS_IN_LevelType_( __EQ_VS_IN_ __eq_vs_in_) : base(__eq_vs_in_, __eq_vs_in_.RuleSet.__EQ_VS_IN_LevelType)
		{
			__EQ_VS_IN_ = __eq_vs_in_;
			__EQ_VS_IN_._LevelType_ = this;
			TypedExtension = RuleSet.__EQ_VS_IN_LevelType;
		}
		public override void Delete()
		{
			// Clears only its own links and leaves the option slots alone. The option objects' own
			// Delete methods empty those slots.
			TypedExtension = null;
			__EQ_VS_IN_._LevelType_ = null;
			__EQ_VS_IN_ = null;
			base.Delete();
		}
	}
}
