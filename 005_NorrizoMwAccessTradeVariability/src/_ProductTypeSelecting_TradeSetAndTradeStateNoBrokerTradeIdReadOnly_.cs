namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly of optional element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ : TypedExtensionInstance
	{
		//The type of the instance containing it, so that references from this instance to instances created by extensions referencing the containing extension include the latter
		public _ProductTypeSelecting_TradeSetAndTradeState_ _ProductTypeSelecting_TradeSetAndTradeState_;
	
	//This extension
	
	    //Typed shortcut toward the Extension defining this instance
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly TypedExtension; 
	
		//Extension instances generated for this extension
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly__BrokerTradeId BrokerTradeId ;
		
		//Class constructor
		public  _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_ (_ProductTypeSelecting_TradeSetAndTradeState_ __productTypeSelecting_tradeSetAndTradeState_)
			:base(__productTypeSelecting_tradeSetAndTradeState_, __productTypeSelecting_tradeSetAndTradeState_.RuleSet._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly)
		{
			// The container link is set before registering this instance on it.
			_ProductTypeSelecting_TradeSetAndTradeState_ = __productTypeSelecting_tradeSetAndTradeState_ ;
	        // Exposes this instance as _NoBrokerTradeIdReadOnly_ on the container.
	        _ProductTypeSelecting_TradeSetAndTradeState_._NoBrokerTradeIdReadOnly_ = this ;
			// Taken from the rule set that the base constructor was given.
			TypedExtension = RuleSet._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly ;
			//Extension instances creation
			BrokerTradeId = new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly__BrokerTradeId(this) ;
		}
		
	    //Clone the extensions
	    public static void Build(_ProductTypeSelecting_ __productTypeSelecting_)
		{
			// The container is created first, because the next line reads it back through
			// _TradeSetAndTradeState_. Reversing these two lines would pass a container that does
			// not exist yet.
			new _ProductTypeSelecting_TradeSetAndTradeState_(__productTypeSelecting_);
			// No reference is kept here. The instance stays reachable only because its constructor
			// registers it on the container.
			new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly_(__productTypeSelecting_._TradeSetAndTradeState_);
		}
		
		
		//Clean our links
		public override void Delete()
		{
			// The container is captured before its link is nulled, so it can still be deleted
			// after base cleanup.
			_ProductTypeSelecting_TradeSetAndTradeState_  toDispose = _ProductTypeSelecting_TradeSetAndTradeState_ ;
			//Extension instances deletion
			BrokerTradeId.Delete() ; BrokerTradeId = null ;
			//Clean our links
			TypedExtension = null ;
			// The back-reference is removed while the container link is still valid.
			_ProductTypeSelecting_TradeSetAndTradeState_._NoBrokerTradeIdReadOnly_ = null ;
			// From here on the instance holds no container link. Only toDispose reaches the
			// container.
			_ProductTypeSelecting_TradeSetAndTradeState_ = null ;
			//Mother-class operations
			base.Delete();
			//Delete if InstantiatedInExtended_InBuilding
			toDispose.Delete();
		}
	} 
}
