namespace Norrizo.MwAccess.TradeVariability
{
	//Interface generated
	//on 2025/02/25 10:37:46
	//For the extension __EQ_VS_PaymentCurrency of instantiable element ``
	public interface I__Contributor__of__EQ_VS_PaymentCurrency_
	{
		//To guide the reader to the implementer
		__EQ_VS_PaymentCurrency_ __EQ_VS_PaymentCurrency_ { get ;  }
	}
	
	//Class generated
	//on 2025/02/25 10:37:46
	//for the Extension __EQ_VS_PaymentCurrency of instantiable element ``
	//his class is disposable for the simple but sometime forgotten reason that it's instantiated without keeping any reference, and because it implements an interface provided by another class that is disposable
	
	public class __EQ_VS_PaymentCurrency_ : TypedExtensionInstance
	{
		//The type of the instance containing it, so that references from this instance to instances created by extensions referencing the containing extension include the latter
		public __EQ_VS_ __EQ_VS_;
	
	//Extension instance
	
		//Typed shortcut toward the Extension defining this instance
		public __EQ_VS_PaymentCurrency TypedExtension; 
	
		//Extension instances generated for this extension
		public __EQ_VS_PaymentCurrency__PaymentCurrencyValue PaymentCurrencyValue ;
		
		//Extensions interfaces available		
		public I__Contributor__of__EQ_VS_PaymentCurrency_ _Contributor__of__EQ_VS_PaymentCurrency_
		{
			// Resolved through the parent, so it is only valid while __EQ_VS_ is set.
			get{ return __EQ_VS_._Contributor__of__EQ_VS_PaymentCurrency_ ; }
		}
	
		//Class constructor
		public  __EQ_VS_PaymentCurrency_ (__EQ_VS_ __eq_vs_)
			:base(__eq_vs_, __eq_vs_.RuleSet.__EQ_VS_PaymentCurrency)
		{
			// The parent link must be set first, because the next line registers this instance on
			// it.
			__EQ_VS_ = __eq_vs_ ;
			// Publishes this instance on the parent as _PaymentCurrency_ so that other code can
			// reach the currency choice.
			__EQ_VS_._PaymentCurrency_ = this ;
			// Taken from the rule set; it is the same extension that was passed to the base
			// constructor.
			TypedExtension = RuleSet.__EQ_VS_PaymentCurrency ;
				
			//Extension instances creation
			PaymentCurrencyValue = new __EQ_VS_PaymentCurrency__PaymentCurrencyValue(this) ;
		}
		
		//Clean our links
		public override void Delete()
		{
			
			//Extension instances deletion
			PaymentCurrencyValue.Delete() ; PaymentCurrencyValue = null ;
			
			//Clean our links
			TypedExtension = null ;
			// The back-reference is cleared before the parent link is nulled. In the other order
			// this line would throw.
			__EQ_VS_._PaymentCurrency_ = null ;
			// Dropped last so that no deleted instance stays reachable from the parent or keeps
			// the parent alive.
			__EQ_VS_ = null ;
			
			//Mother-class operations
			base.Delete();
		}
	
	} 
}
