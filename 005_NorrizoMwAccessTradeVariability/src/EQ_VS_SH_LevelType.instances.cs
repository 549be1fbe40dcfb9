
/*
 * Builds the SH-side level-type options (InitialLevel, ClosingLevel) and their per-trade objects.
 * The wiring matches the IN side: schema classes register on the rule set's SH LevelType extension
 * and subscribe, tagged "SH", to the shared EQ_VS options. Build creates a LevelType_ under the SH
 * object and then the option under it, and each option owns a shared EQ_VS contributor. Unlike the
 * IN side, deleting an SH option also deletes the LevelType_ parent afterwards. So an option and
 * its parent are created and removed together.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_SH_LevelTypeInitialLevel: MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_VS_SH_LevelType __EQ_VS_SH_LevelType;
	
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS____LevelTypeInitialLevel;
	
		public __EQ_VS_SH_LevelTypeInitialLevel(RuleSet ruleSet): base (ruleSet, "EQ_VS_SH_LevelTypeInitialLevel", ruleSet.__EQ_VS_SH_LevelType, "InitialLevel")
		{
			__EQ_VS_SH_LevelType = ruleSet.__EQ_VS_SH_LevelType;
			__EQ_VS_SH_LevelType._InitialLevel = this;
			// The tag "SH" distinguishes this subscriber from the IN subscriber to the same shared
			// initial-level extension.
			__subscribing__EQ_VS____LevelTypeInitialLevel = new SharedInfoExtensionSubscribing (this, RuleSet.__EQ_VS____LevelTypeInitialLevel, "SH", new SharedInfoExtensionSubscribingComplement());
		}
	}
	
	public class __EQ_VS_SH_LevelTypeInitialLevel_ : TypedExtensionInstance, I_ContributorOf__EQ_VS____LevelTypeInitialLevel_
	{
		public __EQ_VS_SH_LevelType_ __EQ_VS_SH_LevelType_;
	
		public new __EQ_VS_SH_LevelTypeInitialLevel TypedExtension;
	
		public __EQ_VS_SH_LevelTypeInitialLevel_( __EQ_VS_SH_LevelType_ __eq_vs_sh_levelType_) : base(__eq_vs_sh_levelType_, __eq_vs_sh_levelType_.RuleSet.__EQ_VS_SH_LevelTypeInitialLevel)
		{
			__EQ_VS_SH_LevelType_ = __eq_vs_sh_levelType_;
			__EQ_VS_SH_LevelType_._InitialLevel_ = this;
			TypedExtension = RuleSet.__EQ_VS_SH_LevelTypeInitialLevel;
	
			// Built after the parent links are set, because __EQ_VS_ reads
			// __EQ_VS_SH_LevelType_.__EQ_VS_SH_.
			____LevelTypeInitialLevel_ = new __EQ_VS____LevelTypeInitialLevel_(__EQ_VS_);
		}
		public static void Build(__EQ_VS_SH_ __eq_vs_sh_)
		{
			new __EQ_VS_SH_LevelType_(__eq_vs_sh_);
			// Reads the _LevelType_ field that the line above has just set.
			new __EQ_VS_SH_LevelTypeInitialLevel_(__eq_vs_sh_._LevelType_);
		}
		public override void Delete()
		{
	// The SH object is saved here because __EQ_VS_SH_LevelType_ is nulled further down. Without
	// the copy there would be no way to reach the parent for the final delete.
	__EQ_VS_SH_ __vbwcopy = __EQ_VS_SH_LevelType_.__EQ_VS_SH_;
			____LevelTypeInitialLevel_.Delete();
			____LevelTypeInitialLevel_ = null;
			TypedExtension = null;
			__EQ_VS_SH_LevelType_._InitialLevel_ = null;
			__EQ_VS_SH_LevelType_ = null;
			base.Delete();
			// Deletes the SH object's current _LevelType_ after this option is gone. That clears
			// the SH object's _LevelType_ field through LevelType_.Delete.
			__vbwcopy._LevelType_.Delete();
		}
	
		public __EQ_VS_ __EQ_VS_
		{
			get
			{ 
				// Throws a NullReferenceException once Delete has cleared the parent link.
				return __EQ_VS_SH_LevelType_.__EQ_VS_SH_.__EQ_VS_;
			}
		}
	
		public __EQ_VS____LevelTypeInitialLevel_ ____LevelTypeInitialLevel_ { get; set;}
	}
	
	public class __EQ_VS_SH_LevelTypeClosingLevel: MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_VS_SH_LevelType __EQ_VS_SH_LevelType;
	
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS____LevelTypeClosingLevel;
	
		public __EQ_VS_SH_LevelTypeClosingLevel(RuleSet ruleSet): base (ruleSet, "EQ_VS_SH_LevelTypeClosingLevel", ruleSet.__EQ_VS_SH_LevelType, "ClosingLevel")
		{
			__EQ_VS_SH_LevelType = ruleSet.__EQ_VS_SH_LevelType;
			__EQ_VS_SH_LevelType._ClosingLevel = this;
			// Same as the InitialLevel schema class, for the shared closing-level extension.
			__subscribing__EQ_VS____LevelTypeClosingLevel = new SharedInfoExtensionSubscribing ( this, RuleSet.__EQ_VS____LevelTypeClosingLevel, "SH", new SharedInfoExtensionSubscribingComplement());
		}
	}
	
	/// <summary>
	/// Instance of the closing-level option for a single-share trade. It owns a shared EQ_VS
	/// closing-level contributor object.
	/// </summary>
	public class __EQ_VS_SH_LevelTypeClosingLevel_ : TypedExtensionInstance, I_ContributorOf__EQ_VS____LevelTypeClosingLevel_
	{
		public __EQ_VS_SH_LevelType_ __EQ_VS_SH_LevelType_;
	
		public new __EQ_VS_SH_LevelTypeClosingLevel TypedExtension;
	
		public __EQ_VS_SH_LevelTypeClosingLevel_( __EQ_VS_SH_LevelType_ __eq_vs_sh_levelType_) : base(__eq_vs_sh_levelType_, __eq_vs_sh_levelType_.RuleSet.__EQ_VS_SH_LevelTypeClosingLevel)
		{
			__EQ_VS_SH_LevelType_ = __eq_vs_sh_levelType_;
			__EQ_VS_SH_LevelType_._ClosingLevel_ = this;
			TypedExtension = RuleSet.__EQ_VS_SH_LevelTypeClosingLevel;
	
			// Same ordering reason as in the InitialLevel_ constructor: the getter needs the
			// parent link set above.
			____LevelTypeClosingLevel_ = new __EQ_VS____LevelTypeClosingLevel_(__EQ_VS_);
		}
		public static void Build(__EQ_VS_SH_ __eq_vs_sh_)
		{
			new __EQ_VS_SH_LevelType_(__eq_vs_sh_);
			new __EQ_VS_SH_LevelTypeClosingLevel_(__eq_vs_sh_._LevelType_);
		}
		public override void Delete()
		{
	// Same two-step delete as InitialLevel_: the SH object is saved before the links are cleared,
	// and its LevelType_ is deleted last.
	__EQ_VS_SH_ __vbwcopy = __EQ_VS_SH_LevelType_.__EQ_VS_SH_;
			____LevelTypeClosingLevel_.Delete();
			____LevelTypeClosingLevel_ = null;
			TypedExtension = null;
			__EQ_VS_SH_LevelType_._ClosingLevel_ = null;
			__EQ_VS_SH_LevelType_ = null;
			base.Delete();
			__vbwcopy._LevelType_.Delete();
		}
	
		public __EQ_VS_ __EQ_VS_
		{
			get
			{ 
				return __EQ_VS_SH_LevelType_.__EQ_VS_SH_.__EQ_VS_;
			}
		}
	
		public __EQ_VS____LevelTypeClosingLevel_ ____LevelTypeClosingLevel_ { get; set;}
	}
}
