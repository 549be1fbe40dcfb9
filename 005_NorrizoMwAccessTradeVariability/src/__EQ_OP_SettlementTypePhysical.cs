/*
 * Adds "Physical" as an option directly under EQ_OP's settlement type. The definition registers
 * under the settlement type definition, lays its controls out through EQ_OP's SettlementType
 * property, and subscribes to shared SettlementPhysical info anchored at EQ_OP's exercise and
 * valuation. The instance links into the settlement type instance and builds SettlementPhysical on
 * it. Build creates the settlement type instance and then this one; Delete removes both.
 */
using System.Windows.Forms;

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{

	public class __EQ_OP_SettlementTypePhysical : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_OP_SettlementType __EQ_OP_SettlementType;

		public Property_IndirectLayout indirectLayout;

		public SharedInfoExtensionSubscribing __subscribing__SettlementPhysical;

		public __EQ_OP_SettlementTypePhysical(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_SettlementTypePhysical", dataStorage.__EQ_OP_SettlementType, "Physical")
		{
			this.__EQ_OP_SettlementType = this.RuleSet.__EQ_OP_SettlementType;
			this.__EQ_OP_SettlementType._Physical = this;

			// Controls are laid out through EQ_OP's SettlementType property.
			indirectLayout = new Property_IndirectLayout(this, "indirectLayout", new PropertyControlLayout_IndirectLayout(RuleSet.__EQ_OP.SettlementType), IsValuePropagatedToTradeSetLegs.False);

			// Only one level up to EQ_OP here, unlike the election path, which walks four.
			__EQ_OP b = this.__EQ_OP_SettlementType.__EQ_OP;

			__subscribing__SettlementPhysical = new SharedInfoExtensionSubscribing(
				this, 
				this.RuleSet._SettlementPhysical, 
				this.Code,
				new SharedInfoExtensionSubscribingComplement(
					new string[] { }, 
					null,
					null,
					b.equityExercise,
					b.EquityValuation,
					null
				)
			);
		}
	}

	public class __EQ_OP_SettlementTypePhysical_
		: TypedExtensionInstance
		, I__EQ_OP_SettlementType_Physical_
	{
		public __EQ_OP_SettlementType_ __EQ_OP_SettlementType_;
		public __EQ_OP_SettlementTypePhysical TypedExtension;
		__EQ_OP_SettlementType_ I__EQ_OP_SettlementType_Physical_.__EQ_OP_SettlementType_ { get { return __EQ_OP_SettlementType_; } }

		public __EQ_OP_SettlementType_Physical_SettlementPhysical_? _SettlementPhysical_;
		__EQ_OP_SettlementType_Physical_SettlementPhysical_? I__EQ_OP_SettlementType_Physical_._SettlementPhysical_ { get { return _SettlementPhysical_; } }

		public __EQ_OP_SettlementTypePhysical_(__EQ_OP_SettlementType_ @__eq_op_settlementType)
			: base(@__eq_op_settlementType, @__eq_op_settlementType.RuleSet.__EQ_OP_SettlementTypePhysical)
		{
			this.__EQ_OP_SettlementType_ = @__eq_op_settlementType;
			this.__EQ_OP_SettlementType_._Physical_ = this;

			this.TypedExtension = this.RuleSet.__EQ_OP_SettlementTypePhysical;

			// SettlementPhysical attaches to the direct parent settlement type instance.
			_SettlementPhysical_ = new __EQ_OP_SettlementType_Physical_SettlementPhysical_(__EQ_OP_SettlementType_);
		}

		/// <summary>
		/// The first constructor is expected to set EQ_OP's _SettlementType_, which the second line
		/// reads.
		/// </summary>
		public static void Build(__EQ_OP_ @__eq_op)
		{
			new __EQ_OP_SettlementType_(@__eq_op);
			new __EQ_OP_SettlementTypePhysical_(@__eq_op._SettlementType_);
		}

		/// <summary>
		/// Deletes the parent settlement type instance too, since Build creates it along with this
		/// one.
		/// </summary>
		public override void Delete()
		{
			_SettlementPhysical_!.Delete();
			_SettlementPhysical_ = null;
			TypedExtension = null;
			__EQ_OP_SettlementType_.Delete();
			__EQ_OP_SettlementType_._Physical_ = null;
			__EQ_OP_SettlementType_ = null;
			base.Delete();
		}
	}
}
