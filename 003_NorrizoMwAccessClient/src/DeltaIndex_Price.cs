/*
 * After this control's value changes, copies it into the first trade's delta-cross price amount,
 * then refreshes the option delta tab and the trade set state. While the trade set is
 * initializing, nothing happens.
 */
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client
{
	public class DeltaIndex_Price : ControlManagerDecimal
	{
		//---
		public DeltaIndex_Price(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper)
			: base(tradeSetManager, xPath, propertyIdentification, controlWrapper)
		{
		}

		//+++
		protected override void businessLogic_after()
		{
			if (TradeSetManager.Initializing)
			{
				return;
			}

			TradeManager firstTradeManager = TradeSetManager.FirstTrade();
			if (firstTradeManager != null)
			{
				// The identification is set only around this single write and cleared right after
				// it, so it tags just this one value.
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.PriceAmount);
				firstTradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_._DeltaCross_.PriceAmount.ValueDecimal = ValueDecimal;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}

			mainForm.TradeSetOptionDeltaRefreshState();

			TradeSetManager.TradeSetState__Update();
		}
	}
}
