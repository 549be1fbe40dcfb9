/*
 * Defines the 2009 extension of the JP three-way type, inheriting from __EQ_SW_SH_JP under the
 * code "2009" and filling that parent's _2009 slot. It declares the boolean properties
 * IsReturnTotal and initialized, both kept off the trade set legs.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_JP_2009:MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_SW_SH_JP __EQ_SW_SH_JP;
		public Property_WithoutControl_Boolean IsReturnTotal;
		public Property_WithoutControl_Boolean initialized;

		public __EQ_SW_SH_JP_2009_ReturnTotal _ReturnTotal;

		public __EQ_SW_SH_JP_2009(RuleSet dataStorage):base(dataStorage,"EQ_SW_SH_JP_2009",dataStorage.__EQ_SW_SH_JP,"2009")
		{
			__EQ_SW_SH_JP=dataStorage.__EQ_SW_SH_JP;
			__EQ_SW_SH_JP._2009=this;

			IsReturnTotal=new Property_WithoutControl_Boolean(this,"IsReturnTotal",null,IsValuePropagatedToTradeSetLegs.False);
			initialized=new Property_WithoutControl_Boolean(this,"initialized",null,IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
