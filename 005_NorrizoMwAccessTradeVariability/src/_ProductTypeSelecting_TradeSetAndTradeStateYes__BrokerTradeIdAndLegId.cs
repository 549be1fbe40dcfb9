namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeIdAndLegId : TypedPropertyInstance_String
	{
		//Typed reference to the instance managing the extensible element datum holding this property
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _ProductTypeSelecting_TradeSetAndTradeStateYes_;
	
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeIdAndLegId(_ProductTypeSelecting_TradeSetAndTradeStateYes_ __productTypeSelecting_tradeSetAndTradeStateYes_)
			:base(__productTypeSelecting_tradeSetAndTradeStateYes_,__productTypeSelecting_tradeSetAndTradeStateYes_.TypedExtension.BrokerTradeIdAndLegId)
		{
			// The owner is stored so that Compute can read the three source values.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = __productTypeSelecting_tradeSetAndTradeStateYes_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is cleared before base cleanup. After this, Compute would throw.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = null;
			base.Delete();
		}
		/// <summary>
		/// Builds the trade id, a space, the leg number, a slash and the total. For example, trade
		/// "T123", leg 2 and total 3 give "T123 2/3".
		/// </summary>
		public void Compute()
		{
			Value = _ProductTypeSelecting_TradeSetAndTradeStateYes_.BrokerTradeId.Value + " " + _ProductTypeSelecting_TradeSetAndTradeStateYes_.BrokerLegId.Value + "/" + _ProductTypeSelecting_TradeSetAndTradeStateYes_.TotalLegs.Value;
		}
	}
}
