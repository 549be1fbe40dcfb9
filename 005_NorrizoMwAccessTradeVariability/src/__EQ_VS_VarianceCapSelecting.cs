using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Definition of the "Variance Cap" checkbox, which is read from the varianceCap XML element.
	/// </summary>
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
				identification: "HasVarianceCap",
				label: "Variance Cap",
				xmlAdapter: new PropertyXmlAdapter
				(
					new XmlAdaptingInfo_AfterSibling
					(
						typeOfXmlDocument_includingMultiXmlDocument: TypeOfXmlDocument.Swbml,
						sibling_upper: RuleSet.__EQ_VS.variance, 
						tagName: "varianceCap",
						adaptiveExecutionSequenceRank: RuleSet.__EQ_VS.ExpectedN,
						xmlValueExtractor: new XmlValueExtractor_NodeValue()
					)
				),
				layout: new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_VS.VarianceAmountCurrency),
				propagation: IsValuePropagatedToTradeSetLegs.False
			);
			
		}
	}
}
