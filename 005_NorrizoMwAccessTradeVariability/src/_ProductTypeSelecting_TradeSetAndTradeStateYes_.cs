namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateYes_ : TypedExtensionInstance
	{
		//The type of the instance containing it, so that references from this instance to instances created by extensions referencing the containing extension include the latter
		public _ProductTypeSelecting_TradeSetAndTradeState_ _ProductTypeSelecting_TradeSetAndTradeState_;
	
	//This extension
	
	    //Typed shortcut toward the Extension defining this instance
		public _ProductTypeSelecting_TradeSetAndTradeStateYes TypedExtension; 
	
		//Extension instances generated for this extension
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeId BrokerTradeId ;
		/// <summary>
		/// The typed value instances below match, one for one, the properties the extension
		/// defines.
		/// </summary>
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerSpecificIntradayTradeSetId BrokerSpecificIntradayTradeSetId ;
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__TotalLegs TotalLegs ;
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerLegId BrokerLegId ;
		/// <summary>
		/// When this flag is true, it brings the _StrategyFirstLeg_ sub-instance into existence.
		/// </summary>
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__IsStrategyFirstLeg IsStrategyFirstLeg ;
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeIdAndLegId BrokerTradeIdAndLegId ;
		/// <summary>
		/// This field is set by the sub-instance itself when the flag's SetTypedVariables creates
		/// it. It stays null otherwise.
		/// </summary>
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg_ _StrategyFirstLeg_;
		
		//Class constructor
		public  _ProductTypeSelecting_TradeSetAndTradeStateYes_ (_ProductTypeSelecting_TradeSetAndTradeState_ __productTypeSelecting_tradeSetAndTradeState_)
			:base(__productTypeSelecting_tradeSetAndTradeState_, __productTypeSelecting_tradeSetAndTradeState_.RuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes)
		{
			// The container link is set before registering this instance on it.
			_ProductTypeSelecting_TradeSetAndTradeState_ = __productTypeSelecting_tradeSetAndTradeState_ ;
	        // Exposes this instance as _Yes_ on the container.
	        _ProductTypeSelecting_TradeSetAndTradeState_._Yes_ = this ;
			// Taken from the rule set that the base constructor was given.
			TypedExtension = RuleSet._ProductTypeSelecting_TradeSetAndTradeStateYes ;
			//Extension instances creation
			BrokerTradeId = new _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeId(this) ;
			// Construction order has no dependencies here. Compute is only run later, after a GUI
			// change or during loading.
			BrokerSpecificIntradayTradeSetId = new _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerSpecificIntradayTradeSetId(this) ;
			// TotalLegs is created before BrokerLegId, matching the order the properties are
			// defined in.
			TotalLegs = new _ProductTypeSelecting_TradeSetAndTradeStateYes__TotalLegs(this) ;
			// BrokerLegId is created before IsStrategyFirstLeg, which reads it in Compute.
			BrokerLegId = new _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerLegId(this) ;
			// The flag's loaded value is available immediately after this, which the check below
			// relies on.
			IsStrategyFirstLeg = new _ProductTypeSelecting_TradeSetAndTradeStateYes__IsStrategyFirstLeg(this) ;
			// Created last. Its Compute reads BrokerTradeId, BrokerLegId and TotalLegs, which all
			// exist by now.
			BrokerTradeIdAndLegId = new _ProductTypeSelecting_TradeSetAndTradeStateYes__BrokerTradeIdAndLegId(this) ;
			// A loaded first leg gets its sub-instance here. The null check stops a second one
			// from being created.
			if(IsStrategyFirstLeg.ValueBoolean && _StrategyFirstLeg_ == null)
			{IsStrategyFirstLeg.SetTypedVariables();}
		}
		
	    //Clone the extensions
	    public static void Build(_ProductTypeSelecting_ __productTypeSelecting_)
		{
			// The container is created first, because the next line reads it through
			// _TradeSetAndTradeState_.
			new _ProductTypeSelecting_TradeSetAndTradeState_(__productTypeSelecting_);
			// No reference is kept here. The instance is reachable only through the container's
			// _Yes_.
			new _ProductTypeSelecting_TradeSetAndTradeStateYes_(__productTypeSelecting_._TradeSetAndTradeState_);
		}
		
		
		//Clean our links
		public override void Delete()
		{
			// The container is captured before its link is nulled, so it can be deleted at the
			// end.
			_ProductTypeSelecting_TradeSetAndTradeState_  toDispose = _ProductTypeSelecting_TradeSetAndTradeState_ ;
			//Extension instances deletion
			if(_StrategyFirstLeg_ != null)
			{IsStrategyFirstLeg.ResetTypedVariables(null);}
			// The sub-instance was removed just above, before IsStrategyFirstLeg loses its owner
			// link. Reset needs that link.
			BrokerTradeIdAndLegId.Delete() ; BrokerTradeIdAndLegId = null ;
			// The value instances are deleted in an order different from the one they were created
			// in. None of their Delete methods depend on each other.
			BrokerSpecificIntradayTradeSetId.Delete() ; BrokerSpecificIntradayTradeSetId = null ;
			// After this, BrokerTradeIdAndLegId can no longer be recomputed.
			BrokerTradeId.Delete() ; BrokerTradeId = null ;
			// This must come after the reset above, because ResetTypedVariables reaches the
			// sub-instance through this property's owner.
			IsStrategyFirstLeg.Delete() ; IsStrategyFirstLeg = null ;
			// BrokerLegId and TotalLegs are deleted last among the values.
			BrokerLegId.Delete() ; BrokerLegId = null ;
			// All value instances are gone after this line.
			TotalLegs.Delete() ; TotalLegs = null ;
			//Clean our links
			TypedExtension = null ;
			// The back-reference is removed while the container link is still valid.
			_ProductTypeSelecting_TradeSetAndTradeState_._Yes_ = null ;
			// After this, only toDispose reaches the container.
			_ProductTypeSelecting_TradeSetAndTradeState_ = null ;
			//Mother-class operations
			base.Delete();
			//Delete if InstantiatedInExtended_InBuilding
			toDispose.Delete();
		}
	} 
}
