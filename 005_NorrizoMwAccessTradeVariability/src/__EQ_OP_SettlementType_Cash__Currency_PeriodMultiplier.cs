/*
 * Two per-trade properties of a cash-settled equity option settlement are defined here. The
 * settlement currency offers every currency code of the Equity data. It follows the currency of
 * the EQ master agreement through a subscription that the constructor makes and Delete releases,
 * and it passes GUI edits to the shared settlement rules. The period multiplier takes the deal's
 * settlement delay when there is one, else the cash settlement delay of the underlying's exchange,
 * and it fails when the exchange code is not in the data.
 */
using System.Linq;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Settlement currency of a cash-settled option, the twin of the physical one
	/// (__EQ_OP_SettlementType_Physical_SettlementPhysical__SettlementCurrency); its item list
	/// holds every currency, as the volatility swap's settlement currency offers them, and the
	/// AEJ option sub-type rules narrow it.
	/// </summary>
	public class __EQ_OP_SettlementType_Cash__SettlementCurrency : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
	{
		public __EQ_OP_SettlementType_Cash_SettlementCash_ __EQ_OP_SettlementType_Cash_SettlementCash_;
		/// <summary>
		/// Kept so that Delete can unsubscribe from the same instance the constructor subscribed
		/// to.
		/// </summary>
		_MasterAgreementSelectingEQ__CurrencyCode equityCurrencyCode;

		public __EQ_OP_SettlementType_Cash__SettlementCurrency(__EQ_OP_SettlementType_Cash_SettlementCash_ __eq_op_settlementType_cash_settlementCash_)
			: base(__eq_op_settlementType_cash_settlementCash_, __eq_op_settlementType_cash_settlementCash_.TypedExtension.SettlementCurrency)
		{
			this.__EQ_OP_SettlementType_Cash_SettlementCash_ = __eq_op_settlementType_cash_settlementCash_;
			equityCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode;
			// Each change of the underlying's currency reruns InitializeValue, so the settlement
			// currency defaults again.
			equityCurrencyCode.ValueChangedEvent += InitializeValue;
		}

		public override void Delete()
		{
			// Unsubscribed before base.Delete, so a later currency change never calls into a
			// deleted property.
			equityCurrencyCode.ValueChangedEvent -= InitializeValue;
			equityCurrencyCode = null;
			__EQ_OP_SettlementType_Cash_SettlementCash_ = null;
			base.Delete();
		}

		public override void InitializeItemList()
		{
			// The item list holds one code per currency row, in table order, with no filtering.
			SetItemList(DocumentTypeInstance.Equity.Currency.Select(currencyRow => currencyRow.Code).ToArray());
		}

		public override void InitializeValue()
		{
			// The default comes from the shared settlement helper, given this property and the
			// underlying's current currency.
			__EQ_OP_SettlementType_____Settlement__.InitializeValue(this, equityCurrencyCode.Value);
		}

		public override void ValueChanged_OccuringInTheGui()
		{
			// The new value and the option instance, reached through the cash settlement and then
			// the settlement type, go to the shared handler.
			__EQ_OP_SettlementType_____Settlement__.ValueChanged(Value, __EQ_OP_SettlementType_Cash_SettlementCash_.__EQ_OP_SettlementType_.__EQ_OP_);
		}
	}

	/// <summary>
	/// Days to cash settlement: the deal's own delay, else the cash settlement delay of the
	/// underlying's exchange.
	/// </summary>
	public class __EQ_OP_SettlementType_Cash__PeriodMultiplier : TypedPropertyInstance_Integer
	{
		public __EQ_OP_SettlementType_Cash_SettlementCash_ __EQ_OP_SettlementType_Cash_SettlementCash_;

		public __EQ_OP_SettlementType_Cash__PeriodMultiplier(__EQ_OP_SettlementType_Cash_SettlementCash_ __eq_op_settlementType_cash_settlementCash_)
			: base(__eq_op_settlementType_cash_settlementCash_, __eq_op_settlementType_cash_settlementCash_.TypedExtension.PeriodMultiplier)
		{
			this.__EQ_OP_SettlementType_Cash_SettlementCash_ = __eq_op_settlementType_cash_settlementCash_;
		}

		public override void Delete()
		{
			__EQ_OP_SettlementType_Cash_SettlementCash_ = null;
			base.Delete();
		}

		public override void InitializeValue()
		{
			string exchangeCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ExchangeCode.Value;
			Norrizo.MwAccess.DataSetFactory.Equity.ExchangeRow exchangeRow = DocumentTypeInstance.Equity.Exchange.FindByCode(exchangeCode);
			// An exchange code with no exchange row stops initialization with a
			// NotSupportedException.
			if (exchangeRow == null)
			{
				throw new System.NotSupportedException("Unexpected ExchangeCode (" + exchangeCode + ") while looking for PeriodMultiplier, means CashSettlementDelay");
			}
			// The ?. operator yields null when there is no UtsDeal, so the exchange delay applies.
			// Example: a deal delay of 3 gives "3"; with no deal and an exchange delay of 2, the
			// value is "2".
			var cashSettlementDelay = DocumentTypeInstance.UtsDeal?.SettlementDelay;
			Value = (cashSettlementDelay ?? exchangeRow.CashSettlementDelay).ToString();
		}
	}
}
