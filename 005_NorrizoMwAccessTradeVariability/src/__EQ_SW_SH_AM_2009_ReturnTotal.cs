/*
 * Defines the optional ReturnTotal supplement of __EQ_SW_SH_AM_2009, which is switched on by that
 * parent's IsReturnTotal property. The constructor sets the parent's _ReturnTotal to itself and
 * then creates three Swbml-mapped properties. These are a Dividends-tab checkbox, a dividendPayout
 * node with no control, and a decimal ratio placed inside that node.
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
	/// __EQ_SW_SH_AM_2009_ReturnTotal: EQ_SW_SH_AM_2009_ReturnTotal	
	/// </<generated_comment>

	public class __EQ_SW_SH_AM_2009_ReturnTotal: BaseSupplementExtensionOptional
	{	/// <summary>
		///	
		/// </summary>
		/// <param name="ruleSet">The rule set to which this extension should belong</param>

		/// <gendoc>
		/// <<generated_inner_variables>>
			public __EQ_SW_SH_AM_2009 __EQ_SW_SH_AM_2009;
			/// <summary>
			/// The checkbox reflects whether a dividendPaymentDate node exists under
			/// dividendConditions. The NOTAsSpecifiedInMasterConfirmation child extension uses this
			/// property as its switch.
			/// </summary>
			public Property_CheckBox IsNOTAsSpecifiedInMasterConfirmation;
			public Property_WithoutControl_WithoutValue returnLeg_underlyer_singleUnderlyer_dividendPayout;
			public Property_TextEdit_Decimal returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio;
			/// <summary>
			/// This field is assigned by the child extension's constructor, so it remains null
			/// until that child exists.
			/// </summary>
			public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation _NOTAsSpecifiedInMasterConfirmation;
		/// </<generated_inner_variables>>
		/// </gendoc>

		public __EQ_SW_SH_AM_2009_ReturnTotal(RuleSet ruleSet):
			base(ruleSet, "EQ_SW_SH_AM_2009_ReturnTotal", ruleSet.__EQ_SW_SH_AM_2009, "ReturnTotal", ruleSet.__EQ_SW_SH_AM_2009.IsReturnTotal)
		{
			this.__EQ_SW_SH_AM_2009= ruleSet.__EQ_SW_SH_AM_2009;
			this.__EQ_SW_SH_AM_2009._ReturnTotal= this;
			
			/// <gendoc>
			/// <<generated_constructor>>
				IsNOTAsSpecifiedInMasterConfirmation= new Property_CheckBox(this, "IsNOTAsSpecifiedInMasterConfirmation", "Is NOT as specified in MCA",
					new PropertyXmlAdapter(
						new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW_ReturnTotal.returnLeg_return_dividendConditions, "dividendPaymentDate", new XmlValueExtractor_ThereNotThere())), 
						new PropertyControlLayout_TopLeft(this.RuleSet.__EQ_SW._tab__Dividends),
						IsValuePropagatedToTradeSetLegs.False
					);
				// The ratio below inserts into this node, so this line must run before the ratio's
				// construction.
				returnLeg_underlyer_singleUnderlyer_dividendPayout= new Property_WithoutControl_WithoutValue(this, "returnLeg_underlyer_singleUnderlyer_dividendPayout",
					new PropertyXmlAdapter(new XmlAdaptingInfo_AppendAsLast(TypeOfXmlDocument.Swbml, this.RuleSet.__EQ_SW.returnLeg_underlyer_singleUnderlyer, "dividendPayout"))
				);
				// The XML holds a fraction and the GUI a percentage. Read values are multiplied by
				// 100 and entered ones are divided by 100, so an XML value of 0.5 shows as 50.00
				// and a GUI entry of 50 is saved as 0.50. The default is 100.
				returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio= new Property_TextEdit_Decimal(this, "returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio", "Dividend Payout Ratio (%)",
					new PropertyXmlAdapter(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, returnLeg_underlyer_singleUnderlyer_dividendPayout,  "dividendPayoutRatio", new XmlValueExtractor_NodeValue())),
					new PropertyControlLayout_RelativeToSeveralUps()
					,IsValuePropagatedToTradeSetLegs.False
				);
			/// </<generated_constructor>>
			/// </gendoc>
		}

	}



}
