/*
 * Is the per-trade instance of the exercise-type extension: it hangs under a __EQ_OP_ instance,
 * links back as its _ExerciceType_, and creates instances of the expiry-date and time-type
 * properties. Delete undoes this in reverse order before the base cleanup.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
	
	#region _

	public class __EQ_OP_ExerciceType_ : TypedExtensionInstance
	{
		#region Navigational_Properties

		public __EQ_OP_				__EQ_OP_;

		#endregion

		#region Local_Properties

		public __EQ_OP_ExerciceTypeAmerican_	_American_;
		public __EQ_OP_ExerciceTypeEuropean_	_European_;

		#endregion

		#region Properties

		public __EQ_OP_ExerciceType TypedExtension;
		public __EQ_OP_ExerciceType__ExpiryDate_GuiOnly ExpiryDate_GuiOnly;
		public __EQ_OP_ExerciceType__EquityExpirationTimeType_GuiOnly EquityExpirationTimeType_GuiOnly;

		#endregion

		#region Constructors_Delete

		/// <summary>
		/// TypedExtension must be set before the property instances are built, since their
		/// constructors read its ExpiryDate_GuiOnly and EquityExpirationTimeType_GuiOnly
		/// definitions.
		/// </summary>
		public __EQ_OP_ExerciceType_(__EQ_OP_ __eq_op)
			: base(__eq_op, __eq_op.RuleSet.__EQ_OP_ExerciceType)
		{
			// Building the local chain
			__EQ_OP_ = __eq_op;
			__EQ_OP_._ExerciceType_ = this;

			// Type extension
			TypedExtension = RuleSet.__EQ_OP_ExerciceType;

			// Properties
			ExpiryDate_GuiOnly = new __EQ_OP_ExerciceType__ExpiryDate_GuiOnly(this);
			EquityExpirationTimeType_GuiOnly = new __EQ_OP_ExerciceType__EquityExpirationTimeType_GuiOnly(this);
		}

		public override void Delete()
		{
			EquityExpirationTimeType_GuiOnly.Delete();
			EquityExpirationTimeType_GuiOnly = null;

			ExpiryDate_GuiOnly.Delete();
			ExpiryDate_GuiOnly = null;

			TypedExtension = null;

			__EQ_OP_._ExerciceType_ = null;
			__EQ_OP_ = null;

			base.Delete();
		}

		#endregion
	}

	#endregion _
}
