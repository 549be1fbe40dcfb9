/*
 * Defines the 2007 variant beneath the AEJ definition. It registers itself on that parent as _2007
 * and subscribes to the shared all-dividends information under the name AEJ_2007. It also adds a
 * boolean property named initialized that has no control and is not propagated to trade-set legs.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.DataSetFactory;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_SH_AEJ_2007 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_VS_SH_AEJ __EQ_VS_SH_AEJ;

		public Property_WithoutControl_Boolean initialized;

		public SharedInfoExtensionSubscribing __subscribing__EQ_VS_SH_AllDividends;

		
		public __EQ_VS_SH_AEJ_2007
		(
			RuleSet dataStorage
		)
		: base(dataStorage, "EQ_VS_SH_AEJ_2007", dataStorage.__EQ_VS_SH_AEJ, "2007")
		{
			__EQ_VS_SH_AEJ = dataStorage.__EQ_VS_SH_AEJ; 
			__EQ_VS_SH_AEJ._2007 = this;
			

			// ---- ---- ---- ---- Information: To Propagate ---- ---- ---- ----
			__subscribing__EQ_VS_SH_AllDividends = new SharedInfoExtensionSubscribing
			(
				this,
				to: RuleSet.__EQ_VS_SH_AllDividends,
				as_property: "AEJ_2007",
				complement: null
			);
			
			
			
			// ---- ---- ---- ---- Other To Propagate ---- ---- ---- ----
			initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
