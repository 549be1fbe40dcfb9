/*
 * Defines the 2007 extension of the three-way type, inheriting from __EQ_SW_SH_EU under the code
 * "2007" and registering itself in that parent's _2007 slot. It declares two boolean properties,
 * IsReturnTotal and initialized, and neither is propagated to trade set legs.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2007:MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH_EU __EQ_SW_SH_EU;
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;

		public __EQ_SW_SH_EU_2007_ReturnTotal _ReturnTotal;

		public __EQ_SW_SH_EU_2007(RuleSet dataStorage):base(dataStorage,"EQ_SW_SH_EU_2007",dataStorage.__EQ_SW_SH_EU,"2007")
		{
			__EQ_SW_SH_EU=dataStorage.__EQ_SW_SH_EU;
			__EQ_SW_SH_EU._2007=this;

			IsReturnTotal=new Property_WithoutControl_Boolean(this,"IsReturnTotal",null,IsValuePropagatedToTradeSetLegs.False);
			initialized=new Property_WithoutControl_Boolean(this,"initialized",null,IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
