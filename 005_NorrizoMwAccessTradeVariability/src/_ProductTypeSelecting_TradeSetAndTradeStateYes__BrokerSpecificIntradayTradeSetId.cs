namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerSpecificIntradayTradeSetId : TypedPropertyInstance_String
	{
		//Typed reference to the instance managing the extensible element datum holding this property
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _ProductTypeSelecting_TradeSetAndTradeStateYes_;
	
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerSpecificIntradayTradeSetId(_ProductTypeSelecting_TradeSetAndTradeStateYes_ __productTypeSelecting_tradeSetAndTradeStateYes_)
			:base(__productTypeSelecting_tradeSetAndTradeStateYes_,__productTypeSelecting_tradeSetAndTradeStateYes_.TypedExtension.BrokerSpecificIntradayTradeSetId)
		{
			// The owner is stored; this value has no change handler of its own.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = __productTypeSelecting_tradeSetAndTradeStateYes_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is cleared before base cleanup.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = null;
			base.Delete();
		}
	}
}
