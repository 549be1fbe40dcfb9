/*
 * Holds the two properties of the European share option instance. The exchange look-alike flag
 * defaults to true and, when changed in the GUI, recomputes the method of adjustment. While the
 * flag is on, the method of adjustment offers Options Exchange and Calculation Agent and selects
 * Options Exchange. While it is off, it offers and selects only Calculation Agent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	#region UI_Properties

	#region ExchangeLookAlike

	public class __EQ_OP_SH_EU__ExchangeLookAlike : TypedPropertyInstance_Boolean
	{
		#region Navigational_Properties

		public __EQ_OP_SH_EU_ __EQ_OP_SH_EU_;

		#endregion

		#region Constructors

		public __EQ_OP_SH_EU__ExchangeLookAlike(__EQ_OP_SH_EU_ __eq_op_sh_eu_)
			: base(__eq_op_sh_eu_, __eq_op_sh_eu_.TypedExtension.ExchangeLookAlike)
		{
			// Building the local chain
			__EQ_OP_SH_EU_ = __eq_op_sh_eu_;
		}

		#endregion

		#region Delete

		public override void Delete()
		{
			__EQ_OP_SH_EU_ = null;
			base.Delete();
		}

		#endregion

		#region Value_Control_Methods

		public override void InitializeValue()
		{
			ValueBoolean = true;
		}

		public override void ValueChanged_WhileLoadingFromXml()
		{
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			__EQ_OP_SH_EU_.MethodOfAdjustment.Compute();

			// The load hook is empty, so this call currently does nothing.
			ValueChanged_WhileLoadingFromXml();
		}

		#endregion
	}

	#endregion

	#region MethodOfAdjustment

	public class __EQ_OP_SH_EU__MethodOfAdjustment : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
	{
		#region Navigational_Properties

		public __EQ_OP_SH_EU_ __EQ_OP_SH_EU_;

		#endregion

		#region Constructors

		public __EQ_OP_SH_EU__MethodOfAdjustment(__EQ_OP_SH_EU_ __eq_op_sh_eu_)
			: base(__eq_op_sh_eu_, __eq_op_sh_eu_.TypedExtension.MethodOfAdjustment)
		{
			// Building the local chain
			__EQ_OP_SH_EU_ = __eq_op_sh_eu_;
		}

		#endregion

		#region Delete

		public override void Delete()
		{
			__EQ_OP_SH_EU_ = null;
			base.Delete();
		}

		#endregion

		#region Value_Control_Methods

		#region Constants

		/// <summary>
		/// The _Hidden codes are the stored values and the _Displayed strings are the labels shown,
		/// paired by position.
		/// </summary>
		public const string OptionsExchange_Hidden = "OptionsExchange";
		public const string CalculatorAgent_Hidden = "CalculationAgent";
		public const string OptionsExchange_Displayed = "Options Exchange";
		public const string CalculatorAgent_Displayed = "Calculation Agent";

		#endregion

		public override void InitializeItemList()
		{
			SetItemList(new string[] {OptionsExchange_Hidden, CalculatorAgent_Hidden},
			            new string[] {OptionsExchange_Displayed, CalculatorAgent_Displayed});
		}

		/// <summary>
		/// The item count shows which list is loaded, so the list is rebuilt only when its size
		/// does not match the flag, and Value is assigned only when it differs. E.g. turning the
		/// flag off replaces the two-item list with CalculationAgent alone and moves Value there.
		/// </summary>
		public void Compute()
		{
			if (__EQ_OP_SH_EU_.ExchangeLookAlike.ValueBoolean)
			{
				if (GetItemList().Length != 2)
				{
					SetItemList(new string[] {OptionsExchange_Hidden, CalculatorAgent_Hidden},
					            new string[] {OptionsExchange_Displayed, CalculatorAgent_Displayed});
				}

				if (Value != OptionsExchange_Hidden)
				{
					Value = OptionsExchange_Hidden;
				}
			}
			else
			{
				if (GetItemList().Length != 1)
				{
					SetItemList(new string[] {CalculatorAgent_Hidden}, new string[] {CalculatorAgent_Displayed});
				}

				if (Value != CalculatorAgent_Hidden)
				{
					Value = CalculatorAgent_Hidden;
				}
			}
		}

		#endregion
	}

	#endregion

	#endregion
}
