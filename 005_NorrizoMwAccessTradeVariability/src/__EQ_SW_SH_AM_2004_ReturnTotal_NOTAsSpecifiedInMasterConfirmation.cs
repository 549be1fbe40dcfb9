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
	/// __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation: EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation	
	/// </<generated_comment>

	public class __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation: BaseSupplementExtensionOptional
	{	/// <summary>
		///	
		/// </summary>
		/// <param name="ruleSet">The rule set to which this extension should belong</param>

		/// <gendoc>
		/// <<generated_inner_variables>>
			public __EQ_SW_SH_AM_2004_ReturnTotal __EQ_SW_SH_AM_2004_ReturnTotal;
			/// <summary>
			/// Fixed dividend date reference node. The paymentDateOffset is placed after it, and
			/// the multiplier control is laid out below it.
			/// </summary>
			public Property_WithoutControl_WithoutValue returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference;
			/// <summary>
			/// Set by the child extension's constructor. It stays null until that child exists.
			/// </summary>
			public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset _PaymentDateOffset;
		/// </<generated_inner_variables>>
		/// </gendoc>

		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation(RuleSet ruleSet):
			base(ruleSet, "EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal, "NOTAsSpecifiedInMasterConfirmation", ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation)
		{
			// Links both ways to the ReturnTotal extension, which holds the checkbox that enables
			// this extension.
			this.__EQ_SW_SH_AM_2004_ReturnTotal= ruleSet.__EQ_SW_SH_AM_2004_ReturnTotal;
			// The parent's _NOTAsSpecifiedInMasterConfirmation then refers to this instance.
			this.__EQ_SW_SH_AM_2004_ReturnTotal._NOTAsSpecifiedInMasterConfirmation= this;
			
			/// <gendoc>
			/// <<generated_constructor>>
				returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference= new Property_WithoutControl_WithoutValue(this, "returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference",
					new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation, "dividendDateReference", "RelatedDates.ReturnPaymentDates to {DealDate}", new XmlAttributeDefinition_None()))
					
				);
			/// </<generated_constructor>>
			/// </gendoc>
		}

		/// <summary>
		/// Adjusts Count_Children before a load when the checkbox is set.
		/// </summary>
		public void PrefillForLoad()
		{// Prefiller for load mode.
			// Value is true when the NOT-as-specified option is selected.
			if(Value)
			{ // It's a NOT As Specified in Master Confirmation. Therefore it does not needs to load the extensions of the sub levels.
				// Lowers the expected child count by one so the load does not wait for a
				// sub-extension that is not read.
				Count_Children--; // Because we have removed them from the standard XmlAdapters
			}
		}

	}



}
