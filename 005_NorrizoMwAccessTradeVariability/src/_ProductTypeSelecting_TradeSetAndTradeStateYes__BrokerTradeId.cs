namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeId : TypedPropertyInstance_String
	{
		//Typed reference to the instance managing the extensible element datum holding this property
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _ProductTypeSelecting_TradeSetAndTradeStateYes_;
	
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeId(_ProductTypeSelecting_TradeSetAndTradeStateYes_ __productTypeSelecting_tradeSetAndTradeStateYes_)
			:base(__productTypeSelecting_tradeSetAndTradeStateYes_,__productTypeSelecting_tradeSetAndTradeStateYes_.TypedExtension.BrokerTradeId)
		{
			// The owner is stored so that GUI edits can reach the parties and the composed id.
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
			// The broker trade id from the GUI is copied to party A's field.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_._ProductTypeSelecting_TradeSetAndTradeState_._ProductTypeSelecting_.BrokerTradeId_PartyA.Value = Value ;
			// The same value goes to party B's field.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_._ProductTypeSelecting_TradeSetAndTradeState_._ProductTypeSelecting_.BrokerTradeId_PartyB.Value = Value ;
			// The composed id is rebuilt because its first part has changed.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_.BrokerTradeIdAndLegId.Compute();
		}
	}
}
