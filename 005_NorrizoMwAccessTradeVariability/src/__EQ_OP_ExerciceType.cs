/*
 * Defines the exercise-type document extension under the equity option extension. Constructing it
 * links it into ruleSet.__EQ_OP as _ExerciceType and creates its two GUI-only properties, an
 * expiry date and an expiration time type, each of which registers itself in this extension.
 * Neither property's value is propagated to trade-set legs. ruleSet.__EQ_OP must already exist
 * when this runs.
 */
using System;
using DevExpress.XtraEditors;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP_ExerciceType : BaseSupplementExtensionOptional
	{
		#region Navigational_Properties

		public __EQ_OP	__EQ_OP;

		#endregion

		#region Properties

		public Property_DateEdit ExpiryDate_GuiOnly;
		public Property_ComboBox_WithDisplayedItems_Variable EquityExpirationTimeType_GuiOnly;

		#endregion

		#region Local_Properties

		public __EQ_OP_ExerciceTypeAmerican	_American;
		public __EQ_OP_ExerciceTypeEuropean	_European;

		#endregion

		#region Constructors

		public __EQ_OP_ExerciceType(RuleSet ruleSet)
			: base(ruleSet, "EQ_OP_ExerciceType", ruleSet.__EQ_OP, "ExerciceType", ruleSet.__EQ_OP.ExerciceType)
		{
			// Building the local chain
			__EQ_OP = ruleSet.__EQ_OP;
			__EQ_OP._ExerciceType = this;

			// Properties
			ExpiryDate_GuiOnly = new Property_DateEdit(this,
			                                           "ExpiryDate_GuiOnly",
			                                           "Expiry Date",
			                                           null,
			                                           new PropertyControlLayout_RelativeToSeveralUps(),
			                                           IsValuePropagatedToTradeSetLegs.False);

			// The code registered here is EquityExpirationTimeType, without the _GuiOnly suffix
			// the field carries, so lookups by code must use that shorter name.
			EquityExpirationTimeType_GuiOnly = new Property_ComboBox_WithDisplayedItems_Variable(this,
			                                                                                     "EquityExpirationTimeType",
			                                                                                     "Time Type at Expiry",
			                                                                                     null,
			                                                                                     new PropertyControlLayout_RelativeToSeveralUps(),
			                                                                                     IsValuePropagatedToTradeSetLegs.False);
		}

		#endregion Constructors
	}
}
