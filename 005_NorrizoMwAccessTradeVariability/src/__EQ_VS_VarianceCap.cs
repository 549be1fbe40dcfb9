/*
 * Defines the variance cap extension beneath the variance-swap definition. It holds one decimal
 * property, the volatility strike cap multiplier. That property maps to the Swbml
 * unadjustedVarianceCap node, placed after the siblings under the parent's variance node, and is
 * not propagated to trade-set legs.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCap : ChildBaseSharedInfoExtension
	{
		public __EQ_VS __EQ_VS;
		
		public Property_TextEdit_Decimal VolatilityStrikeCapMultiplier;


		public __EQ_VS_VarianceCap
		(
			RuleSet ruleSet
		)
		: base(ruleSet, "__EQ_VS_VarianceCap", ruleSet.__EQ_VS, "__EQ_VS_VarianceCap")
		{
			__EQ_VS = ruleSet.__EQ_VS; 
			
			// ---- ---- ---- ---- Information: Floating ---- ---- ---- ----
			VolatilityStrikeCapMultiplier = new Property_TextEdit_Decimal
			(
				extension: this,
				code: "VolatilityStrikeCapMultiplier",
				label: "Vol. Strike Cap Multiplier",
				xml: new PropertyXmlAdapter
				(
					new XmlAdaptingInfo_AfterSiblings
					(
						TypeOfXmlDocument.Swbml,
						RuleSet.__EQ_VS.variance, 
						"unadjustedVarianceCap",
						(IPropertyIdentifying[])null,
						new XmlValueExtractor_NodeValue()
					)
				),
				layout: new PropertyControlLayout_RelativeToSeveralUps(),
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False
			);
		}
	}
}
