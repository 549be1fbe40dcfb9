/*
 * Defines the optional PaymentDateOffset supplement under the NOTAsSpecifiedInMasterConfirmation
 * extension, switched on by that parent's HasPaymentDateOffset property. The constructor registers
 * itself on the parent and then builds four Swbml properties in a fixed order. Each property's
 * adapter points at one built earlier, which yields a paymentDateOffset node holding
 * periodMultiplier, period and dayType in that order. Only periodMultiplier has a control. Its
 * typed instance copies the value of __EQ_SW_.EquityPaymentOffset at initialization and again
 * whenever that value changes.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using Norrizo.MwAccess.TradeVariability;
using DevExpress.XtraEditors;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// This file was generated automatically. DO NOT CHANGE IT.
	/// </summary>
	/// <<generated_comment>
	/// __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset: EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset	The extension that transfers the selection of days from the GUI to the swbml document
	/// </<generated_comment>

	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset: BaseSupplementExtensionOptional
	{	/// <summary>
		///	The extension that transfers the selection of days from the GUI to the swbml document
		/// </summary>
		/// <param name="ruleSet">The rule set to which this extension should belong</param>

		/// <gendoc>
		/// <<generated_inner_variables>>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
			/// <summary>
			/// This is a container node with no control and no value. It is placed after the
			/// dividendDateReference sibling, under the node driven by the
			/// IsNOTAsSpecifiedInMasterConfirmation checkbox.
			/// </summary>
			public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset;
			public Property_TextEdit_Integer returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier;
			public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period;
			public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType;
		/// </<generated_inner_variables>>
		/// </gendoc>

		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset(RuleSet ruleSet):
			base(ruleSet, "EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset", ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation, "PaymentDateOffset", ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.HasPaymentDateOffset)
		{
			// This back-link means the parent's _PaymentDateOffset field is only set once this
			// constructor runs.
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation= ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation._PaymentDateOffset= this;
			
			/// <gendoc>
			/// <<generated_constructor>>
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset= new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset", 
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, RuleSet.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "paymentDateOffset", new XmlAttributeDefinition_None(), __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference, null)
					)
				);
				// It is inserted first inside paymentDateOffset, so it must exist before the
				// period and dayType siblings that are placed after it. Its control is laid out
				// relative to the dividendDateReference property.
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier= new Property_TextEdit_Integer(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier",  "Cur. Bus. Days aft. Pay. by I.", 
					new PropertyXmlAdapter(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset,  "periodMultiplier", new XmlValueExtractor_NodeValue())),
					new PropertyControlLayout_RelativeToUp(__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference)
					,IsValuePropagatedToTradeSetLegs.False
				);
				// It is written with the fixed text "D" directly after periodMultiplier. The
				// dayType property below refers to this one, so this one has to be constructed
				// first.
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period= new Property_WithoutControl_WithoutValue(this, "dividendConditions_dividendPaymentDate_paymentDateOffset_period",
					new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "period", "D", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier, null))
					
				);
				// It is written with the fixed text "CurrencyBusiness" after period, which
				// completes the child order periodMultiplier, period, dayType. The parent
				// extension's typed class starts its own dayType and period values with these same
				// two strings.
				returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType= new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_dayType",
					new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset, "dayType", "CurrencyBusiness", new XmlAttributeDefinition_None(), returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_period, null))
					
				);
			/// </<generated_constructor>>
			/// </gendoc>
		}

	}



}
