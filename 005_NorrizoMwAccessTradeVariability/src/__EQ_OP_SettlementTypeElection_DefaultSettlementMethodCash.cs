/*
 * Adds "Cash" as an option of the default settlement method within a settlement type election. The
 * definition registers under the default settlement method definition with code "Cash" and
 * subscribes to the shared SettlementCash info, anchored at the EQ_OP definition's exercise and
 * valuation. The instance links into the default settlement method instance and builds its
 * SettlementCash instance on the enclosing settlement type instance. Build creates the default
 * settlement method instance and then this one; Delete removes both.
 */
using System.Windows.Forms;

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{

	public class __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash : MonoInheritingModeSupplementExtensionOptional
	{
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod __EQ_OP_SettlementTypeElection_DefaultSettlementMethod;

		public SharedInfoExtensionSubscribing __subscribing__SettlementCash;

		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash(RuleSet dataStorage)
			: base(dataStorage, "EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash", dataStorage.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod, "Cash")
		{
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = this.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod;
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod._Cash_ = this;

			// Walks up four definition levels to reach EQ_OP, whose equityExercise and
			// EquityValuation anchor the subscription.
			__EQ_OP b = this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod.__EQ_OP_SettlementTypeElection.__EQ_OP_SettlementType.__EQ_OP;

			// Unlike the underlyer subscription, the complement passes an empty string array.
			__subscribing__SettlementCash = new SharedInfoExtensionSubscribing(
				this, 
				this.RuleSet._SettlementCash, 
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

	public class __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash_
		: TypedExtensionInstance
		, I__EQ_OP_SettlementType_Cash_
	{
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ __EQ_OP_SettlementTypeElection_DefaultSettlementMethod;
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash TypedExtension;

		/// <summary>
		/// Computed on each call through the parent chain; null when the election instance has no
		/// settlement type instance.
		/// </summary>
		public __EQ_OP_SettlementType_? __EQ_OP_SettlementType_ { get { return __EQ_OP_SettlementTypeElection_DefaultSettlementMethod.__EQ_OP_SettlementTypeElection.__EQ_OP_SettlementType_; } }

		public __EQ_OP_SettlementType_Cash_SettlementCash_? _SettlementCash_;
		__EQ_OP_SettlementType_Cash_SettlementCash_? I__EQ_OP_SettlementType_Cash_._SettlementCash_ { get { return _SettlementCash_; } }

		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash_(__EQ_OP_SettlementTypeElection_DefaultSettlementMethod_ @__eq_op_settlementTypeElection_DefaultSettlementMethod)
			: base(@__eq_op_settlementTypeElection_DefaultSettlementMethod, @__eq_op_settlementTypeElection_DefaultSettlementMethod.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash)
		{
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = @__eq_op_settlementTypeElection_DefaultSettlementMethod;
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod._Cash_ = this;

			this.TypedExtension = this.RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash;

			// SettlementCash attaches to the enclosing settlement type instance, not to the
			// default settlement method.
			_SettlementCash_ = new __EQ_OP_SettlementType_Cash_SettlementCash_(__EQ_OP_SettlementType_!);
		}

		/// <summary>
		/// The first constructor is expected to set the election's _DefaultSettlementMethod_, which
		/// the second line reads, so the order of these two lines matters.
		/// </summary>
		public static void Build(__EQ_OP_SettlementTypeElection_ @__eq_op_settlementTypeElection)
		{
			new __EQ_OP_SettlementTypeElection_DefaultSettlementMethod_(@__eq_op_settlementTypeElection);
			new __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash_(@__eq_op_settlementTypeElection._DefaultSettlementMethod_);
		}

		/// <summary>
		/// Because Build creates the parent default settlement method together with this instance,
		/// Delete also deletes that parent before clearing its _Cash_ link.
		/// </summary>
		public override void Delete()
		{
			_SettlementCash_!.Delete();
			_SettlementCash_ = null;
			TypedExtension = null;
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod.Delete();
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod._Cash_ = null;
			__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = null;
			base.Delete();
		}
	}
}
