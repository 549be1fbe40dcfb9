/*
 * Defines the SH LevelType schema extension, gated by LevelType_GuiOnly under the rule set's SH
 * extension. It also defines the per-trade LevelType_, which links into its SH object and holds
 * slots for the ClosingLevel_ and InitialLevel_ options. The SH options delete this object when
 * they are removed.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_SH_LevelType: BaseSupplementExtensionOptional
	{
		public __EQ_VS_SH __EQ_VS_SH;
	
		public __EQ_VS_SH_LevelTypeClosingLevel _ClosingLevel = null;
		public __EQ_VS_SH_LevelTypeInitialLevel _InitialLevel = null;
		/// <summary>
		/// Registers itself in the SH extension's _LevelType slot. The option schema constructors
		/// read it back through ruleSet.__EQ_VS_SH_LevelType.
		/// </summary>
		public __EQ_VS_SH_LevelType(RuleSet ruleSet): base (ruleSet, "EQ_VS_SH_LevelType", ruleSet.__EQ_VS_SH, "LevelType", ruleSet.__EQ_VS_SH.LevelType_GuiOnly)
		{
			__EQ_VS_SH = ruleSet.__EQ_VS_SH;
			__EQ_VS_SH._LevelType = this;
		}
	}
	
	public class __EQ_VS_SH_LevelType_ : TypedExtensionInstance
	{
		public __EQ_VS_SH_ __EQ_VS_SH_;
	
		public new __EQ_VS_SH_LevelType TypedExtension;
		public __EQ_VS_SH_LevelTypeClosingLevel_ _ClosingLevel_;
		public __EQ_VS_SH_LevelTypeInitialLevel_ _InitialLevel_;
	
		/// <summary>
		/// Takes over __eq_vs_sh_._LevelType_, which SH option Build and Delete both read.
		/// </summary>
		public __EQ_VS_SH_LevelType_( __EQ_VS_SH_ __eq_vs_sh_) : base(__eq_vs_sh_, __eq_vs_sh_.RuleSet.__EQ_VS_SH_LevelType)
		{
			__EQ_VS_SH_ = __eq_vs_sh_;
			__EQ_VS_SH_._LevelType_ = this;
			TypedExtension = RuleSet.__EQ_VS_SH_LevelType;
		}
		public override void Delete()
		{
			// Empties the SH object's slot, so a later read of _LevelType_ there sees null.
			TypedExtension = null;
			__EQ_VS_SH_._LevelType_ = null;
			__EQ_VS_SH_ = null;
			base.Delete();
		}
	}
}
