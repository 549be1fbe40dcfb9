namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerLegId : TypedPropertyInstance_Integer
	{
		//Typed reference to the instance managing the extensible element datum holding this property
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _ProductTypeSelecting_TradeSetAndTradeStateYes_;
	
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerLegId(_ProductTypeSelecting_TradeSetAndTradeStateYes_ __productTypeSelecting_tradeSetAndTradeStateYes_)
			:base(__productTypeSelecting_tradeSetAndTradeStateYes_,__productTypeSelecting_tradeSetAndTradeStateYes_.TypedExtension.BrokerLegId)
		{
			// The owner is stored so that a GUI change can reach the dependent values.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = __productTypeSelecting_tradeSetAndTradeStateYes_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is cleared before base cleanup. After this, a GUI change would throw.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = null;
			base.Delete();
		}
		
		//Value changed
		public override void ValueChanged_OccuringInTheGui()
		{
			// The composed id is rebuilt, because it includes the leg number.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_.BrokerTradeIdAndLegId.Compute();
			// The first-leg flag is refreshed from the new leg number.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_.IsStrategyFirstLeg.Compute();
		}
	}
}
