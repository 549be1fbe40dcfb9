namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/02/25 10:23:49
	//For the extension __EQ_VS_SH_AllDividends of extensible element ``
	public class __EQ_VS_SH_AllDividends__BooleanValue : TypedPropertyInstance_Boolean
	{
		//Typed reference to the instance holding this property
		public __EQ_VS_SH_AllDividends_ __EQ_VS_AllDividends_;
	
		//Constructor
		public __EQ_VS_SH_AllDividends__BooleanValue(__EQ_VS_SH_AllDividends_ __eq_vs_sh_allDividends_)
			:base(__eq_vs_sh_allDividends_,__eq_vs_sh_allDividends_.TypedExtension.BooleanValue)
		{
			// The owning instance is stored so the value can reach the parent chain after
			// construction.
			__EQ_VS_AllDividends_ = __eq_vs_sh_allDividends_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is dropped before base cleanup so a deleted property does not keep
			// its owner alive.
			__EQ_VS_AllDividends_ = null;
			base.Delete();
		}
		
		//Property initialization, even without console
		public override void InitializeValue()
		{
			// A new document starts with "all dividends" ticked. Loaded documents keep the value
			// read from their XML.
			ValueBoolean = true ;
		}
	}
}
