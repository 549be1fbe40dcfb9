/*
 * Per-trade property instances of an equity option, each linked to its owning __EQ_OP_ instance
 * and dropping that link on Delete. Several derive their values from sibling properties. The
 * economic quantity multiplies the number of options by the share entitlement or index multiplier,
 * then refreshes the payment amount. The deal description assembles a short text summary with
 * placeholders for missing parts, and the trade direction names which party buys. The
 * cash-settlement flag follows the settlement type and raises an event when its value changes from
 * XML or the GUI.
 */
using System;
#pragma warning disable 1591

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_OP__EconomicalQuantity : TypedPropertyInstance_Integer
	{
		public __EQ_OP_ __EQ_OP_;

		#region EconomicalQuantity
		public event EventDelegate Changed;

		/// <summary>
		/// Changed is raised only through this method, not by Compute; with no subscribers, nothing
		/// happens.
		/// </summary>
		public void TriggerChanged()
		{
			if (null != Changed)
				Changed();
		}

		public __EQ_OP__EconomicalQuantity(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.EconomicalQuantity)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}

		/// <summary>
		/// For example, 100 options on a share option with an option entitlement of 10 give 1000.
		/// If either factor is null the result is null. When the number of options is null, the
		/// value is cleared only if it is not already null. The share/index test picks the factor,
		/// so a share option ignores the index multiplier.
		/// </summary>
		public void Compute()
		{
			if (__EQ_OP_.NumberOfOptions.ValueInteger != null)
			{
				TypedPropertyInstance_Integer multiplier;
				if (__EQ_OP_.TrueForShare__OR__FalseForIndex())
					multiplier = __EQ_OP_._SH_.OptionEntitlement;
				else
					multiplier = __EQ_OP_._IN_.Multiplier;

				if (multiplier.ValueInteger != null)
					ValueInteger = __EQ_OP_.NumberOfOptions.ValueInteger.Value * multiplier.ValueInteger.Value;
				else
					ValueInteger = null;
			}
			else if (ValueInteger != null)
				ValueInteger = null;

			// The payment amount depends on this quantity, so it is recomputed except while the
			// trade is loading or unloading.
			if (!__EQ_OP_.DocumentTypeInstance.IsTheTradeLoadingOrUnloading)
				__EQ_OP_.PaymentAmountValue.Compute();
		}
		#endregion EconomicalQuantity
	}

	public class __EQ_OP__PayerPartyReference : TypedPropertyInstance_String
	{
		public __EQ_OP_ __EQ_OP_;

		#region PayerPartyReference
		public __EQ_OP__PayerPartyReference(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.PayerPartyReference)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}
		#endregion PayerPartyReference
	}

	public class __EQ_OP__ReceiverPartyReference : TypedPropertyInstance_String
	{
		public __EQ_OP_ __EQ_OP_;

		#region ReceiverPartyReference
		public __EQ_OP__ReceiverPartyReference(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.ReceiverPartyReference)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}
		#endregion ReceiverPartyReference
	}

	public class __EQ_OP__DealDescription : TypedPropertyInstance_String
	{
		public __EQ_OP_ __EQ_OP_;

		#region DealDescription
		public __EQ_OP__DealDescription(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.DealDescription)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}

		/// <summary>
		/// Builds "&lt;options&gt; [&lt;exercise&gt;&lt;type letter&gt; &lt;expiry&gt;
		/// &lt;strike&gt;] @ &lt;price&gt;", substituting N, Xp, K and Pr for empty parts. For
		/// example, 100 options, an American exercise, option type "Call", no expiry, strike "50"
		/// and price "2" give "100 [AC Xp 50] @ 2".
		/// </summary>
		public void Compute()
		{
			__EQ_OP_ __eq_op_ = __EQ_OP_;

			string numberOfOptions = __eq_op_.NumberOfOptions.Value;
			if (numberOfOptions == "")
				numberOfOptions = "N";

			string exerciseType;
			// American is tested before European, so it wins if both are set. With neither, "Op"
			// is used and no option-type letter is appended.
			if (__eq_op_._ExerciceType_ != null && __eq_op_._ExerciceType_._American_ != null)
				exerciseType = "A";
			else if (__eq_op_._ExerciceType_ != null && __eq_op_._ExerciceType_._European_ != null)
				exerciseType = "E";
			else
				exerciseType = "Op";

			if (exerciseType != "Op")
			{
				// Only the first letter of the option type is kept, or "?" when it is null or
				// empty.
				if (!string.IsNullOrEmpty(__eq_op_.OptionType.Value))
					exerciseType += __eq_op_.OptionType.Value.Substring(0, 1);
				else
					exerciseType += "?";
			}

			string expiry;
			// Without an exercise-type instance there is no expiry field to read, so the
			// placeholder is used.
			if (__eq_op_._ExerciceType_ != null)
			{
				expiry = __eq_op_._ExerciceType_.ExpiryDate_GuiOnly.Value;
				if (expiry == "")
					expiry = "Xp";
			}
			else
				expiry = "Xp";

			string strikePrice = __eq_op_.StrikePrice.Value;
			if (strikePrice == "")
				strikePrice = "K";

			string pricePerOption = __eq_op_.PricePerOptionValue.Value;
			if (pricePerOption == "")
				pricePerOption = "Pr";

			string value = ""
			               + numberOfOptions + " " + '['
			               + exerciseType + " "
			               + expiry + " "
			               + strikePrice + ']'
			               + " @ "
			               + pricePerOption
				;
			__eq_op_.DealDescription.Value = value;
		}
		#endregion DealDescription
	}

	public class __EQ_OP__TradeDirectionDiagram : TypedPropertyInstance_String
	{
		public __EQ_OP_ __EQ_OP_;

		#region TradeDirectionDiagram
		public __EQ_OP__TradeDirectionDiagram(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.TradeDirectionDiagram)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}

		/// <summary>
		/// Compares the buying entity with party A's BIC first, then party B's. The result is "A
		/// buys." or "B buys.", and empty when no buyer is set or neither BIC matches. If both
		/// parties share the buyer's BIC, A is chosen.
		/// </summary>
		public void Compute()
		{
			var option = __EQ_OP_.LegalEntityBuyingTheOptions.Value;
			if (option == null)
			{
				__EQ_OP_.TradeDirectionDiagram.Value = "";
				return;
			}

			string bic;

			var partyA = DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
			if (partyA != null && partyA == option)
				bic = "A";
			else
			{
				var partyB = DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
				bic = partyB != null && partyB == option ? "B" : null;
			}

			if (bic == null)
			{
				__EQ_OP_.TradeDirectionDiagram.Value = "";
				return;
			}

			__EQ_OP_.TradeDirectionDiagram.Value = bic + " buys.";
		}
		#endregion TradeDirectionDiagram
	}

	public class __EQ_OP__IsCashSettlement : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_ __EQ_OP_;

		#region IsCashSettlement
		public __EQ_OP__IsCashSettlement(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.IsCashSettlement)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}

		/// <summary>
		/// Null and Physical map to false, Cash to true, and Election defers to the election's
		/// default settlement method. Any other settlement type, or an election default other than
		/// Physical or Cash, throws.
		/// </summary>
		public void Compute()
		{
			switch (__EQ_OP_.SettlementType.Value)
			{
				case null:
					ValueBoolean = false;
					break;
				case "Physical":
					ValueBoolean = false;
					break;
				case "Cash":
					ValueBoolean = true;
					break;
				case "Election":
					var election = __EQ_OP_._SettlementType_._Election_;

					switch (election.DefaultSettlementMethod.Value)
					{
						case "Physical":
							ValueBoolean = false;
							break;
						case "Cash":
							ValueBoolean = true;
							break;
						default:
							throw new Exception();
					}
					break;
				default:
					throw new Exception();
			}
		}

		public event EventDelegate ValueChangedEvent;

		/// <summary>
		/// Raises ValueChangedEvent on XML load. GUI changes go through the same path, so
		/// subscribers see both kinds of change.
		/// </summary>
		public override void ValueChanged_WhileLoadingFromXml()
		{
			if (null != this.ValueChangedEvent)
				this.ValueChangedEvent();
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			ValueChanged_WhileLoadingFromXml();
		}
		#endregion IsCashSettlement
	}

	public class __EQ_OP__feature : TypedPropertyInstance_Boolean
	{
		public __EQ_OP_ __EQ_OP_;

		#region feature
		public __EQ_OP__feature(__EQ_OP_ __eq_op_)
			: base(__eq_op_, __eq_op_.TypedExtension.feature)
		{
			this.__EQ_OP_ = __eq_op_;
		}

		public override void Delete()
		{
			__EQ_OP_ = null;
			base.Delete();
		}
		#endregion feature
	}
}
