/*
 * Defines the valuation date as an editor-only date field with no XML mapping of its own. Its
 * value travels through a subscription to the shared adjustable-date information under the name
 * ValuationDate, linked to the parent's valuationDate node. The constructor registers itself on
 * the parent, and the per-trade instance relies on that link to find this definition.
 */
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_ValuationDate_GuiOnly : SupplementExtensionAlwaysPresent
	{
		public __EQ_VS __EQ_VS;

		public Property_DateEdit Date_GuiOnly;
		public SharedInfoExtensionSubscribing __subscribing__AdjustableDate_XmlOnly_NotApplicable;
		
		public __EQ_VS_ValuationDate_GuiOnly
		(
			RuleSet ruleSet
		)
		: base(ruleSet, "EQ_VS_ValuationDate_GuiOnly", ruleSet.__EQ_VS, "ValuationDate_GuiOnly")
		{
			__EQ_VS = ruleSet.__EQ_VS; 
			__EQ_VS._ValuationDate_GuiOnly = this;
			 
			// ---- ---- ---- ---- Information: Adjustable date, in XML only, not applicable ( ---- ---- ---- ----
			Date_GuiOnly = new Property_DateEdit
			(// NOT applicable.
				extension: this,
				code: "Date_GuiOnly",
				label: "Valuation Date",
				xml: null,  
				layout: new PropertyControlLayout_RelativeToSeveralUps(),
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.False
			);
			
			__subscribing__AdjustableDate_XmlOnly_NotApplicable = new SharedInfoExtensionSubscribing
			(
				this,
				to: RuleSet._AdjustableDate_XmlOnly_NotApplicable,
				as_property: "ValuationDate",
				complement: new SharedInfoExtensionSubscribingComplement
				(
					null,
					null,
					null,
					__EQ_VS.valuationDate
				) 
			);
			
			
			// Adds a ranked processing entry that pairs this extension with the parent's
			// equityAmount, whereas the observation start date is paired with ExpectedN.
			__EQ_VS.RankedProcessingItemDefinitionList.Add(new RankedProcessingItemDefinition(this,__EQ_VS.equityAmount));
			
		}
	}
}
