namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2023/07/04 08:36:31
	//for the Extension __EQ_VS_SH_AM_2004__initialized of extensible element ``
	public class __EQ_VS_SH_AM_2004__initialized : TypedPropertyInstance_Boolean  //Mono inheriting mode isn't a supplement
	{
	    //The type of the instance containing it, so that references from this instance to instances created by extensions referencing the containing extension include the latter
	    public __EQ_VS_SH_AM_2004_ __EQ_VS_SH_AM_2004_ ;
	
		//Constructor
	    public __EQ_VS_SH_AM_2004__initialized(__EQ_VS_SH_AM_2004_ __eq_op_sh_eu_2004_)
			:base(__eq_op_sh_eu_2004_,__eq_op_sh_eu_2004_.TypedExtension.initialized)
		{
			// The parameter is kept as the typed parent so this flag can reach its containing
			// instance without casting.
			__EQ_VS_SH_AM_2004_ = __eq_op_sh_eu_2004_ ;
		}
	   
	    //Clean the links
	    public override void Delete()
	    {
	        // The parent link is cleared before the base cleanup so this property no longer holds
	        // the parent once it is deleted.
	        __EQ_VS_SH_AM_2004_ = null ;
	        base.Delete();
		}
		
	    //Instance initialization, even if no console
	    public override void InitializeValue()
	    {
	    }
		
		//NO OVERRIDABLE METHOD GENERATED IF SUPPLEMENT BECAUSE NO CONTROL
	
	} 
}
