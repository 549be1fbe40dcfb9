
/*
 * Builds the IN-side level-type option tree and its per-trade objects. Each schema class
 * (ClosingLevel, InitialLevel) registers itself in a slot on the rule set's IN LevelType extension
 * and subscribes, tagged "IN", to the matching shared EQ_VS option. Each per-trade class
 * (ExpiringLevel_, ClosingLevel_, InitialLevel_) is made by its static Build. Build first creates
 * a fresh LevelType_ under the given IN object, then the option under it. The option links itself
 * into the parent's slot, and Delete undoes those links in reverse before calling base.Delete.
 * Deleting an IN option leaves its LevelType_ parent in place.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_IN_LevelTypeExpiringLevel_ : TypedExtensionInstance
	{
		public __EQ_VS_IN_LevelType_ __EQ_VS_IN_LevelType_;
	
		public new __EQ_VS_IN_LevelTypeExpiringLevel TypedExtension;
	
		/// <summary>
		/// Puts this object in the parent's _ExpiringLevel_ slot, so the LevelType_ can reach
		/// whichever option was built for it.
		/// </summary>
		public __EQ_VS_IN_LevelTypeExpiringLevel_( __EQ_VS_IN_LevelType_ __eq_vs_in_levelType_) : base(__eq_vs_in_levelType_, __eq_vs_in_levelType_.RuleSet.__EQ_VS_IN_LevelTypeExpiringLevel)
		{
			__EQ_VS_IN_LevelType_ = __eq_vs_in_levelType_;
			__EQ_VS_IN_LevelType_._ExpiringLevel_ = this;
			TypedExtension = RuleSet.__EQ_VS_IN_LevelTypeExpiringLevel;
		}
		/// <summary>
		/// The order matters: the LevelType_ constructor stores itself in __eq_vs_in_._LevelType_,
		/// and the second line reads that field. Swapped, the option would attach to a previous or
		/// null parent.
		/// </summary>
		public static void Build(__EQ_VS_IN_ __eq_vs_in_)
		{
			new __EQ_VS_IN_LevelType_(__eq_vs_in_);
			new __EQ_VS_IN_LevelTypeExpiringLevel_(__eq_vs_in_._LevelType_);
		}
		public override void Delete()
		{
			// Clears the links in reverse order of the constructor, so the parent slot is emptied
			// before base.Delete runs.
			TypedExtension = null;
			__EQ_VS_IN_LevelType_._ExpiringLevel_ = null;
			__EQ_VS_IN_LevelType_ = null;
			base.Delete();
		}
	}
	
	public class __EQ_VS_IN_LevelTypeClosingLevel: MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_VS_IN_LevelType __EQ_VS_IN_LevelType;
	
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS____LevelTypeClosingLevel;
	
		/// <summary>
		/// Registers under the name "ClosingLevel" on the rule set's IN LevelType extension. The
		/// subscription links this option to the rule set's shared EQ_VS closing-level extension
		/// under the tag "IN".
		/// </summary>
		public __EQ_VS_IN_LevelTypeClosingLevel(RuleSet ruleSet): base (ruleSet, "EQ_VS_IN_LevelTypeClosingLevel", ruleSet.__EQ_VS_IN_LevelType, "ClosingLevel")
		{
			__EQ_VS_IN_LevelType = ruleSet.__EQ_VS_IN_LevelType;
			__EQ_VS_IN_LevelType._ClosingLevel = this;
			__subscribing__EQ_VS____LevelTypeClosingLevel = new SharedInfoExtensionSubscribing ( this, RuleSet.__EQ_VS____LevelTypeClosingLevel, "IN", new SharedInfoExtensionSubscribingComplement());
		}
	}
	
	/// <summary>
	/// Instance of the closing-level option for an index trade. It owns a shared EQ_VS
	/// closing-level contributor object.
	/// </summary>
	public class __EQ_VS_IN_LevelTypeClosingLevel_ : TypedExtensionInstance, I_ContributorOf__EQ_VS____LevelTypeClosingLevel_
	{
		public __EQ_VS_IN_LevelType_ __EQ_VS_IN_LevelType_;
	
		public new __EQ_VS_IN_LevelTypeClosingLevel TypedExtension;
	
		public __EQ_VS_IN_LevelTypeClosingLevel_( __EQ_VS_IN_LevelType_ __eq_vs_in_levelType_) : base(__eq_vs_in_levelType_, __eq_vs_in_levelType_.RuleSet.__EQ_VS_IN_LevelTypeClosingLevel)
		{
			__EQ_VS_IN_LevelType_ = __eq_vs_in_levelType_;
			__EQ_VS_IN_LevelType_._ClosingLevel_ = this;
			TypedExtension = RuleSet.__EQ_VS_IN_LevelTypeClosingLevel;
	
			// The shared contributor is created last, because the __EQ_VS_ getter walks through
			// __EQ_VS_IN_LevelType_. That field is only set a few lines above.
			____LevelTypeClosingLevel_ = new __EQ_VS____LevelTypeClosingLevel_(__EQ_VS_);
		}
		public static void Build(__EQ_VS_IN_ __eq_vs_in_)
		{
			new __EQ_VS_IN_LevelType_(__eq_vs_in_);
			new __EQ_VS_IN_LevelTypeClosingLevel_(__eq_vs_in_._LevelType_);
		}
		public override void Delete()
		{
			// The contributor is deleted first, while the links it was built from still exist.
			____LevelTypeClosingLevel_.Delete();
			____LevelTypeClosingLevel_ = null;
			TypedExtension = null;
			__EQ_VS_IN_LevelType_._ClosingLevel_ = null;
			__EQ_VS_IN_LevelType_ = null;
			base.Delete();
		}
	
		public __EQ_VS_ __EQ_VS_
		{
			get
			{ 
				// Walks parent links on each read, so it throws a NullReferenceException once
				// Delete has cleared __EQ_VS_IN_LevelType_.
				return __EQ_VS_IN_LevelType_.__EQ_VS_IN_.__EQ_VS_;
			}
		}
	
		public __EQ_VS____LevelTypeClosingLevel_ ____LevelTypeClosingLevel_ { get; set;}
	}
	
	public class __EQ_VS_IN_LevelTypeInitialLevel: MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_VS_IN_LevelType __EQ_VS_IN_LevelType;
	
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS____LevelTypeInitialLevel;
	
		/// <summary>
		/// Same wiring as the ClosingLevel schema class, under the name "InitialLevel" and
		/// subscribed to the shared EQ_VS initial-level extension.
		/// </summary>
		public __EQ_VS_IN_LevelTypeInitialLevel(RuleSet ruleSet): base (ruleSet, "EQ_VS_IN_LevelTypeInitialLevel", ruleSet.__EQ_VS_IN_LevelType, "InitialLevel")
		{
			__EQ_VS_IN_LevelType = ruleSet.__EQ_VS_IN_LevelType;
			__EQ_VS_IN_LevelType._InitialLevel = this;
			__subscribing__EQ_VS____LevelTypeInitialLevel = new SharedInfoExtensionSubscribing ( this, RuleSet.__EQ_VS____LevelTypeInitialLevel, "IN", new SharedInfoExtensionSubscribingComplement());
		}
	}
	
	public class __EQ_VS_IN_LevelTypeInitialLevel_ : TypedExtensionInstance, I_ContributorOf__EQ_VS____LevelTypeInitialLevel_
	{
		public __EQ_VS_IN_LevelType_ __EQ_VS_IN_LevelType_;
	
		public new __EQ_VS_IN_LevelTypeInitialLevel TypedExtension;
	
		/// <summary>
		/// Mirrors the ClosingLevel_ constructor: it registers in the parent's _InitialLevel_ slot,
		/// then builds the shared initial-level contributor through the __EQ_VS_ getter.
		/// </summary>
		public __EQ_VS_IN_LevelTypeInitialLevel_( __EQ_VS_IN_LevelType_ __eq_vs_in_levelType_) : base(__eq_vs_in_levelType_, __eq_vs_in_levelType_.RuleSet.__EQ_VS_IN_LevelTypeInitialLevel)
		{
			__EQ_VS_IN_LevelType_ = __eq_vs_in_levelType_;
			__EQ_VS_IN_LevelType_._InitialLevel_ = this;
			TypedExtension = RuleSet.__EQ_VS_IN_LevelTypeInitialLevel;
	
			____LevelTypeInitialLevel_ = new __EQ_VS____LevelTypeInitialLevel_(__EQ_VS_);
		}
		public static void Build(__EQ_VS_IN_ __eq_vs_in_)
		{
			new __EQ_VS_IN_LevelType_(__eq_vs_in_);
			new __EQ_VS_IN_LevelTypeInitialLevel_(__eq_vs_in_._LevelType_);
		}
		public override void Delete()
		{
			// Contributor first, then the links, as in ClosingLevel_.Delete.
			____LevelTypeInitialLevel_.Delete();
			____LevelTypeInitialLevel_ = null;
			TypedExtension = null;
			__EQ_VS_IN_LevelType_._InitialLevel_ = null;
			__EQ_VS_IN_LevelType_ = null;
			base.Delete();
		}
	
		public __EQ_VS_ __EQ_VS_
		{
			get
			{ 
				return __EQ_VS_IN_LevelType_.__EQ_VS_IN_.__EQ_VS_;
			}
		}
	
		public __EQ_VS____LevelTypeInitialLevel_ ____LevelTypeInitialLevel_ { get; set;}
	}
}
