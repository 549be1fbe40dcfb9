/*
 * Defines the selected branch of the variance cap choice. The base is given HasVarianceCap as its
 * controlling property. The constructor registers itself as _Selected on the selecting definition.
 * The branch subscribes to the shared variance cap information under the name Selected.
 */
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_VarianceCapSelected : BaseSupplementExtensionOptional
	{
		public new __EQ_VS_VarianceCapSelecting __EQ_VS_VarianceCapSelecting;

		public SharedInfoExtensionSubscribing __subscribing__EQ_VS_VarianceCap;
	
		
		public __EQ_VS_VarianceCapSelected
		(
			RuleSet ruleSet
		)
		: base(ruleSet, "EQ_VS_VarianceCapSelected", ruleSet.__EQ_VS_VarianceCapSelecting, "Selected", ruleSet.__EQ_VS_VarianceCapSelecting.HasVarianceCap)
		{
			__EQ_VS_VarianceCapSelecting = ruleSet.__EQ_VS_VarianceCapSelecting; 
			__EQ_VS_VarianceCapSelecting._Selected = this;
			
			// ---- ---- ---- ---- Information: Propagated only if selected ---- ---- ---- ----
			__subscribing__EQ_VS_VarianceCap = new SharedInfoExtensionSubscribing
			(
				this,
				to: RuleSet.__EQ_VS_VarianceCap,
				as_property: "Selected",
				complement: null
			);
		}
	}
}
