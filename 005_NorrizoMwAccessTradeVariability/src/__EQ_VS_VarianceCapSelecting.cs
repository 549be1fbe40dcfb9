/*
 * Defines the variance cap choice beneath the variance-swap definition as a checkbox,
 * HasVarianceCap. Its value maps to the Swbml varianceCap node, placed after the ExpectedN sibling
 * under the variance node. The selected branch attaches itself through the _Selected field, which
 * the selected definition sets when it is built.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCapSelecting : ChildBaseSharedInfoExtension
	{
		public __EQ_VS __EQ_VS;

		public Property_CheckBox HasVarianceCap;
 
		public __EQ_VS_VarianceCapSelected _Selected;

	
		public __EQ_VS_VarianceCapSelecting
		(
			RuleSet ruleSet
		)
		: base(ruleSet, "__EQ_VS_VarianceCapSelecting", ruleSet.__EQ_VS, "__EQ_VS_VarianceCapSelecting")
		{
			__EQ_VS = ruleSet.__EQ_VS; 
			
			// ---- ---- ---- ---- Other Floating ---- ---- ---- ----
			HasVarianceCap = new Property_CheckBox
			(
				extension: this,
				code: "HasVarianceCap",
				label: "Variance Cap",
				xml: new PropertyXmlAdapter
				(
					new XmlAdaptingInfo_AfterSibling
					(
						TypeOfXmlDocument.Swbml,
						RuleSet.__EQ_VS.variance, 
						"varianceCap",
						RuleSet.__EQ_VS.ExpectedN,
						new XmlValueExtractor_NodeValue()
					)
				),
				layout: new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_VS.VarianceAmountCurrency),
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False
			);
			
		}
	}
}
