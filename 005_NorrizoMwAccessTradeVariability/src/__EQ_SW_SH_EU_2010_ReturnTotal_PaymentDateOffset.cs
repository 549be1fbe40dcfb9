/*
 * Optional supplement extension that adds a dividend payment date offset block under
 * __EQ_SW_SH_EU_2010_ReturnTotal, with the parent's HasPaymentDateOffset member passed to the
 * base. It builds four properties that together form a paymentDateOffset SWBML element: the
 * element itself, an editable periodMultiplier, and period and dayType children given constants.
 * Only the multiplier has a control; the other three carry no value of their own.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset : BaseSupplementExtensionOptional
	{
		//============================================================
		#region Member Declarations.
		//============================================================
		public __EQ_SW_SH_EU_2010_ReturnTotal __EQ_SW_SH_EU_2010_ReturnTotal;
		public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset;
		public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
		public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;
		public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;		
		#endregion Member Declarations.

		//============================================================
		#region Constructors.
		//============================================================

		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset(RuleSet ruleSet) : base(ruleSet, "EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset", ruleSet.__EQ_SW_SH_EU_2010_ReturnTotal, "PaymentDateOffset", ruleSet.__EQ_SW_SH_EU_2010_ReturnTotal.HasPaymentDateOffset)
		{
			this.__EQ_SW_SH_EU_2010_ReturnTotal = ruleSet.__EQ_SW_SH_EU_2010_ReturnTotal;
			this.__EQ_SW_SH_EU_2010_ReturnTotal._PaymentDateOffset = this;

			// The container node has no control or value and is anchored after the parent's
			// dividendDateReference node inside dividendPaymentDate. The three properties below
			// use it as their parent, so it must be built first.
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset =
				new Property_WithoutControl_WithoutValue
				(
					this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset",					
					new PropertyXmlAdapter
					(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.__EQ_SW_SH_EU_2010_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate, "paymentDateOffset", new XmlAttributeDefinition_None(), this.__EQ_SW_SH_EU_2010_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, null)						
					)
				) ;
			// This node is placed under paymentDateOffset through XmlAdaptingInfo_InsertAsFirst.
			// Its text box is laid out relative to the dividendDateReference control, and its
			// value is not propagated to trade set legs.
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier =
				new Property_TextEdit_Integer(
					this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier", "Cur. Bus. Days aft. Pay. by I.", 
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "periodMultiplier", new XmlValueExtractor_NodeValue())
					),
					new PropertyControlLayout_RelativeToUp(this.__EQ_SW_SH_EU_2010_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference),
					IsValuePropagatedToTradeSetLegs.False
				);
			// This node is anchored after periodMultiplier and given the constant "D", so
			// periodMultiplier has to be constructed before it.
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period = 
				new Property_WithoutControl_WithoutValue
				(
					this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period", 
					new PropertyXmlAdapter
					(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "period","D", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier, null)
					)
				);
			// This node is anchored after period and given the constant "CurrencyBusiness". The
			// chain of sibling anchors fixes the order periodMultiplier, period, dayType, and each
			// anchor must exist before the property that follows it.
			this.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType =
				new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType",
					new PropertyXmlAdapter
					(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType","CurrencyBusiness", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period, null)
					)
				);
		}
		#endregion Constructors.		
	}
}
