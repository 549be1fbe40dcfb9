namespace Norrizo.MwAccess.TradeVariability
{
	//Interface generated
	//on 2025/02/25 10:23:49
	//For the extension __EQ_VS_SH_AllDividends of extensible element ``
	public interface I__Contributor__of__EQ_VS_SH_AllDividends_
	{
		//To guide the reader to the implementer
		__EQ_VS_SH_AllDividends_ _AllDividends_ { get ;  }
	}
	
	//Class generated
	//on 2025/02/25 10:23:49
	//for the Extension __EQ_VS_SH_AllDividends of extensible element ``
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference, and because it implements an interface provided by another class that is disposable
	
	public class __EQ_VS_SH_AllDividends_ : TypedExtensionInstance
	{
		//The type of the instance containing it, so that references from this instance to instances created by extensions referencing the containing extension include the latter
		public __EQ_VS_SH_ __EQ_VS_SH_;
	
	//Extension instance
	
		//Typed shortcut toward the Extension defining this instance
		public __EQ_VS_SH_AllDividends TypedExtension; 
	
		//Extension instances generated for this extension
		public __EQ_VS_SH_AllDividends__BooleanValue BooleanValue ;
		
		//Extensions interfaces available		
		public I__Contributor__of__EQ_VS_SH_AllDividends_ _Contributor__of__EQ_VS_AllDividends_
		{
			// Read through the parent instance, so this works only while the parent link is set,
			// that is, between construction and Delete.
			get{ return __EQ_VS_SH_.__Contributor__of__EQ_VS_SH_AllDividends_ ; }
		}
	
		//Class constructor
		public  __EQ_VS_SH_AllDividends_ (__EQ_VS_SH_ __eq_vs_sh_)
			:base(__eq_vs_sh_, __eq_vs_sh_.RuleSet.__EQ_VS_SH_AllDividends)
		{
			// The parent link must be set before the back-reference below, because the parent
			// exposes this instance through _AllDividends_.
			__EQ_VS_SH_ = __eq_vs_sh_ ;
			// The parent is registered here so that code reaching the option through the parent
			// finds this instance.
			__EQ_VS_SH_._AllDividends_ = this ;
			// Taken from the rule set that the base constructor was given, so it is the same
			// extension that was passed to base.
			TypedExtension = RuleSet.__EQ_VS_SH_AllDividends ;
				
			//Extension instances creation
			BooleanValue = new __EQ_VS_SH_AllDividends__BooleanValue(this) ;
		}
		
		//Clean our links
		public override void Delete()
		{
			
			//Extension instances deletion
			BooleanValue.Delete() ; BooleanValue = null ;
			
			//Clean our links
			TypedExtension = null ;
			// The parent's back-reference is cleared while the parent link is still set. Swapping
			// this line with the next would throw.
			__EQ_VS_SH_._AllDividends_ = null ;
			__EQ_VS_SH_ = null ;
			
			//Mother-class operations
			base.Delete();
		}
	
	} 
}
