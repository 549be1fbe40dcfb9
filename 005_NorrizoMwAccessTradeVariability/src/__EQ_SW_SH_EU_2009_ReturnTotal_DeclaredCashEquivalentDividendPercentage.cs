/*
 * Optional supplement extension that adds an editable "Declared Cash Equ. Div. %" decimal field
 * under __EQ_SW_SH_EU_2009_ReturnTotal. The base receives that parent and its
 * HasDeclaredCashEquivalentDividendPercentage member. The constructor registers this extension on
 * the parent and builds one property. Its SWBML node sits after the parent's
 * declaredCashDividendPercentage node, and its control is laid out relative to the parent's
 * nonCashDividendTreatment control.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage : BaseSupplementExtensionOptional
	{
		//============================================================
		#region Member Declarations.
		//============================================================

		public __EQ_SW_SH_EU_2009_ReturnTotal __EQ_SW_SH_EU_2009_ReturnTotal;
		public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;

		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage", ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal, "DeclaredCashEquivalentDividendPercentage", ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage)
		{
			// The parent, along with its declaredCashDividendPercentage and
			// nonCashDividendTreatment properties, must already exist, because the property below
			// uses them as anchors.
			this.__EQ_SW_SH_EU_2009_ReturnTotal = ruleSet.__EQ_SW_SH_EU_2009_ReturnTotal;
			this.__EQ_SW_SH_EU_2009_ReturnTotal._DeclaredCashEquivalentDividendPercentage = this;

			// The node value is read with XmlValueExtractor_NodeValue and is not propagated to
			// trade set legs. Percent scaling is done by the matching typed property instance, not
			// here.
			returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = 
				new Property_TextEdit_Decimal(
					this, "returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage", "Declared Cash Equ. Div. %", 
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashEquivalentDividendPercentage", this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_declaredCashDividendPercentage, new XmlValueExtractor_NodeValue())
					),
					new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_nonCashDividendTreatment),
					IsValuePropagatedToTradeSetLegs.False
				) ;

		}
		#endregion Constructors.

		//============================================================
		#region Extension Events.
		//============================================================


		#endregion Extension Events.

	}
}
