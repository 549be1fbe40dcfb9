/*
 * Adds "Physical" as an option of the default settlement method within a settlement type election.
 * The definition registers under the default settlement method definition with code "Physical",
 * lays its controls out indirectly through the election's DefaultSettlementMethod property, and
 * subscribes to the shared SettlementPhysical info, anchored at the EQ_OP definition's exercise
 * and valuation. The instance links into the default settlement method instance and builds its
 * SettlementPhysical instance on the enclosing settlement type instance. Build creates the default
 * settlement method instance and then this one; Delete removes both.
 */
using System.Windows.Forms;

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{

	public class __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod __EQ_OP_SettlementTypeElection_DefaultSettlementMethod;

		public Property_IndirectLayout indirectLayout;

		public SharedInfoExtensionSubscribing __subscribing__SettlementPhysical;

		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical", dataStorage.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod, "Physical")
		{
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = this.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod;
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod._Physical = this;

			// Controls from this option are laid out through the election's
			// DefaultSettlementMethod property instead of a layout of their own.
			indirectLayout = new Property_IndirectLayout(this, "indirectLayout", new PropertyControlLayout_IndirectLayout(RuleSet.__EQ_OP_SettlementTypeElection.DefaultSettlementMethod), IsValuePropagatedToTradeSetLegs.False);

			// Walks up four definition levels to EQ_OP, whose equityExercise and EquityValuation
			// anchor the subscription.
			__EQ_OP b = this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod.__EQ_OP_SettlementTypeElection.__EQ_OP_SettlementType.__EQ_OP;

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

	public class __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical_
		: TypedExtensionInstance
		, I__EQ_OP_SettlementType_Physical_
	{
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ __EQ_OP_SettlementTypeElection_DefaultSettlementMethod;
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical TypedExtension;

		/// <summary>
		/// Computed on each call through the parent chain; null when the election instance has no
		/// settlement type instance.
		/// </summary>
		public __EQ_OP_SettlementType_? __EQ_OP_SettlementType_ { get { return __EQ_OP_SettlementTypeElection_DefaultSettlementMethod.__EQ_OP_SettlementTypeElection.__EQ_OP_SettlementType_; } }

		public __EQ_OP_SettlementType_Physical_SettlementPhysical_? _SettlementPhysical_;
		__EQ_OP_SettlementType_Physical_SettlementPhysical_? I__EQ_OP_SettlementType_Physical_._SettlementPhysical_ { get { return _SettlementPhysical_; } }

		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical_(__EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ @__eq_op_settlementTypeElection_DefaultSettlementMethod)
			: base(@__eq_op_settlementTypeElection_DefaultSettlementMethod, @__eq_op_settlementTypeElection_DefaultSettlementMethod.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical)
		{
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = @__eq_op_settlementTypeElection_DefaultSettlementMethod;
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod._Physical_ = this;

			this.TypedExtension = this.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical;

			// SettlementPhysical attaches to the enclosing settlement type instance, not to the
			// default settlement method.
			_SettlementPhysical_ = new __EQ_OP_SettlementType_Physical_SettlementPhysical_(__EQ_OP_SettlementType_!);
		}

		/// <summary>
		/// The first constructor is expected to set _DefaultSettlementMethod_ on the election,
		/// which the second line reads, so these two lines must stay in this order.
		/// </summary>
		public static void Build(__EQ_OP_SettlementTypeElection_ @__eq_op_settlementTypeElection)
		{
			new __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_(@__eq_op_settlementTypeElection);
			new __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical_(@__eq_op_settlementTypeElection._DefaultSettlementMethod_);
		}

		/// <summary>
		/// Because Build creates the parent default settlement method with this instance, Delete
		/// also deletes that parent, then clears its _Physical_ link.
		/// </summary>
		public override void Delete()
		{
			_SettlementPhysical_!.Delete();
			_SettlementPhysical_ = null;
			TypedExtension = null;
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod.Delete();
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod._Physical_ = null;
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = null;
			base.Delete();
		}
	}
}
