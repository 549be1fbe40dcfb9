/*
 * Defines, once per rule set, the optional block tied to the return total's
 * IsNOTAsSpecifiedInMasterConfirmation property. Its constructor registers the block on the
 * return-total definition and then builds two properties. The first is a combo for the dividend
 * payment date reference. The second is a hidden boolean that reflects whether a paymentDateOffset
 * element exists in the Swbml. The boolean is built second because its XML position is anchored on
 * the combo.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	/* Data Captured
	The meaning of the key word 'dividendDateReference' is defined in the TMF files
	<Property type="Property_ComboBox_WithDisplayedItems_Constant" name="returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference" guiLabel="Dividend Payment Date(s)" fixmlTag="EquityReturnSwapConfirmation/ReturnLeg/Return/DividendConditions/DividendPaymentDate/DividendDateReference" swbmlTag="dividendDateReference" xmlInsertPosition="1">
	*/
}

// Tmf class :<<BaseSupplementExtensionOptionalBool>>
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation : BaseSupplementExtensionOptional
	{
		public __EQ_SW_IN_AM_2009_ReturnTotal __EQ_SW_IN_AM_2009_ReturnTotal;
		/// <summary>
		/// Offers four stored codes, each paired with the display label at the same index.
		/// "CashSettlementPaymentDate" is the default.
		/// </summary>
		public Property_ComboBox_WithDisplayedItems_Constant returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
		/// <summary>
		/// This property has no GUI control (its layout is null). Its value comes from whether the
		/// paymentDateOffset element is present.
		/// </summary>
		public Property_WithoutControl_Boolean HasPaymentDateOffset;
		/// <summary>
		/// Not assigned in this constructor.
		/// </summary>
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset _PaymentDateOffset;

		// Constructor
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation(RuleSet ruleSet)
			: base(ruleSet, "EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal, "NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal = ruleSet.__EQ_SW_IN_AM_2009_ReturnTotal;
			// Lets the return-total definition reach this block through its
			// _NOTAsSpecifiedInMasterConfirmation field.
			this.__EQ_SW_IN_AM_2009_ReturnTotal._NOTAsSpecifiedInMasterConfirmation = this;

			// The Swbml element dividendDateReference is inserted as the first child of the node
			// tied to IsNOTAsSpecifiedInMasterConfirmation. The control is laid out below that
			// property's control.
			returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference = new Property_ComboBox_WithDisplayedItems_Constant(this, "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference", "Dividend Payment Date(s)", new PropertyXmlAdapter(
					new XmlAdaptingInfo[]{
						new XmlAdaptingInfo_InsertAsFirst (TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "dividendDateReference", "CashSettlementPaymentDate",new XmlAttributeDefinition_None(),new XmlValueExtractor_NodeValue())
					}
				), new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation), new string[] { "CashSettlementPaymentDate", "FloatingAmountPaymentDate", "SharePayment", "TerminationDate" }, new string[] { "Cash Settlement Payment Date", "Floating Amount Payment Date", "Share Payment", "Termination Date" }, "CashSettlementPaymentDate", IsValuePropagatedToTradeSetLegs.False);
			// XmlValueExtractor_ThereNotThere reads the element's presence rather than its text.
			// AfterSibling places paymentDateOffset after the dividendDateReference node, which is
			// why the combo has to exist first.
			HasPaymentDateOffset = new Property_WithoutControl_Boolean(this, "HasPaymentDateOffset", new PropertyXmlAdapter(
					new XmlAdaptingInfo[]{
					   new XmlAdaptingInfo_AfterSibling (TypeOfXmlDocument.Swbml, __EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset",returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference,new XmlValueExtractor_ThereNotThere())
					}
				), null, IsValuePropagatedToTradeSetLegs.False);
		}
	}
}
