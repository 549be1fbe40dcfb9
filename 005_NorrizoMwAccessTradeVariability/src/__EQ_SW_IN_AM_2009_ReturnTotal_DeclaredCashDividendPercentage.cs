namespace Norrizo.MwAccess.TradeVariability
{
	/*
	Property XML Mapping in the TMF file
	---------------------------------------
	Property_TextEdit_Decimal
	-->Modification using PropertyXmlAdapter
	-->->type 'Swbml' element 'declaredCashDividendPercentage'
	-->->->modified at position :Behind all of : 
	returnLeg\return\dividendConditions created by Property_ComboBox_WithDisplayedItems_Constant
	and not before : 
	IsNOTAsSpecifiedInMasterConfirmation created by Property_CheckBox

	Example of Clause to copy and paste

	
	<Property type="Property_TextEdit_Decimal" name="returnLeg_return_dividendConditions_declaredCashDividendPercentage" guiLabel="Declared Cash Div. %" fixmlTag="EquityReturnSwapConfirmation/ReturnLeg/Return/DividendConditions/DeclaredCashDividendPercentage" swbmlTag="declaredCashDividendPercentage" isPickupConditionSelfSolvent="true">
		<PropertyControlLayout type="PropertyControlLayout_RelativeToUp" relativeControlNames="HasDeclaredCashDividendPercentage"/>
		<PropertyXmlAdapter>
			<TypeOfXmlDocument holder="Swbml">
				<XmlAdaptingInfo type="XmlAdaptingInfo_AfterSiblings" refNameIfRelativePosition="returnLeg_return_dividendConditions" tagName="declaredCashDividendPercentage" refNameIfRelativePositionOrNameInSchemeDefinition="IsNOTAsSpecifiedInMasterConfirmation"/>
			</TypeOfXmlDocument>
		</PropertyXmlAdapter>
	</Property>

	*/

}

// Tmf class :<<BaseSupplementExtensionOptionalBool>>
namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Rule definition of the optional declared cash dividend percentage, enabled by
	/// HasDeclaredCashDividendPercentage.
	/// </summary>
	public class __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage : BaseSupplementExtensionOptional
	{
		public __EQ_SW_IN_AM_2009_ReturnTotal __EQ_SW_IN_AM_2009_ReturnTotal;
		public Property_TextEdit_Decimal returnLeg_return_dividendConditions_declaredCashDividendPercentage;

		// Constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage", ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal, "DeclaredCashDividendPercentage", ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashDividendPercentage)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal = ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal;
			// Registers the definition on the parent so the typed instance can find it.
			this.__EQ_SW_IN_AM_2009_ReturnTotal._DeclaredCashDividendPercentage = this;

			// The element goes after the existing dividendConditions children, not ahead of the
			// IsNOTAsSpecifiedInMasterConfirmation element. The control is placed under the
			// checkbox that enables it.
			returnLeg_return_dividendConditions_declaredCashDividendPercentage = new Property_TextEdit_Decimal(this, "returnLeg_return_dividendConditions_declaredCashDividendPercentage", "Declared Cash Div. %", new PropertyXmlAdapter(
					new XmlAdaptingInfo[]{
						new XmlAdaptingInfo_AfterSiblings (TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "declaredCashDividendPercentage",new IPropertyIdentifying[]{RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation},new XmlValueExtractor_NodeValue())
					}
				), new PropertyControlLayout_RelativeToUp(this.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashDividendPercentage), IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
