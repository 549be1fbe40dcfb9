namespace Norrizo.MwAccess.TradeVariability
{
	/*
	Property XML Mapping in the TMF file
	---------------------------------------
	Property_TextEdit_Decimal
	-->Modification using PropertyXmlAdapter
	-->->type 'Swbml' element 'declaredCashEquivalentDividendPercentage'
	-->->->modified at position :append as last
	*/

	/* Data Captured
	The meaning of the key word 'declaredCashEquivalentDividendPercentage' is defined in the TMF files
	<Property type="Property_TextEdit_Decimal" name="returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage" guiLabel="Declared Cash Equ. Div. %" fixmlTag="EquityReturnSwapConfirmation/ReturnLeg/Return/DividendConditions/DeclaredCashEquivalentDividendPercentage" swbmlTag="declaredCashEquivalentDividendPercentage">
	*/
}

// Tmf class :<<BaseSupplementExtensionOptionalBool>>
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Rule definition of the optional declared cash-equivalent dividend percentage, enabled by
	/// HasDeclaredCashEquivalentDividendPercentage.
	/// </summary>
	public class __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage : BaseSupplementExtensionOptional
	{
		public __EQ_SW_IN_AM_2009_ReturnTotal __EQ_SW_IN_AM_2009_ReturnTotal;
		public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage;

		// Constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage", ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal, "DeclaredCashEquivalentDividendPercentage", ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal = ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal;
			this.__EQ_SW_IN_AM_2009_ReturnTotal._DeclaredCashEquivalentDividendPercentage = this;

			// Unlike the cash percentage, this element is appended as the last child of
			// dividendConditions.
			returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage = new Property_TextEdit_Decimal(this, "returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage", "Declared Cash Equ. Div. %", new PropertyXmlAdapter(
					new XmlAdaptingInfo[]{
						new XmlAdaptingInfo_AppendAsLast (TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashEquivalentDividendPercentage",new XmlValueExtractor_NodeValue())
					}
				), new PropertyControlLayout_RelativeToUp(this.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage), IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
