/*
 * Defines two year-coded variants, "2004" and "2007", under __EQ_OP_IN_EU. Each is split into a
 * rule-level extension registered on the RuleSet's __EQ_OP_IN_EU and a per-document instance bound
 * to the __EQ_OP_IN_EU_ node. A variant's Build first builds __EQ_OP_IN_EU_ from _mast_ and then
 * attaches itself to _mast_.___._EQ_._OP_._IN_._EU_. Delete works the other way round: it clears
 * the variant's own links first, then deletes the parent node.
 */
using Norrizo.MwAccess.TradeVariability;


namespace Norrizo.MwAccess.TradeVariability 
{
	public class __EQ_OP_IN_EU_2004 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN_EU __EQ_OP_IN_EU;
		
		/// <summary>
		/// Flag with no control and no label, and not copied to trade-set legs.
		/// </summary>
		public Property_WithoutControl_Boolean initialized;


		public __EQ_OP_IN_EU_2004(RuleSet dataStorage) : base(dataStorage, "EQ_OP_IN_EU_2004", dataStorage.__EQ_OP_IN_EU, "2004")
		{
			__EQ_OP_IN_EU = dataStorage.__EQ_OP_IN_EU;
			// Back-link so the parent can reach this variant as _2004; the 2007 variant fills
			// _2007 the same way.
			__EQ_OP_IN_EU._2004 = this;

			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
	
	public class __EQ_OP_IN_EU_2004_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_EU_ __EQ_OP_IN_EU_;
		public __EQ_OP_IN_EU_2004 TypedExtension;

		public __EQ_OP_IN_EU_2004__initialized initialized;


		public __EQ_OP_IN_EU_2004_(__EQ_OP_IN_EU_ __eq_op_sh_eu_) : base (__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_EU_2004)
		{
			__EQ_OP_IN_EU_ = __eq_op_sh_eu_;
			__EQ_OP_IN_EU_._2004_ = this;
			TypedExtension = RuleSet.__EQ_OP_IN_EU_2004;

			initialized = new __EQ_OP_IN_EU_2004__initialized(this);
		}

		public static void Build(global::Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
		{
			// The parent chain has to exist first, because the constructor below reads the node at
			// the end of that path.
			__EQ_OP_IN_EU_.Build(_mast_);
			new __EQ_OP_IN_EU_2004_(_mast_.___._EQ_._OP_._IN_._EU_);
		}

		public override void Delete()
		{
			initialized.Delete();
			initialized = null;

			TypedExtension = null;
			// _mast_ is read through the parent chain here, while __EQ_OP_IN_EU_ still holds its
			// link; the next lines null that link.
			_MasterAgreementSelectingTail_ _mast_ = __EQ_OP_IN_EU_.__EQ_EU_OP_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_OP_IN_EU_._2004_ = null;
			__EQ_OP_IN_EU_ = null;
			base.Delete();

			// Runs after base.Delete, so this variant is already detached when the parent at this
			// path is deleted.
			_mast_.___._EQ_._EU_._OP_._IN_.Delete();
		}
	}

	public class __EQ_OP_IN_EU_2004__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_IN_EU_2004_ __EQ_OP_IN_EU_2004_;


		public __EQ_OP_IN_EU_2004__initialized(__EQ_OP_IN_EU_2004_ __eq_op_sh_eu_2004_) : base(__eq_op_sh_eu_2004_, __eq_op_sh_eu_2004_.TypedExtension.initialized)
		{
			__EQ_OP_IN_EU_2004_ = __eq_op_sh_eu_2004_;
		}

		public override void Delete()
		{
			__EQ_OP_IN_EU_2004_ = null;
			base.Delete();
		}

		/// <summary>
		/// Left empty, so no starting value is assigned to the flag at this point.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
	
	public class __EQ_OP_IN_EU_2007 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_OP_IN_EU __EQ_OP_IN_EU;

		/// <summary>
		/// Has no "initialized" flag, so its instance owns no typed properties to delete.
		/// </summary>
		public __EQ_OP_IN_EU_2007(RuleSet dataStorage) : base(dataStorage, "EQ_OP_IN_EU_2007", dataStorage.__EQ_OP_IN_EU, "2007")
		{
			__EQ_OP_IN_EU = dataStorage.__EQ_OP_IN_EU;
			__EQ_OP_IN_EU._2007 = this;
		}
	}
	
	public class __EQ_OP_IN_EU_2007_ : TypedExtensionInstance
	{
		public __EQ_OP_IN_EU_ __EQ_OP_IN_EU_;
		public __EQ_OP_IN_EU_2007 TypedExtension;

		public __EQ_OP_IN_EU_2007_(__EQ_OP_IN_EU_ __eq_op_sh_eu_) : base (__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_EU_2007)
		{
			__EQ_OP_IN_EU_ = __eq_op_sh_eu_;
			__EQ_OP_IN_EU_._2007_ = this;
			TypedExtension = RuleSet.__EQ_OP_IN_EU_2007;
		}

		public static void Build(global::Norrizo.MwAccess.TradeVariability._MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_OP_IN_EU_.Build(_mast_);
			new __EQ_OP_IN_EU_2007_(_mast_.___._EQ_._OP_._IN_._EU_);
		}

		public override void Delete()
		{
			TypedExtension = null;
			_MasterAgreementSelectingTail_ _mast_ = __EQ_OP_IN_EU_.__EQ_EU_OP_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_OP_IN_EU_._2007_ = null;
			__EQ_OP_IN_EU_ = null;
			base.Delete();

			_mast_.___._EQ_._EU_._OP_._IN_.Delete();
		}
	}
}
