namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly of optional element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly__BrokerTradeId : TypedPropertyInstance_String
	{
		//Typed reference to the instance managing the extensible element datum holding this property
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_;
	
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly__BrokerTradeId(_ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ __productTypeSelecting_tradeSetAndTradeStateNoBrokerTradeIdReadOnly_)
			:base(__productTypeSelecting_tradeSetAndTradeStateNoBrokerTradeIdReadOnly_,__productTypeSelecting_tradeSetAndTradeStateNoBrokerTradeIdReadOnly_.TypedExtension.BrokerTradeId)
		{
			// The owner is stored so that GUI edits can reach the party fields through it.
			_ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ = __productTypeSelecting_tradeSetAndTradeStateNoBrokerTradeIdReadOnly_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is cleared before base cleanup. After this,
			// ValueChanged_OccuringInTheGui would throw.
			_ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ = null;
			base.Delete();
		}
		
		//Value changed
		public override void ValueChanged_OccuringInTheGui()
		{
			// The broker trade id typed in the GUI is copied to party A's field.
			_ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_._ProductTypeSelecting_TradeSetAndTradeState_._ProductTypeSelecting_.BrokerTradeId_PartyA.Value = Value ;
			// The same value goes to party B, so both parties always carry the same broker trade
			// id after a GUI edit.
			_ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_._ProductTypeSelecting_TradeSetAndTradeState_._ProductTypeSelecting_.BrokerTradeId_PartyB.Value = Value ;
		}
	}
}
