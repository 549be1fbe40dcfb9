/*
 * Defines the payment currency of the __EQ_VS extension: a node without a value placed first under
 * equityAmount, and a combo whose value goes into a currency node inside that node.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//for the Extension __EQ_VS_PaymentCurrency of instantiable element ``
	public class __EQ_VS_PaymentCurrency : ChildBaseSharedInfoExtension
	{
		public __EQ_VS __EQ_VS;
		
		//Extension properties
		public Property_WithoutControl_WithoutValue paymentCurrency;
		public Property_ComboBox_WithoutDisplayedItems_Variable PaymentCurrencyValue;
		
		//Constructor
		public __EQ_VS_PaymentCurrency(RuleSet datastorage)
			:base(datastorage, "__EQ_VS_PaymentCurrency", datastorage.__EQ_VS, "__EQ_VS_PaymentCurrency")
		{
			this.__EQ_VS = datastorage.__EQ_VS;
			paymentCurrency = new Property_WithoutControl_WithoutValue(this,"paymentCurrency", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,this.__EQ_VS.equityAmount,"paymentCurrency")));
			// Anchored on paymentCurrency, so that property must be built first. Each instance
			// offers USD, EUR and the underlying exchange currency if it is missing from the list,
			// and starts at the underlying currency code.
			PaymentCurrencyValue = new Property_ComboBox_WithoutDisplayedItems_Variable(this,"PaymentCurrencyValue","Payment Currency", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,paymentCurrency,"currency",new XmlValueExtractor_NodeValue())),new PropertyControlLayout_RelativeToUp(this.__EQ_VS.PeriodMultiplier),IsValuePropagatedToTradeSetLegs.False);
		}
	} 
}
