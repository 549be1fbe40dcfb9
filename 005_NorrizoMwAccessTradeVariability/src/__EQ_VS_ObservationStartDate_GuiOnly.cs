/*
 * Defines the observation start date as a date field that exists only in the editor. The field has
 * no XML mapping of its own. It subscribes to the shared adjustable-date information under the
 * name ObservationStartDate, tied to the parent's observationStartDate node. The constructor also
 * registers itself on the parent, which is how the per-trade instance finds this definition.
 */
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_ObservationStartDate_GuiOnly : SupplementExtensionAlwaysPresent
	{
		public __EQ_VS __EQ_VS;

		public Property_DateEdit Date_GuiOnly;
		public SharedInfoExtensionSubscribing __subscribing__AdjustableDate_XmlOnly_NotApplicable;

		public __EQ_VS_ObservationStartDate_GuiOnly
		(
			RuleSet ruleSet
		)
		: base(ruleSet, "EQ_VS_ObservationStartDate_GuiOnly", ruleSet.__EQ_VS, "ObservationStartDate_GuiOnly")
		{
			__EQ_VS = ruleSet.__EQ_VS; 
			__EQ_VS._ObservationStartDate_GuiOnly = this;
			 
			// ---- ---- ---- ---- Information: Adjustable date, in XML only, not applicable ( ---- ---- ---- ----
			Date_GuiOnly = new Property_DateEdit
			(// NOT applicable.
				extension: this,
				code: "Date_GuiOnly",
				label: "ObservationStart Date",
				xml: null,  
				layout: new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_VS.VegaNotionalAmount),
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False
			);
			
			__subscribing__AdjustableDate_XmlOnly_NotApplicable = new SharedInfoExtensionSubscribing
			(
				this,
				to: RuleSet._AdjustableDate_XmlOnly_NotApplicable,
				as_property: "ObservationStartDate",
				complement: new SharedInfoExtensionSubscribingComplement
				(
					null,
					null,
					null,
					__EQ_VS.observationStartDate
				) 
			);
			
			
			// Adds a ranked processing entry that pairs this extension with the parent's
			// ExpectedN.
			__EQ_VS.RankedProcessingItemDefinitionList.Add(new RankedProcessingItemDefinition(this,__EQ_VS.ExpectedN));
			
		}
	}
}
