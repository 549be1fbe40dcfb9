/*
 * Defines an All Dividends checkbox for the __EQ_VS_SH extension. It is stored as an allDividends
 * node after observationStartDate under equityAmount, and each instance starts checked.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//for the Extension __EQ_VS_SH_AllDividends of extensible element ``
	public class __EQ_VS_SH_AllDividends : ChildBaseSharedInfoExtension
	{
		public __EQ_VS_SH __EQ_VS_SH;
		
		//Extension properties
		public Property_CheckBox BooleanValue;
		
		//Constructor
		public __EQ_VS_SH_AllDividends(RuleSet datastorage)
			:base(datastorage, "__EQ_VS_AllDividends", datastorage.__EQ_VS_SH, "__EQ_VS_AllDividends")
		{
			this.__EQ_VS_SH = datastorage.__EQ_VS_SH;
			// Shown below NonStandardN and not propagated to trade-set legs.
			BooleanValue = new Property_CheckBox(this,"AllDividends","All Dividends", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,this.__EQ_VS_SH.__EQ_VS.equityAmount,"allDividends",this.__EQ_VS_SH.__EQ_VS.observationStartDate,new XmlValueExtractor_NodeValue())),new PropertyControlLayout_RelativeToUp(this.__EQ_VS_SH.__EQ_VS.NonStandardN),IsValuePropagatedToTradeSetLegs.False);
		}
	} 
}
