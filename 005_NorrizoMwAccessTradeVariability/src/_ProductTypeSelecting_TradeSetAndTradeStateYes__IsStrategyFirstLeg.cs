namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/03/04 16:32:34
	//for the Extension _ProductTypeSelecting_TradeSetAndTradeStateYes of mandatory element `` of `Yes`
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference
	
	public class _ProductTypeSelecting_TradeSetAndTradeStateYes__IsStrategyFirstLeg : TypedPropertyInstance_Boolean
	{
		//Typed reference to the instance managing the extensible element datum holding this property
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_ _ProductTypeSelecting_TradeSetAndTradeStateYes_;
	
		//Constructor
		public _ProductTypeSelecting_TradeSetAndTradeStateYes__IsStrategyFirstLeg(_ProductTypeSelecting_TradeSetAndTradeStateYes_ __productTypeSelecting_tradeSetAndTradeStateYes_)
			:base(__productTypeSelecting_tradeSetAndTradeStateYes_,__productTypeSelecting_tradeSetAndTradeStateYes_.TypedExtension.IsStrategyFirstLeg)
		{
			// The owner is stored. Compute and the sub-instance both rely on it.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = __productTypeSelecting_tradeSetAndTradeStateYes_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is cleared last here. The reset step must already have run.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_ = null;
			base.Delete();
		}
		
		//Instance instantiation
		public override void SetTypedVariables()
		{
			// The sub-instance registers itself on the owner as _StrategyFirstLeg_, so no
			// reference is kept here.
			new _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg_(_ProductTypeSelecting_TradeSetAndTradeStateYes_);
		}
		
		//Instance instantiation
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// Requires an existing sub-instance. Callers check _StrategyFirstLeg_ for null first.
			_ProductTypeSelecting_TradeSetAndTradeStateYes_._StrategyFirstLeg_.Delete();
		}
		
		/// <summary>
		/// Sets the flag to true for leg 1 and false for every other value, including 0 and
		/// negative numbers.
		/// </summary>
		public void Compute()
		{
			if(_ProductTypeSelecting_TradeSetAndTradeStateYes_.BrokerLegId.ValueInteger == 1)
			{ValueBoolean = true;}
			else
			{ValueBoolean = false;}
		}
		
		//Property initialization, even without console
		public override void InitializeValueWhileLoading()
		{
			// The flag is recomputed from the loaded leg id rather than read from storage.
			Compute();
		}
		
	}
}
